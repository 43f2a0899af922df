/*
 * Applies the closure's single argument pattern, then dispatches on the first element of what
 * m42040 was bound to. If that element is z142061 wrapping one z142057 term with two elements, the
 * elements are bound and the value of m42062 is returned from the extended environment. If it is
 * z142065 with no arguments, the closure stored at m42066 is called with an empty argument list.
 * Otherwise a catch-all yields Compound.nil, and Globals.FALSE remains only for the case where the
 * catch-all itself returns the empty stream.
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
	public class java_sql_DatabaseMetaData_getDriverVersion : ClosureAtom
	{
		public java_sql_DatabaseMetaData_getDriverVersion(Environment env) : base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat matches args against m42040 in the closure's environment. z143241 relies on
		/// that same variable being bound.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return z143241(matched, globals);
		}

		public Flowable z143241(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable flow;
			Frame cframe = PairFrame.nil;
			// The alternatives are tried strictly in order, and each one starts from the empty
			// PairFrame.nil. Reference comparison against theEmptyStream decides whether to move
			// on.
			if ((object) (flow = z143245(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// The frame from m43242 is adjoined to env before m42062 is looked up.
				env = env.adjoin((Frame)(object) flow.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
				if ((object) (flow = z143247(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(object) flow.getHead());
					// The closure at m42066 receives Compound.nil as arguments and null as the
					// expression.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil, null, globals);
				}
				else
					if ((object) (flow = m43248(exp, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)(object) flow.getHead());
						return Compound.nil;
					}
					else
						return Globals.FALSE;
		}

		/// <summary>
		/// The catch-all hands back the frame unchanged without inspecting expr. Moving it earlier
		/// would stop the two shaped alternatives from ever running.
		/// </summary>
		public Flowable m43248(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z143247(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression means the functor matched, and the
			// arguments are then in the cdr.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
				return m43246(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43246(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only when no arguments follow the functor.
			if ((object) exp == (object) Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable z143245(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
				return m43244(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43244(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a one-element list whose single item is itself matched against z142057.
			// Empty or longer lists fail at once.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return z143243(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z143243(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
				return m43242(((Compound)(object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m43242(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Two elements are bound positionally. With (u v), z142053 gets u and m42054 gets v.
			// Any other count yields the empty stream and no bindings.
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
