/*
 * Generated pattern-matching routines for a closure atom: each test returns the match Frame on
 * success or KStream.theEmptyStream on failure, and sometimes a stream that is still pending.
 * Check methods compare a term's functor through WfeHelper.wfeFunctorCheckExpression and pass its
 * argument list to arity-checking methods, which add bindings to the frame. Single-argument
 * patterns then run a guard in env adjoined with that frame, so the guard can read the binding for
 * m26802 made just before it. Work that yields several values, and any arguments not yet matched,
 * goes through flatmap with a GenericInternalFunction; its numeric id (25 to 30) and args array
 * carry the state needed to resume.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;


	public partial class java_io_PrintWriter_write:ClosureAtom
	{
		/// <summary>
		/// Matches any expression without adding bindings: the incoming frame is returned unchanged
		/// as a success.
		/// </summary>
		public Flowable z127297(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr_Renamed, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m27296(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor is not m26752; otherwise the
			// result is used as a Compound whose cdr is the argument list.
			if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752)) != null)
				return z127295(((Compound) exp_Renamed).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z127295(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: for (a) the car a is bound; for () or (a b) the
			// match fails with the empty stream.
			if (exp_Renamed != Compound.nil && exp_Renamed.cdr == Compound.nil)
				return m27294(m27292(exp_Renamed.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns a guard into a filter on one match result. Empty input stays empty; otherwise the
		/// guard's outcome decides whether the frame survives.
		/// </summary>
		public Flowable m27294(Flowable matchresult_Renamed, Environment env, Globals globals)
		{
			if (matchresult_Renamed == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result_Renamed = null;
				// The cast to Frame holds because m27292 always returns a frame; adjoin puts the
				// new bindings into the guard's scope.
				result_Renamed = z127291(env.adjoin((Frame) matchresult_Renamed), globals);
				if (result_Renamed == KStream.theEmptyStream)
					result_Renamed = KStream.theEmptyStream;
				else if (result_Renamed.isSingletonStream())
				{
					// A single guard value counts as true unless it is Globals.FALSE. The caller
					// gets the match frame back, not the guard's value.
					if (result_Renamed != Globals.FALSE)
						result_Renamed = matchresult_Renamed;
					else
						result_Renamed = KStream.theEmptyStream;
				}
				else
				{
					// Several guard values are passed one by one to internal function 30, which
					// receives the match frame in args[0] so that each value can be tested against
					// it.
					Flowable flowable = result_Renamed;
					java_io_PrintWriter_write functor_Renamed = this;
					int functorid_Renamed = 30;
					object[] args = new object[1];
					args[0] = matchresult_Renamed;
					result_Renamed = flowable.flatmap(new GenericInternalFunction(functor_Renamed, functorid_Renamed, args));
				}
				return result_Renamed;
			}
		}
		public Flowable z127291(Environment env, Globals globals)
		{
			// The guard applies the value of z126803 to the list (value of m26802, X), built with
			// Compound.consFunc. Here X is the result of applying z126927 to the one-element list
			// holding the constant m880.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m27292(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe_Renamed, Environment env, Globals globals)
		{
			// addBinding's result replaces the frame, so the new binding of m26802 goes back to
			// the caller.
			cframe_Renamed = cframe_Renamed.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Flowable) exp_Renamed));
			return cframe_Renamed;
		}
		public Flowable m27290(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// Same functor check as m27296, but against m26748; a match passes the arguments on to
			// z127289.
			if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null)
				return z127289(((Compound) exp_Renamed).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z127289(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// At least one argument is needed. The first is matched through m27284, and the rest
			// are left to internal function 29.
			if (exp_Renamed != Compound.nil)
			{
				Flowable flowable = m27284(exp_Renamed.car, cframe, env, globals);
				java_io_PrintWriter_write functor_Renamed = this;
				int functorid_Renamed = 29;
				object[] args = new object[3];
				// Whatever matches the first argument, args hands the remaining argument list
				// together with env and globals to id 29 for each resulting frame.
				args[0] = exp_Renamed.cdr;
				args[1] = env;
				args[2] = globals;
				return flowable.flatmap(new GenericInternalFunction(functor_Renamed, functorid_Renamed, args));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same one-argument rule, binding and guard as z127295, except that the filter
		/// continues through m27288 and internal id 28.
		/// </summary>
		public Flowable m27282(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			if (exp_Renamed != Compound.nil && exp_Renamed.cdr == Compound.nil)
				return m27288(m27286(exp_Renamed.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same filtering as m27294; when the guard gives more than one value, the frame
		/// goes to internal function 28.
		/// </summary>
		public Flowable m27288(Flowable matchresult_Renamed, Environment env, Globals globals)
		{
			if (matchresult_Renamed == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result_Renamed = null;
				result_Renamed = z127285(env.adjoin((Frame) matchresult_Renamed), globals);
				if (result_Renamed == KStream.theEmptyStream)
					result_Renamed = KStream.theEmptyStream;
				else if (result_Renamed.isSingletonStream())
				{
					if (result_Renamed != Globals.FALSE)
						result_Renamed = matchresult_Renamed;
					else
						result_Renamed = KStream.theEmptyStream;
				}
				else
				{
					Flowable flowable = result_Renamed;
					java_io_PrintWriter_write functor_Renamed = this;
					int functorid_Renamed = 28;
					object[] args = new object[1];
					args[0] = matchresult_Renamed;
					result_Renamed = flowable.flatmap(new GenericInternalFunction(functor_Renamed, functorid_Renamed, args));
				}
				return result_Renamed;
			}
		}
		public Flowable z127285(Environment env, Globals globals)
		{
			// Builds the same guard as z127291: z126803 applied to the bound m26802 value and to
			// z126927 applied to (m880).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m27286(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe_Renamed, Environment env, Globals globals)
		{
			cframe_Renamed = cframe_Renamed.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Flowable) exp_Renamed));
			return cframe_Renamed;
		}
		public Flowable m27284(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// Checks that the first argument of an m26748 term has functor z126745 before its
			// two-argument body is examined.
			if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745)) != null)
				return z127283(((Compound) exp_Renamed).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z127283(Compound exp_Renamed, Frame cframe_Renamed, Environment env, Globals globals)
		{
			// Exact arity check: for (p q), p is bound to z126741 and q to m26742; any other
			// length fails.
			if (exp_Renamed.Length() == 2)
			{
				cframe_Renamed = cframe_Renamed.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Flowable) exp_Renamed.car));
				// Each step of cdr moves to the next argument, so the second binding reads the
				// second element.
				exp_Renamed = exp_Renamed.cdr;
				cframe_Renamed = cframe_Renamed.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Flowable) exp_Renamed.car));
				exp_Renamed = exp_Renamed.cdr;
				return cframe_Renamed;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z127281(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// Same functor test as m27296, but the one-argument match continues through m27280 and
			// a guard of its own.
			if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752)) != null)
				return m27280(((Compound) exp_Renamed).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m27280(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// Matches one argument only. z127277 binds it as m26802, then z127279 filters the
			// frame with guard m27276.
			if (exp_Renamed != Compound.nil && exp_Renamed.cdr == Compound.nil)
				return z127279(z127277(exp_Renamed.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Follows the pattern of m27294; when the guard gives more than one value, the frame goes
		/// to internal function 27.
		/// </summary>
		public Flowable z127279(Flowable matchresult_Renamed, Environment env, Globals globals)
		{
			if (matchresult_Renamed == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result_Renamed = null;
				result_Renamed = m27276(env.adjoin((Frame) matchresult_Renamed), globals);
				if (result_Renamed == KStream.theEmptyStream)
					result_Renamed = KStream.theEmptyStream;
				else if (result_Renamed.isSingletonStream())
				{
					if (result_Renamed != Globals.FALSE)
						result_Renamed = matchresult_Renamed;
					else
						result_Renamed = KStream.theEmptyStream;
				}
				else
				{
					Flowable flowable = result_Renamed;
					java_io_PrintWriter_write functor_Renamed = this;
					int functorid_Renamed = 27;
					object[] args = new object[1];
					args[0] = matchresult_Renamed;
					result_Renamed = flowable.flatmap(new GenericInternalFunction(functor_Renamed, functorid_Renamed, args));
				}
				return result_Renamed;
			}
		}
		public Flowable m27276(Environment env, Globals globals)
		{
			// This guard differs from z127291 only in its second list element, which comes from
			// applying the value of m26842 to the empty list (nil) and not from z126927 with m880.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z127277(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe_Renamed, Environment env, Globals globals)
		{
			// As in m27292, the single argument is stored under m26802, which the guard looks up.
			cframe_Renamed = cframe_Renamed.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Flowable) exp_Renamed));
			return cframe_Renamed;
		}
		public Flowable z127275(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// A second m26748 pattern: its first argument is matched through z127269 instead of
			// m27284, and the remaining arguments continue through internal id 26.
			if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null)
				return m27274(((Compound) exp_Renamed).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m27274(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once. Otherwise each frame produced by z127269
			// resumes with args holding the cdr, env and globals.
			if (exp_Renamed != Compound.nil)
			{
				Flowable flowable = z127269(exp_Renamed.car, cframe, env, globals);
				java_io_PrintWriter_write functor_Renamed = this;
				int functorid_Renamed = 26;
				object[] args = new object[3];
				args[0] = exp_Renamed.cdr;
				args[1] = env;
				args[2] = globals;
				return flowable.flatmap(new GenericInternalFunction(functor_Renamed, functorid_Renamed, args));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z127267(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// One-argument match paired with the nil-based guard m27270; the pattern otherwise
			// follows m27280.
			if (exp_Renamed != Compound.nil && exp_Renamed.cdr == Compound.nil)
				return z127273(z127271(exp_Renamed.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters the single match frame by guard m27270; when the guard gives more than one
		/// value, the frame goes to internal function 25.
		/// </summary>
		public Flowable z127273(Flowable matchresult_Renamed, Environment env, Globals globals)
		{
			if (matchresult_Renamed == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result_Renamed = null;
				result_Renamed = m27270(env.adjoin((Frame) matchresult_Renamed), globals);
				if (result_Renamed == KStream.theEmptyStream)
					result_Renamed = KStream.theEmptyStream;
				else if (result_Renamed.isSingletonStream())
				{
					if (result_Renamed != Globals.FALSE)
						result_Renamed = matchresult_Renamed;
					else
						result_Renamed = KStream.theEmptyStream;
				}
				else
				{
					Flowable flowable = result_Renamed;
					java_io_PrintWriter_write functor_Renamed = this;
					int functorid_Renamed = 25;
					object[] args = new object[1];
					args[0] = matchresult_Renamed;
					result_Renamed = flowable.flatmap(new GenericInternalFunction(functor_Renamed, functorid_Renamed, args));
				}
				return result_Renamed;
			}
		}
		public Flowable m27270(Environment env, Globals globals)
		{
			// Same guard expression as m27276: z126803 applied to the bound value and to m26842
			// applied to nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z127271(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe_Renamed, Environment env, Globals globals)
		{
			// Binds the argument as m26802 so that m27270 can read it once the frame is adjoined
			// to env.
			cframe_Renamed = cframe_Renamed.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Flowable) exp_Renamed));
			return cframe_Renamed;
		}
		public Flowable z127269(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
		{
			// Matches a z126745 term like m27284, but sends its argument list to m27268 rather
			// than to the two-binding z127283.
			if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745)) != null)
				return m27268(((Compound) exp_Renamed).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
