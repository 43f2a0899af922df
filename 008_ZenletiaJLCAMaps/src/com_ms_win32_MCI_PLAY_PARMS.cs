/*
 * Rule object that matches its arguments and picks a rule. apply binds the pattern variable m12756
 * to the incoming arguments through mmpat, and selectRule reads the head of that binding back.
 * selectRule tries matchFirstRule first, then matchDefaultRule, and returns Globals.FALSE if
 * neither matches. Both matchers here return the frame they are given without looking at the
 * expression, so whether they count as a match rests only on the identity check in selectRule.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_PLAY_PARMS: ClosureAtom
	{
		public com_ms_win32_MCI_PLAY_PARMS(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matchEnv = null;
			// The environment that mmpat returns is the one selectRule searches for m12756, so the
			// pattern name here and the name looked up there must be the same.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return  selectRule(matchEnv,globals);
		}
		public Flowable selectRule(Environment env,Globals globals)
		{
			Sexp bExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
		 	// ReferenceEquals tests identity, so only the shared KStream.theEmptyStream instance
		 	// counts as no match. On a match, the frame at the head of the result is adjoined to
		 	// env, which makes its bindings visible to lookupVariable in the rule body.
		 	if (!ReferenceEquals(result = matchFirstRule (bExpr,PairFrame.nil,env,globals) ,KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)result.getHead()));
				return applyFirstRule(env,globals);
			}
		 	else if (!ReferenceEquals(result = matchDefaultRule (bExpr,PairFrame.nil,env,globals) ,KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)result.getHead()));
				// Once the default rule matches, the adjoined env is not used again, and the rule
				// always yields Compound.nil.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable matchDefaultRule(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable applyFirstRule(Environment env,Globals globals)
		{
			// Applies the function bound to z112761 to a one-element list built from the value of
			// z115637, then forces all of its solutions. Its value is dropped, so the call matters
			// only for its effects, and it runs before the returned expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115637).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals).forceAllSolutions();
			// Calls z112765 with no arguments and wraps the result in a list for m12764. It then
			// calls z112763 with two items: that result and the constant m15638.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15638).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null,globals);
		}
		public Flowable matchFirstRule(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
}
