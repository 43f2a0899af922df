/*
 * Matches the argument lists of s-expressions against patterns and yields the binding frames that
 * pass guards. The entry methods first check an expression's functor. They then walk its
 * arguments, binding each element to a pattern variable in a frame. After each binding, a guard
 * method adjoins the frame onto the environment and evaluates a predicate call built from the
 * bound value. The frame is kept unless the predicate answers FALSE. Results travel as streams:
 * the empty stream means no match, and multi-valued results continue through flatmap with numbered
 * internal functions.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;

	public partial class com_ms_util_Timer_Timer : ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly one element, so nil or a list with a non-nil tail yields
		/// no match. The element is bound before the guard runs because the guard reads the bound
		/// variable through the environment.
		/// </summary>
		public Flowable z18367(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return z18375(z18373(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters one candidate frame by a guard. Adjoining the frame onto env is what lets m8372
		/// see its bindings. A single result other than the FALSE object passes the original frame
		/// on, so the guard's own value is dropped. FALSE or an empty stream rejects the frame. A
		/// multi-valued result is flatmapped through internal function 59, which is given the
		/// frame.
		/// </summary>
		public Flowable z18375(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable __jcutNewBodyResult = null;
			__jcutNewBodyResult = m8372(env.adjoin((Frame) matchresult), globals);
			// These checks use reference identity against the shared empty-stream and FALSE
			// objects, so an equal but distinct object matches neither.
			if ((object) __jcutNewBodyResult == (object) KStream.theEmptyStream)
				__jcutNewBodyResult = KStream.theEmptyStream;
			else if (__jcutNewBodyResult.isSingletonStream())
			{
				if ((object) __jcutNewBodyResult != (object) Globals.FALSE)
					__jcutNewBodyResult = matchresult;
				else
					__jcutNewBodyResult = KStream.theEmptyStream;
			}
			else
				__jcutNewBodyResult = __jcutNewBodyResult.flatmap(new GenericInternalFunction(this, 59, new object[]{matchresult}));
			return __jcutNewBodyResult;
		}

		/// <summary>
		/// Builds the guard call by looking up the function bound to z15809. It applies that
		/// function to a two-element list, consed onto nil, holding the value bound to z15637 and
		/// the result of calling m8196 with an empty argument list.
		/// </summary>
		public Flowable m8372(Environment env, Globals globals)
			=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Binds the candidate element to z15637 and returns the extended frame as the match
		/// result. A Frame is itself a Flowable, which is why the guard methods can cast the match
		/// result back to Frame.
		/// </summary>
		public Flowable z18373(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same filter as z18375, but the guard is m8368 and multi-valued results go to internal
		/// function 58.
		/// </summary>
		public Flowable z18371(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable __jcutNewBodyResult = null;
			__jcutNewBodyResult = m8368(env.adjoin((Frame) matchresult), globals);
			if ((object) __jcutNewBodyResult == (object) KStream.theEmptyStream)
				__jcutNewBodyResult = KStream.theEmptyStream;
			else if (__jcutNewBodyResult.isSingletonStream())
			{
				if ((object) __jcutNewBodyResult != (object) Globals.FALSE)
					__jcutNewBodyResult = matchresult;
				else
					__jcutNewBodyResult = KStream.theEmptyStream;
			}
			else
				__jcutNewBodyResult = __jcutNewBodyResult.flatmap(new GenericInternalFunction(this, 58, new object[]{matchresult}));
			return __jcutNewBodyResult;
		}

		/// <summary>
		/// Unlike m8372, the second argument here is m5828 applied to a one-element list holding
		/// the constant m8184, and the first is the value bound to m5636.
		/// </summary>
		public Flowable m8368(Environment env, Globals globals)
			=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Binds the element to m5636, the variable that m8368 and m8352 read.
		/// </summary>
		public Flowable z18369(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// The helper returns the expression when its functor is m5640 and null otherwise. Matching
		/// then continues on the cdr, so the functor itself is never bound.
		/// </summary>
		public Flowable m8366(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return z18365(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least two arguments. For arguments (a b c), m5632 is bound to a, then m5636 to
		/// b under guard z18355. Each surviving frame goes, with the tail (c), env and globals, to
		/// internal function 57. Arguments (a) or nil yield the empty stream.
		/// </summary>
		public Flowable z18365(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				// The first argument is bound with no guard.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((object) exp != (object) Compound.nil)
				return z18355(z18353(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 57, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first element to z15637 under guard m8360 and hands the tail, env and globals
		/// to internal function 56. An empty list yields no match.
		/// </summary>
		public Flowable z18351(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
				return m8360(m8358(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 56, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like z18367, this requires a one-element list, but it binds the element to z15655 and
		/// checks it with guard m8364.
		/// </summary>
		public Flowable m8356(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return m8364(m8362(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filter as z18375, with guard z18361 and internal function 55 for multi-valued
		/// results.
		/// </summary>
		public Flowable m8364(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable __jcutNewBodyResult = null;
			__jcutNewBodyResult = z18361(env.adjoin((Frame) matchresult), globals);
			if ((object) __jcutNewBodyResult == (object) KStream.theEmptyStream)
				__jcutNewBodyResult = KStream.theEmptyStream;
			else if (__jcutNewBodyResult.isSingletonStream())
			{
				if ((object) __jcutNewBodyResult != (object) Globals.FALSE)
					__jcutNewBodyResult = matchresult;
				else
					__jcutNewBodyResult = KStream.theEmptyStream;
			}
			else
				__jcutNewBodyResult = __jcutNewBodyResult.flatmap(new GenericInternalFunction(this, 55, new object[]{matchresult}));
			return __jcutNewBodyResult;
		}

		/// <summary>
		/// Applies the z15809 function to the value bound to z15655 and the result of m8196 called
		/// with an empty argument list.
		/// </summary>
		public Flowable z18361(Environment env, Globals globals)
			=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		public Flowable m8362(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same filter again, with guard z18357 and internal function 54.
		/// </summary>
		public Flowable m8360(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable __jcutNewBodyResult = null;
			__jcutNewBodyResult = z18357(env.adjoin((Frame) matchresult), globals);
			if ((object) __jcutNewBodyResult == (object) KStream.theEmptyStream)
				__jcutNewBodyResult = KStream.theEmptyStream;
			else if (__jcutNewBodyResult.isSingletonStream())
			{
				if ((object) __jcutNewBodyResult != (object) Globals.FALSE)
					__jcutNewBodyResult = matchresult;
				else
					__jcutNewBodyResult = KStream.theEmptyStream;
			}
			else
				__jcutNewBodyResult = __jcutNewBodyResult.flatmap(new GenericInternalFunction(this, 54, new object[]{matchresult}));
			return __jcutNewBodyResult;
		}

		/// <summary>
		/// Passes the value bound to z15637 and the result of m5828 applied to the constant m8190
		/// to the z15809 function.
		/// </summary>
		public Flowable z18357(Environment env, Globals globals)
			=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8190).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		public Flowable m8358(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same filter, with guard m8352 and internal function 53.
		/// </summary>
		public Flowable z18355(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable __jcutNewBodyResult = null;
			__jcutNewBodyResult = m8352(env.adjoin((Frame) matchresult), globals);
			if ((object) __jcutNewBodyResult == (object) KStream.theEmptyStream)
				__jcutNewBodyResult = KStream.theEmptyStream;
			else if (__jcutNewBodyResult.isSingletonStream())
			{
				if ((object) __jcutNewBodyResult != (object) Globals.FALSE)
					__jcutNewBodyResult = matchresult;
				else
					__jcutNewBodyResult = KStream.theEmptyStream;
			}
			else
				__jcutNewBodyResult = __jcutNewBodyResult.flatmap(new GenericInternalFunction(this, 53, new object[]{matchresult}));
			return __jcutNewBodyResult;
		}

		/// <summary>
		/// Builds the same guard call as m8368, reading m5636 against m5828 applied to m8184.
		/// </summary>
		public Flowable m8352(Environment env, Globals globals)
			=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		public Flowable z18353(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same functor check against m5640 as m8366, but matching continues in z18349.
		/// </summary>
		public Flowable m8350(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return z18349(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape as z18365: the first argument is bound to m5632 without a guard, and the
		/// second goes through z18337 and z18339. The tail goes to internal function 52. Fewer than
		/// two arguments yields no match.
		/// </summary>
		public Flowable z18349(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((object) exp != (object) Compound.nil)
				return z18339(z18337(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 52, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
	}
}
