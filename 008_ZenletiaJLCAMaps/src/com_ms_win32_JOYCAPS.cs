/*
 * Binds a call's arguments and, without inspecting them, runs a fixed pair of calls through
 * functions looked up by symbol in the environment. apply binds args under Symbols.xxxx.m5224 and
 * passes the environment to evalCases. evalCases tries matchFirstCase and then matchDefaultCase.
 * Both return the frame they receive, so the first case is taken unless PairFrame.nil is the
 * theEmptyStream object itself.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq;
namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_JOYCAPS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_win32_JOYCAPS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Environment _env = null;
_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.xxxx.m5224, args, env);
			return evalCases(_env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Symbols.xxxx.m5224).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
// The head of the bound value is passed in but matchFirstCase ignores it. Its result is compared
// by reference with theEmptyStream to decide whether the case matched.
Zenletia.Kablok.Runtime.evaluator.environments.Frame _caseframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((object) (_result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchFirstCase(_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _result.getHead());
return evalFirstCase(env, globals);
		}
else if ((object) (_result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchDefaultCase(_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _result.getHead());
// The default branch evaluates nothing and returns Compound.nil.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
 else return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalFirstCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Calls the function under Symbols.xxxx.z15229 with the value of Symbols.xxxx.z16859 as its only
// argument. forceAllSolutions runs it to completion before the return value is built, and its
// result is discarded.
env.lookupVariable(Symbols.xxxx.z15229).apply(env.lookupVariable(Symbols.xxxx.z16859).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
// Symbols.xxxx.z15233 is called with no arguments, and its result is passed alone to
// Symbols.xxxx.m5232. That result and Symbols.xxxxx.m6860 form the two-element argument list for
// Symbols.xxxx.z15231, whose result is returned.
return env.lookupVariable(Symbols.xxxx.z15231).apply(env.lookupVariable(Symbols.xxxx.m5232).apply(env.lookupVariable(Symbols.xxxx.z15233).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.xxxxx.m6860).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}

		/// <summary>
		/// Matches any expression by returning the given frame unchanged, with no bindings added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}
} //com_ms_win32_JOYCAPS
} //Zenletia.JLCA.Maps
