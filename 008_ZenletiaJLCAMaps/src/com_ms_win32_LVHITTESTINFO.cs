/*
 * Handles the argument held under m12756 with no functor or argument test. MatchPattern returns
 * the frame it is given, so MatchRules adjoins that frame whenever it differs from the empty
 * stream and then calls ApplyRule. ApplyRule depends on none of the pattern's bindings: it reads
 * m14100, z112763, m12764 and z112765 from the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	
	public  class com_ms_win32_LVHITTESTINFO:ClosureAtom
	{
		public com_ms_win32_LVHITTESTINFO(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment nenv=null;
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return  MatchRules(nenv,globals);
		}
		public  Flowable MatchRules(Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result1=null;
			Frame cframe=PairFrame.nil;
			// PairFrame.nil is passed straight in and comes back unchanged from MatchPattern. The
			// branch taken therefore depends only on that value compared with
			// KStream.theEmptyStream.
			if ((result1=MatchPattern(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result1.getHead());
				return ApplyRule(env,globals);
			}
			else if ((result1=MatchDefault(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public  Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public  Flowable ApplyRule(Environment env,Globals globals)
		{
			// Calls z112761 with the list (m14100) and forces all its solutions. Its value is
			// dropped, so only its effects matter.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14100).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// The innermost call invokes z112765 with no arguments. m12764 receives that result as
			// a one-element list, and z112763 receives (m12764 result, z114101).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114101).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Accepts any expression and adds no bindings, unlike the two-argument check in the
			// LVFINDINFO rules.
			return cframe;
		}
	}
}
