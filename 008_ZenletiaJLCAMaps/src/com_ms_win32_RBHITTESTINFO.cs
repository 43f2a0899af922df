using System;
using ArrayList = System.Collections.ArrayList;
namespace Zenletia.JLCA.Maps
{
    
    /*
     * DO not edit this generated file.
     */
    //------------------------------------------
    // Wrapper class for method RBHITTESTINFO
    //------------------------------------------
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    

    using ArrayList = System.Collections.ArrayList;
    

    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_RBHITTESTINFO : ClosureAtom
    {

        public com_ms_win32_RBHITTESTINFO(Environment env):base(env){
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals )
        {
        
            Environment env2 = null;

    env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args, env);
        return z13675(env2, globals);
        
        }

        public Flowable z13675(Environment env, Globals globals)
        {

            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable targetStream0 = null;
            Frame frame0 = PairFrame.nil;

            if((targetStream0 = m3676(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)targetStream0.getHead());
                return z13677(env, globals);
            }

            else if((targetStream0 = m3680(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)targetStream0.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;



        }

        public Flowable m3680(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;



        }

        public Flowable z13677(Environment env, Globals globals)
        {

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3678).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13679).cross(Compound.consFunc,Compound.nil)),null,globals);


        }

        public Flowable m3676(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;



        }


        
    }
}
