/*
 * Matches the call arguments against one pattern variable, takes the head of the bound value, and
 * tries three shapes on it in a fixed order. The first shape is the functor z142061 around exactly
 * one z142057 term of two elements. Those two elements are bound into a new frame, and the result
 * is the environment's value for m42062. The second shape is the functor z142065 with no
 * arguments; it calls the closure bound to m42066 with an empty argument list. Any other
 * expression falls through to a catch-all that returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class java_sql_DatabaseMetaData_getDriverMinorVersion : ClosureAtom
	{
		public java_sql_DatabaseMetaData_getDriverMinorVersion(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Binds args through the pattern m42040 and passes the resulting environment to z143217,
		/// which reads the same key back, so the two uses must stay the same.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return z143217(matched, globals);
		}

		public Flowable z143217(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable flow;
			Frame cframe = PairFrame.nil;
			// The (object) casts make each test a reference comparison against the shared
			// empty-stream sentinel, so a failed match is detected by identity and not by any
			// overloaded equality.
			if ((object) (flow = z143221(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// The frame built by m43218 is layered over env, so later lookups can see the
				// values bound to z142053 and m42054.
				env = env.adjoin((Frame)(object) flow.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
				if ((object) (flow = z143223(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(object) flow.getHead());
					// The closure is invoked with Compound.nil as its arguments and null as its
					// expression.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil, null, globals);
				}
				else
					if ((object) (flow = m43224(exp, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)(object) flow.getHead());
						return Compound.nil;
					}
					else
						return Globals.FALSE;
		}

		/// <summary>
		/// The catch-all ignores the expression and returns the frame it was given. It must stay
		/// last in the chain, because placed earlier it would shadow both specific shapes.
		/// </summary>
		public Flowable m43224(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z143223(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor did not match; otherwise the cdr of the compound
			// holds the argument list.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
				return m43222(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43222(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list is accepted, so z142065 with any argument fails.
			if ((object) exp == (object) Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable z143221(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
				return m43220(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43220(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: the list must be non-empty and its tail must be
			// nil. With two arguments the cdr is not nil, and the match fails.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return z143219(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z143219(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
				return m43218(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43218(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two elements are required. For a list (a b) the frame gains z142053 bound to
			// a, then m42054 bound to b. Lists of length 1 or 3 return the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
