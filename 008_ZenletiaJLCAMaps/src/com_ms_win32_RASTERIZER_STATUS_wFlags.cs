using System;
using ArrayList = System.Collections.ArrayList;
namespace Zenletia.JLCA.Maps
{
    
    /*
     * DO not edit this generated file.
     */
    //------------------------------------------
    // Wrapper class for method RASTERIZER_STATUS_wFlags
    //------------------------------------------
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    

    using ArrayList = System.Collections.ArrayList;
    

    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_RASTERIZER_STATUS_wFlags : ClosureAtom
    {

        public com_ms_win32_RASTERIZER_STATUS_wFlags(Environment env):base(env){
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals )
        {
        
            Environment env2 = null;

    env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args, env);
        return z13665(env2, globals);
        
        }

        public Flowable z13665(Environment env, Globals globals)
        {

            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable targetStream0 = null;
            Frame frame0 = PairFrame.nil;

            if((targetStream0 = z13667(argument, frame0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)targetStream0.getHead());
                return m3668(env, globals);
            }

            else if((targetStream0 = m3670(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)targetStream0.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;



        }

        public Flowable m3670(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;



        }

        public Flowable m3668(Environment env, Globals globals)
        {

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3630).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13669).cross(Compound.consFunc,Compound.nil)),null,globals);


        }

        public Flowable z13667(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if((exp= WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= null) return m3666(((Compound)(object)exp).cdr,cframe,env, globals);
                else return KStream.theEmptyStream;
    }

        public Flowable m3666(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if(exp.Length()==2 )
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
                exp=((Compound)exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
                exp=((Compound)exp.cdr);

                return cframe;
            }
            else
                return KStream.theEmptyStream;


        }


        
    }
}
