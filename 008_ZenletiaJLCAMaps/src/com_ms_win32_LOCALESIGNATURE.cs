/*
 * Binds the call's arguments to m12756 through MUtils.mmpat, then evaluates in the resulting
 * environment. The head of m12756 is passed to matchRule, and if that fails, to matchDefault. Both
 * methods hand back the frame they are given unchanged, so the branch taken depends only on
 * whether PairFrame.nil compares equal to KStream.theEmptyStream. The rule branch runs applyRule.
 * The default branch yields Compound.nil, and otherwise Globals.FALSE is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LOCALESIGNATURE:ClosureAtom
	{
		public com_ms_win32_LOCALESIGNATURE(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			// The environment from mmpat is the only place evaluate reads m12756 from, so evaluate
			// must get nenv and not the closure's own env.
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return evaluate(nenv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solutions = null;
			Frame cframe = PairFrame.nil;
			if ((solutions = matchRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The first solution frame is adjoined before applyRule runs, so any bindings it
				// carries are visible to the lookups there.
				env = env.adjoin((Frame) solutions.getHead());
				return applyRule(env, globals);
			}
			else if ((solutions = matchDefault(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
		public Flowable applyRule(Environment env, Globals globals)
		{
			// The stream from applying z112761 to m12920 is forced and then discarded, so this
			// call runs only for its effects and finishes before the second expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12920).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies z112765 to an empty list, then passes that result to m12764. The output of
			// m12764, followed by the constant xxxxx.z112921, forms the argument list for z112763,
			// whose stream is the result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112921).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchRule(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
	}
}
