/*
 * Produces a result by matching one argument expression against two term patterns in order, with a
 * default after them. apply hands the arguments to MUtils.mmpat under the pattern xxxx.m42040 and
 * forwards the environment it returns to matchClauses. There, the head of that binding is tried
 * against matchFirstClause, then matchSecondClause, then matchDefault. A matcher returns a Frame
 * on success or KStream.theEmptyStream on failure, and the winning frame is adjoined before the
 * branch computes its value.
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
	public class java_sql_DatabaseMetaData_getSearchStringEscape: ClosureAtom
	{
		public java_sql_DatabaseMetaData_getSearchStringEscape(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
env = MUtils.mmpat( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)), args, this.env );
			return matchClauses(env, globals);
		}

		public Flowable matchClauses(Environment env, Globals globals)
		{
			// getHead picks out the single expression that all three matchers test.
			Sexp sexp = env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)) ).getHead();
			Flowable k = null;
			Frame cframe = PairFrame.nil;
			// Order matters: the first clause is tried before the second, and the default only
			// after both fail.
			if ( (k = matchFirstClause(sexp, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				// The first branch returns the binding of xxxx.m42062 looked up in the extended
				// environment.
				return env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062)) );
			}
			else if ( (k = matchSecondClause(sexp, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				// The second branch calls the value bound to xxxx.m42066 with an empty argument
				// list and returns what it yields.
				return env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066)) ).apply( (Compound)Compound.nil, null, globals);
			}
			else if ( (k = matchDefault(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns its input frame unchanged, so this match accepts every expression.
			return cframe;
		}

		public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has functor xxxx.z142065;
			// otherwise its argument list is checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)))) != null)
				return matchSecondClauseArgs( ((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first clause descends three levels: functor xxxx.z142061, then one argument,
			// then a xxxx.z142057 term with two fields.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)))) != null)
				return matchFirstClauseArgs( ((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A list with one element has a nil cdr, so a single argument passes and zero or two
			// fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return matchPair(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable matchPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
				return bindPairArgs( ((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: arguments p and q bind xxxx.z142053 to p and xxxx.m42054 to q in that
			// order; a different length returns the empty stream.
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
