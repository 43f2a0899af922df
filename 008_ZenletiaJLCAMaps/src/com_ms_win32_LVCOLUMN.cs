/*
 * Evaluates a fixed chain of environment-bound functions whatever arguments arrive. apply binds
 * them under Symbols.m12756 and passes the call environment to Evaluate. No call shape is checked
 * here, because MatchStructure simply returns the frame it is given. BuildResult is then evaluated
 * in that environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
	using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
	public  class com_ms_win32_LVCOLUMN: ClosureAtom
	{
		public com_ms_win32_LVCOLUMN(Environment env): base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = null;
			callEnv = MUtils.mmpat(Symbols.m12756, args, env);
			return Evaluate(callEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.m12756).getHead();
			Flowable retval = null;
			// MatchStructure returns PairFrame.nil unchanged, so this branch wins whenever that
			// frame is not the empty stream, and the MatchDefault path below is only a fallback.
			if ((retval = MatchStructure(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retval.getHead());
				return BuildResult(env, globals);
			}
			if ((retval = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retval.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable BuildResult(Environment env, Globals globals)
		{
			// Applies Symbols.z112761 to Symbols.m13840 and forces all solutions only for their
			// effects; the result is not kept.
			env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.m13840).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112765() feeds m12764, and that value together with Constants.z113841 becomes the
			// argument list for z112763, whose result is returned.
			return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.m12764).apply(env.lookupVariable(Symbols.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Constants.z113841.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchStructure(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
