/*
 * Binds a call's arguments and checks that the head of the bound value is a compound headed by
 * Symbols.xxxx.m5258 with exactly two arguments. If so, it runs two calls through functions looked
 * up by symbol in the environment. apply hands the new environment to evalCases, which tries
 * matchPattern and then matchDefaultCase in that order. matchPattern checks the head symbol and
 * passes the arguments to matchArguments, whose frame holds the names evalFirstCase reads.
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
	public class com_ms_win32_JOB_INFO_3_Reserved : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_win32_JOB_INFO_3_Reserved(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Environment _env = null;
// mmpat binds args under Symbols.xxxx.m5224 on top of the closure's captured env. evalCases reads
// the value back by that same symbol.
_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.xxxx.m5224, args, env);
			return evalCases(_env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Symbols.xxxx.m5224).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
// The (object) casts make each test a reference comparison with the theEmptyStream singleton, so a
// failed match is recognised by identity. Matching starts from the empty PairFrame.nil.
Zenletia.Kablok.Runtime.evaluator.environments.Frame _caseframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((object) (_result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchPattern(_expr, _caseframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _result.getHead());
return evalFirstCase(env, globals);
		}
else if ((object) (_result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchDefaultCase(_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _result.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
 else return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it was given unchanged, whatever expr is, so it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalFirstCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Calls the function under Symbols.xxxx.z15229 with the value of Symbols.xxxx.z16811 as its only
// argument. forceAllSolutions runs it here, before the return value is built, and its result is
// dropped.
env.lookupVariable(Symbols.xxxx.z15229).apply(env.lookupVariable(Symbols.xxxx.z16811).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
// Symbols.xxxx.m5260 gets the value bound to Symbols.xxxx.z15255. Its result and
// Symbols.xxxxx.m6850 form the two-element list passed to Symbols.xxxx.z15231, each list built by
// cross with Compound.consFunc ending at Compound.nil.
return env.lookupVariable(Symbols.xxxx.z15231).apply(env.lookupVariable(Symbols.xxxx.m5260).apply(env.lookupVariable(Symbols.xxxx.z15255).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.xxxxx.m6850).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A null from wfeFunctorCheckExpression means exp was rejected. Otherwise the result's cdr, the
// argument list, is matched.
if ((object) (exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.xxxx.m5258)) != null) return matchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Requires exactly two arguments. For (a b), Symbols.xxxx.z15255 is bound to a and
// Symbols.xxxx.z15241 to b. Any other length gives theEmptyStream.
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(Symbols.xxxx.z15255, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.xxxx.z15241, exp.car));
exp = exp.cdr;
return cframe;
   }
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} //com_ms_win32_JOB_INFO_3_Reserved
} //Zenletia.JLCA.Maps
