/*
 * Chooses a result by testing one argument expression against two fixed term shapes before falling
 * back to a default. apply runs MUtils.mmpat to bind the incoming arguments under xxxx.m42040 and
 * passes the resulting environment to matchClauses. matchClauses reads the head of that binding
 * and tries the first clause, the second clause and the default in turn. A matcher that fails
 * returns KStream.theEmptyStream, and one that succeeds returns a Frame that is adjoined to the
 * environment before the chosen branch runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps
{
	public class java_sql_DatabaseMetaData_getSchemaTerm: ClosureAtom
	{
		public java_sql_DatabaseMetaData_getSchemaTerm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
// The environment built here is the only channel to matchClauses, which reads the bound value back
// by the same name.
env = MUtils.mmpat( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)), args, this.env );
			return matchClauses(env, globals);
		}

		public Flowable matchClauses(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)) ).getHead();
			Flowable k = null;
			// Each clause attempt starts from this empty frame; only bindPairArgs adds bindings to
			// it.
			Frame cframe = PairFrame.nil;
			if ( (k = matchFirstClause(sexp, cframe, env, globals)) != KStream.theEmptyStream )
			{
				// Adjoining the matcher's frame makes its pattern variables visible to the lookup
				// that follows.
				env = env.adjoin((Frame)k.getHead());
				return env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062)) );
			}
			else if ( (k = matchSecondClause(sexp, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				// The value bound to xxxx.m42066 is invoked with no arguments and a null
				// expression, and its result becomes the result of this call.
				return env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066)) ).apply( (Compound)Compound.nil, null, globals);
			}
			else if ( (k = matchDefault(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				// Default branch: the empty list is returned when neither clause shape fits.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)))) != null)
				return matchSecondClauseArgs( ((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The second clause matches a term with functor xxxx.z142065 only when its argument
			// list is empty; one or more arguments make it fail.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)))) != null)
				return matchFirstClauseArgs( ((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: a non-empty list whose cdr is nil.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return matchPair(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument must itself have functor xxxx.z142057 before its two fields are
			// bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
				return bindPairArgs( ((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With arguments x and y, the frame gains xxxx.z142053 bound to x and then xxxx.m42054
			// bound to y; any count other than two fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding( 
				new Binding( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053)), exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( 
				new Binding( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054)), exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
