/*
 * Reads the head of the value bound to m42040 after matching the arguments, then rewrites it by
 * trying three alternatives in order. A z142061 term whose single argument is a two-element
 * z142057 term binds those elements and yields the environment's value for m42062. A bare z142065
 * term calls the closure found at m42066 with no arguments. Every other input reaches a catch-all
 * that yields Compound.nil; Globals.FALSE is returned only if even that catch-all returns the
 * empty stream.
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
	public class java_sql_DatabaseMetaData_getDriverName : ClosureAtom
	{
		public java_sql_DatabaseMetaData_getDriverName(Environment env) : base(env)
		{
		}

		/// <summary>
		/// The pattern key m42040 used here is also the key z143229 looks up, so changing one
		/// requires changing the other.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return z143229(matched, globals);
		}

		public Flowable z143229(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable flow;
			Frame cframe = PairFrame.nil;
			// Each alternative reports failure by returning KStream.theEmptyStream. The casts
			// compare against that sentinel by reference.
			if ((object) (flow = z143233(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// The bindings from m43230 become visible to the lookup on the next line only
				// after this adjoin.
				env = env.adjoin((Frame)(object) flow.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
				if ((object) (flow = z143235(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(object) flow.getHead());
					// The closure is applied with an empty argument list and a null expression,
					// and its result is returned directly.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil, null, globals);
				}
				else
					if ((object) (flow = m43236(exp, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)(object) flow.getHead());
						return Compound.nil;
					}
					else
						return Globals.FALSE;
		}

		/// <summary>
		/// The fallback returns its input frame whatever the expression is, so it belongs at the
		/// end of the chain.
		/// </summary>
		public Flowable m43236(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z143235(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result signals a functor mismatch; on a match, only the argument list in the
			// cdr is checked further.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
				return m43234(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43234(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The match succeeds only for zero arguments and adds no bindings.
			if ((object) exp == (object) Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable z143233(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
				return m43232(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43232(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must have exactly one element: for (x) the car x is matched
			// further, while () and (x y) both fail.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return z143231(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z143231(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
				return m43230(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43230(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must equal 2. For (p q), z142053 is bound to p and m42054 to q, in that
			// order. Any other length returns the empty stream before anything is bound.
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
