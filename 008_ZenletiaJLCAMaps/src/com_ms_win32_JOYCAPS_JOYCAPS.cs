/*
 * Binds a call's arguments and checks that the head of the bound value is a compound headed by
 * Symbols.xxxx.m5244 with exactly one argument. If so, it runs a forced call and then a nested
 * chain of calls through functions looked up by symbol. apply binds args under Symbols.xxxx.m5224
 * and hands the environment to evalCases. evalCases tries matchPattern and then matchDefaultCase,
 * adjoining whichever frame matched. matchPattern checks the head symbol and passes the arguments
 * to matchArguments.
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
	public class com_ms_win32_JOYCAPS_JOYCAPS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_win32_JOYCAPS_JOYCAPS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Environment _env = null;
_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.xxxx.m5224, args, env);
			return evalCases(_env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Symbols.xxxx.m5224).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
// Matching starts from the empty PairFrame.nil. A miss is signalled by the theEmptyStream
// singleton, checked by reference through the (object) casts.
Zenletia.Kablok.Runtime.evaluator.environments.Frame _caseframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((object) (_result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchPattern(_expr, _caseframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		// Adjoining the matched frame makes the binding of Symbols.xxxx.z15241 visible to lookups
		// from the new environment.
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _result.getHead());
return evalFirstCase(env, globals);
		}
else if ((object) (_result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchDefaultCase(_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _result.getHead());
// Reached only when matchPattern fails. This branch returns Compound.nil without further
// evaluation.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
 else return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalFirstCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The function under Symbols.xxxx.z15229 receives the value of Symbols.xxxx.z16859 and is forced
// to completion before the chain below is built. Its result is discarded.
env.lookupVariable(Symbols.xxxx.z15229).apply(env.lookupVariable(Symbols.xxxx.z16859).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
// Read from the inside out. Symbols.xxxx.z15233() feeds Symbols.xxxx.m5232, whose result and
// Symbols.xxxxx.m6860 are the two arguments of Symbols.xxxx.z15231. That result and
// Symbols.xxxx.m5248() are the two arguments of Symbols.xxxx.z15247, whose result alone goes to
// Symbols.xxxx.m5246.
return env.lookupVariable(Symbols.xxxx.m5246).apply(env.lookupVariable(Symbols.xxxx.z15247).apply(env.lookupVariable(Symbols.xxxx.z15231).apply(env.lookupVariable(Symbols.xxxx.m5232).apply(env.lookupVariable(Symbols.xxxx.z15233).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.xxxxx.m6860).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.xxxx.m5248).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A null from wfeFunctorCheckExpression means exp is rejected. Otherwise its cdr, the argument
// list, is matched.
if ((object) (exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.xxxx.m5244)) != null) return matchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Binding(Symbols.xxxx.z15241, exp.car));
return cframe;
   }
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} //com_ms_win32_JOYCAPS_JOYCAPS
} //Zenletia.JLCA.Maps
