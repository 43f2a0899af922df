/*
 * Picks a result by matching one argument expression against two fixed term shapes, with a
 * fallback. apply binds the call arguments to the pattern named xxxx.m42040 through MUtils.mmpat.
 * matchClauses then takes the head of that binding and tries matchFirstClause, matchSecondClause
 * and matchDefault in that order, stopping at the first success. Each matcher returns either a
 * Frame of bindings or KStream.theEmptyStream for failure, and a successful frame is adjoined to
 * the environment before its clause produces the result.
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
	public class java_sql_DatabaseMetaData_getSQLKeywords: ClosureAtom
	{
		public java_sql_DatabaseMetaData_getSQLKeywords(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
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
			// Only the first element of the value bound to xxxx.m42040 is examined by the clause
			// matchers.
			Sexp sexp = env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)) ).getHead();
			Flowable k = null;
			Frame cframe = PairFrame.nil;
			// Failure is signalled by KStream.theEmptyStream rather than null, so each test
			// compares against it; on success k.getHead() yields the matcher's frame.
			if ( (k = matchFirstClause(sexp, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				// First clause: the result is whatever xxxx.m42062 is bound to once the frame is
				// adjoined.
				return env.lookupVariable( ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062)) );
			}
			else if ( (k = matchSecondClause(sexp, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)k.getHead());
				// Second clause: the value bound to xxxx.m42066 is called with an empty argument
				// list and a null expression, and its result is returned.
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

		/// <summary>
		/// Accepts any expression by returning the frame it receives, which the caller passes as
		/// PairFrame.nil.
		/// </summary>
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
			// Only a term with functor xxxx.z142065 and no arguments matches, and it adds no
			// bindings.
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
			// The first clause needs exactly one argument, meaning a non-empty list whose cdr is
			// nil; that argument must be a term with functor xxxx.z142057.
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
			// Example: a z142057 term with arguments a and b yields a frame binding xxxx.z142053
			// to a and xxxx.m42054 to b; with one or three arguments the match fails.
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
