/*
 * Pattern matching for the Kablok runtime. Each entry method checks that an s-expression is a
 * compound headed by a given functor, then walks its argument list one element at a time. Each
 * element is bound to a variable in the current frame. The frame is kept only if a check,
 * evaluated in the environment extended with that frame, yields something other than
 * Globals.FALSE. Results are streams of frames, where theEmptyStream means no match. Multi-valued
 * steps continue through GenericInternalFunction objects tagged with numbers, which carry the
 * remaining argument list, env and globals to the next step.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{

	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// Accepts unconditionally: the incoming frame is returned as the single match result, with
		/// no bindings added.
		/// </summary>
		public Flowable m65420(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z165419(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by the functor in
			// xxxx.z164583; otherwise the result is cast to Compound and its cdr, the arguments
			// after the head, is matched next.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
				return m65418(((Compound)exp).cdr, cframe, env, globals);
			// Any other expression yields theEmptyStream, which callers treat as failure.
			return KStream.theEmptyStream;
		}
		public Flowable m65418(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list fails here, so at least this element is required. The first element is
			// bound and checked, and each surviving frame is flatmapped into the continuation
			// tagged 239, which receives exp.cdr so matching proceeds on the remaining arguments.
			if (exp != Compound.nil)
				return z165403(z165401(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 239, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable z165399(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same step as m65418 for another position: binds via m65406, checks via m65408,
			// continues through tag 238.
			if (exp != Compound.nil)
				return m65408(m65406(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 238, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable m65404(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same step again: binds via z165411, checks via z165413, continues through tag 237.
			if (exp != Compound.nil)
				return z165413(z165411(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 237, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable z165409(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one remaining element: for (x) it binds x, while () or (x y) fail,
			// so the argument count must match exactly.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z165417(z165415(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z165417(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed binding step propagates as failure without evaluating the check.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable theEmpty = null;
				// The check runs in env adjoined with the candidate frame, so the variable just
				// bound is visible to it; the cast relies on non-empty match results being Frames,
				// as the binding methods return.
				theEmpty = m65414(env.adjoin((Frame)matchresult), globals);
				if (theEmpty == KStream.theEmptyStream)
					theEmpty = KStream.theEmptyStream;
				else if (theEmpty.isSingletonStream())
				{
					// A single value acts as a boolean: anything but Globals.FALSE accepts and
					// returns the frame itself, not the check's value, while FALSE rejects.
					if (theEmpty != Globals.FALSE)
						theEmpty = matchresult;
					else
						theEmpty = KStream.theEmptyStream;
				}
				else
				{
					// A multi-valued check result is resolved per value by the continuation tagged
					// 236, which holds the frame to return on success.
					theEmpty = theEmpty.flatmap((InternalFunction) new GenericInternalFunction(this, 236, new object[]{matchresult}));
				}
				return theEmpty;
			}
		}
		public Flowable m65414(Environment env, Globals globals)
		{
			// Looks up the function in xxxx.z164689 and applies it to a two-element list: the
			// value bound to xxxx.m64708 and the result of calling xxxx.z164697 with no arguments.
			// cross with Compound.consFunc conses over streams, so the argument list is itself
			// built as a stream; apply gets a null frame.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
			                .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708)
			                .cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
			                                       .apply(Compound.nil, null, globals)
			                                       .cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals);
		}
		public Flowable z165415(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// addBinding returns the extended frame, and that frame, not the original cframe, is
			// the match result handed to the check.
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		public Flowable z165413(Flowable matchresult, Environment env, Globals globals)
		{
			// Same accept rule as z165417, using the check in m65410 and continuation tag 235.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable theEmpty = null;
				theEmpty = m65410(env.adjoin((Frame)matchresult), globals);
				if (theEmpty == KStream.theEmptyStream)
					theEmpty = KStream.theEmptyStream;
				else if (theEmpty.isSingletonStream())
				{
					if (theEmpty != Globals.FALSE)
						theEmpty = matchresult;
					else
						theEmpty = KStream.theEmptyStream;
				}
				else
				{
					theEmpty = theEmpty.flatmap((InternalFunction) new GenericInternalFunction(this, 235, new object[]{matchresult}));
				}
				return theEmpty;
			}
		}
		public Flowable m65410(Environment env, Globals globals)
		{
			// Same call shape as m65414, but passes the value bound to xxxx.z164703.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
			                .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)
			                .cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
			                                       .apply(Compound.nil, null, globals)
			                                       .cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals);
		}
		public Flowable z165411(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		/// <summary>
		/// Same accept rule as z165417, using the check in z165405 and continuation tag 234.
		/// </summary>
		public Flowable m65408(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable theEmpty = null;
				theEmpty = z165405(env.adjoin((Frame)matchresult), globals);
				if (theEmpty == KStream.theEmptyStream)
					theEmpty = KStream.theEmptyStream;
				else if (theEmpty.isSingletonStream())
				{
					if (theEmpty != Globals.FALSE)
						theEmpty = matchresult;
					else
						theEmpty = KStream.theEmptyStream;
				}
				else
				{
					theEmpty = theEmpty.flatmap((InternalFunction) new GenericInternalFunction(this, 234, new object[]{matchresult}));
				}
				return theEmpty;
			}
		}
		public Flowable z165405(Environment env, Globals globals)
		{
			// Differs from the other checks in its second argument: instead of calling
			// xxxx.z164697 with no arguments, it calls xxxx.m65018 with the one-element list
			// holding xxxxx.z14487.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
			                .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
			                .cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018)
			                                       .apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487
			                                                               .cross(Compound.consFunc, ((Flowable) Compound.nil)), null, globals)
			                                       .cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals);
		}
		public Flowable m65406(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		/// <summary>
		/// Same accept rule as z165417, using the check in m65400 and continuation tag 233.
		/// </summary>
		public Flowable z165403(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable theEmpty = null;
				theEmpty = m65400(env.adjoin((Frame)matchresult), globals);
				if (theEmpty == KStream.theEmptyStream)
					theEmpty = KStream.theEmptyStream;
				else if (theEmpty.isSingletonStream())
				{
					if (theEmpty != Globals.FALSE)
						theEmpty = matchresult;
					else
						theEmpty = KStream.theEmptyStream;
				}
				else
				{
					theEmpty = theEmpty.flatmap((InternalFunction) new GenericInternalFunction(this, 233, new object[]{matchresult}));
				}
				return theEmpty;
			}
		}
		public Flowable m65400(Environment env, Globals globals)
		{
			// Same call shape as m65414, but passes the value bound to xxxx.z164557.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
			                .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
			                .cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
			                                       .apply(Compound.nil, null, globals)
			                                       .cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals);
		}
		public Flowable z165401(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		public Flowable m65398(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Second entry point with the same shape as z165419, but for the functor in
			// xxxx.z164561.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return z165397(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z165397(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is handled by z165377, which returns a frame stream directly; its
			// results flow into continuation 232 together with the rest of the list.
			if (exp != Compound.nil)
				return z165377(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 232, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable z165375(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds and checks this element through m65380 and m65382, then continues through tag
			// 231.
			if (exp != Compound.nil)
				return m65382(m65380(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 231, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable m65378(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds and checks through z165385 and z165387, then continues through tag 230.
			if (exp != Compound.nil)
				return z165387(z165385(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 230, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable z165383(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds and checks through m65390 and m65392, then continues through tag 229.
			if (exp != Compound.nil)
				return m65392(m65390(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 229, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable m65388(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Last element: exactly one must remain, checked through m65394 and m65396; extra or
			// missing arguments give theEmptyStream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m65396(m65394(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
	}
}
