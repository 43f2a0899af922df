/*
 * Follows the same evaluate flow as the neighbouring maps, but matchCall accepts any expression by
 * returning the frame it receives, so no functor is checked and no arguments are bound. When that
 * frame is not the empty stream, evaluate adjoins it and calls translateCall. translateCall makes
 * two effect-only calls to z112761, then builds its result from z112763, m12764, z112765 and the
 * constant m15372.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
// Class ID : com.ms.Win32$MCI_OVLY_LOAD_PARMS
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MCI_OVLY_LOAD_PARMS : ClosureAtom
    {
	    public com_ms_win32_MCI_OVLY_LOAD_PARMS(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
	        Environment theenv = null;
	        // evaluate looks up this same name, m12756, so apply and evaluate must agree on it.
	        theenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
	        
	        return evaluate(theenv, globals);
	    }

	    public Flowable evaluate(Environment env, Globals globals)
	    {
		    Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		    Flowable results = null;
		    Frame cframe = PairFrame.nil;
		    if ((results= matchCall(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		    {
			    env = env.adjoin((Frame)results.getHead());
			    return translateCall(env, globals);
		    }
		    else if ((results = matchOther(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		    {
			    env = env.adjoin((Frame)results.getHead());
			    return Compound.nil;
		    }
		    else return Globals.FALSE;
	    }

	    public Flowable matchOther(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
		    return cframe;
	    }

	    public Flowable translateCall(Environment env, Globals globals)
	    {

	        // The two z112761 calls run in order, first with z115371 and then with m14918;
	        // forceAllSolutions finishes each before the result is built.
	        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
		        .apply(
			        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115371).cross(
				        Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
		        .apply(
			        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(
				        Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    // z112765 is applied with no arguments and m12764 to its result. z112763 then gets
		    // that value joined with m15372, and nothing from the matched expression is used.
		    return
			    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
				    .apply(
					    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
						    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
							    Compound.nil, null, globals).cross(
							    Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
																   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx
																	   .m15372.cross(Compound.consFunc,
																			Compound.nil)), null,
					    globals);

	    }

	    /// <summary>
	    /// Given PairFrame.nil, this returns PairFrame.nil, and evaluate compares that against
	    /// KStream.theEmptyStream to choose its branch.
	    /// </summary>
	    public Flowable matchCall(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
		    return cframe;
	    }
    }
}
