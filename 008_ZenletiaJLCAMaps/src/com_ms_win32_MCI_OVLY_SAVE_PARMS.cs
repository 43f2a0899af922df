/*
 * Implements a rewrite rule that performs no pattern test. apply binds the arguments to
 * xxxx.m12756, and matchRule returns the empty frame it receives unchanged, so evaluateRule
 * reaches rewrite whenever PairFrame.nil is not the empty stream. rewrite runs z112761 twice for
 * effect and then returns z112763 applied to a nested call result and a constant.
 */
using System;
using PrologParserData = Zenletia.Kablok.Runtime.evaluator.Globals;
using UrFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using UrEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UrSexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_OVLY_SAVE_PARMS:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_SAVE_PARMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
	
		public override UrFlowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,UrFlowable exp,PrologParserData globals)
		{
			UrEnvironment env1=null;
			// mmpat binds args under m12756 in a derived environment, which is then used for the
			// rest of the call.
			env1=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return evaluateRule(env1, globals);
		}
		public UrFlowable evaluateRule(UrEnvironment env, PrologParserData globals)
		{
			UrSexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();UrFlowable solution=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// matchRule ignores expr, so the shape of the arguments never changes the outcome. The
			// fallback branch is reached only if this call returns the empty stream.
			if((solution = matchRule(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined frame carries no bindings, so rewrite reads only names already
				// visible in the environment from mmpat.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return rewrite(env,globals);
			}
			else if ((solution = matchFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			/*We should never get here*/
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public UrFlowable matchFallback(UrSexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, UrEnvironment env, PrologParserData globals)
		{
			return cframe;
		}

		public UrFlowable rewrite(UrEnvironment env, PrologParserData globals)
		{
			// z112761 is called with a one-element list holding m15536. Its stream is forced and
			// then discarded, so only the call's effect matters.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15536).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).forceAllSolutions();
			// The second effect call passes m14918 and runs only after the first has been forced.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).forceAllSolutions();
			// The result is z112763 applied to a two-element list. The first item is m12764
			// applied to a one-element list holding what z112765 returns when called with no
			// arguments; the second is the constant xxxxx.z115537. C# evaluates arguments before
			// the call, so z112765 runs first, then m12764, then z112763.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
						null, 
						globals).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
					null, 
					globals).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115537.cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				null, 
				globals);

		}
		public UrFlowable matchRule(UrSexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, UrEnvironment env, PrologParserData globals)
		{
			// Returning the incoming frame unchanged makes this rule match any expression.
			return cframe;
		}
	}
}
