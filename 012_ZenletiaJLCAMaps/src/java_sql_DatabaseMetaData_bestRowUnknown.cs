/*
 * Evaluates a call by binding its arguments to xxxx.m42040 and testing the head of that binding in
 * two steps. m42958 keeps only code whose functor passes WfeHelper's check against xxxx.z142057,
 * and z142957 then binds the two items after it. The matched frame extends the environment before
 * xxxx.m42062 is looked up. Unmatched code yields Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps {
	public class java_sql_DatabaseMetaData_bestRowUnknown : ClosureAtom {
		public java_sql_DatabaseMetaData_bestRowUnknown(Environment env) : base(env) {}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment bound = null;
			bound = MUtils.mmpat(xxxx.m42040, args, env);
			return m42956(bound, globals);
		}

		public Flowable m42956(Environment env, Globals globals) {
			// getHead takes the first element of the value bound to xxxx.m42040, and that element
			// is the code the match steps test.
			Sexp code = env.lookupVariable(xxxx.m42040).getHead();
			Flowable cframe = null;
			Frame cenv = PairFrame.nil;
			if ((cframe = m42958(code, cenv, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) cframe.getHead());
				return env.lookupVariable(xxxx.m42062);
			} else if ((cframe = z142959(code, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) cframe.getHead());
				return Compound.nil;
			} else 
				return Globals.FALSE;
		}

		public Flowable z142959(Sexp expr, Frame cframe, Environment env, Globals globals) { 
			return cframe;
		}

		public Flowable m42958(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from the functor check short-circuits to the empty stream, so z142957
			// runs only on compounds whose functor passed.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z142057)) != null)
				return z142957(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}

		public Flowable z142957(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z142053, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m42054, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else 
				return KStream.theEmptyStream;
		}
	};
}
