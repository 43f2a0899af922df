using System;
using ArrayList = System.Collections.ArrayList;
namespace Zenletia.JLCA.Maps
{
    
    /*
     * DO not edit this generated file.
     */
    //------------------------------------------
    // Wrapper class for method RASTERIZER_STATUS_RASTERIZER_STATUS
    //------------------------------------------
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    

    using ArrayList = System.Collections.ArrayList;
    

    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_RASTERIZER_STATUS_RASTERIZER_STATUS : ClosureAtom
    {

        public com_ms_win32_RASTERIZER_STATUS_RASTERIZER_STATUS(Environment env):base(env){
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals )
        {
        
            Environment env2 = null;

    env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args, env);
        return m3656(env2, globals);
        
        }

        public Flowable m3656(Environment env, Globals globals)
        {

            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable targetStream0 = null;
            Frame frame0 = PairFrame.nil;

            if((targetStream0 = m3658(argument, frame0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)targetStream0.getHead());
                return z13659(env, globals);
            }

            else if((targetStream0 = m3660(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)targetStream0.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;



        }

        public Flowable m3660(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;



        }

        public Flowable z13659(Environment env, Globals globals)
        {

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3630).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13631).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);


        }

        public Flowable m3658(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if((exp= WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!= null) return z13657(((Compound)(object)exp).cdr,cframe,env, globals);
                else return KStream.theEmptyStream;
    }

        public Flowable z13657(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if(!((Object)exp==(Object)Compound.nil) && ((Object)exp.cdr==(Object)Compound.nil) )
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;


        }


        
    }
}
