/*
 * Implements one transition as a closure: apply binds the incoming argument list to a pattern
 * variable, then a dispatcher tries a fixed series of matchers against the bound expression. Each
 * matcher returns a stream of binding frames, and KStream.theEmptyStream means no match. For the
 * first non-empty result, its first frame is adjoined to the environment, and then either a
 * continuation method runs or a looked-up function is called with no arguments. Argument matchers
 * walk a Compound list one element at a time, binding each element into a frame and passing that
 * frame through a guard.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	//<summary>
	//Transition closure for the E-RModule: com.ms.dxmedia.StaticsBase
	//Transition: bSpline
	//</summary>
	public partial class com_ms_dxmedia_StaticsBase_bSpline:ClosureAtom
	{
		/// <summary>
		/// The captured environment is passed to ClosureAtom; apply later extends it with pattern
		/// bindings.
		/// </summary>
		public com_ms_dxmedia_StaticsBase_bSpline(Environment env):base(env)
		{}
		
		/// <summary>
		/// The exp parameter is not used; only args and globals take part in the match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			
			// MUtils.mmpat matches args against the pattern variable held in m77840 and returns an
			// environment that holds the resulting bindings.
			newenv = MUtils.mmpat((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env);
			return m77874(newenv, globals);
		}
		/// <summary>
		/// Cases are tried in source order and the first one that matches wins, so reordering the
		/// branches changes which rule fires for an expression that several patterns accept.
		/// </summary>
		public Flowable m77874(Environment env, Globals globals)
		{
			// The value bound in apply is a stream, and only its head is matched.
			Sexp exp = env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			Flowable result = null;
			// Every branch except the last starts from its own reference to the same empty frame,
			// so bindings from a failed branch cannot leak into the next one.
			Frame cframe = PairFrame.nil;
			
			if ((result = m77912(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of a multi-frame result is used; any other frames the
				// matcher produced are ignored.
				env = env.adjoin((Frame) result.getHead());
				return m77914(env, globals);
			}
			else if ((result = z177945(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Branches with no continuation method finish by calling the function bound to
				// z177947 with an empty argument list.
				return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177947).apply(Compound.nil, null, globals);
			}
			else if ((result = m77976(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return z177977(env, globals);
			}
			else if ((result = m78004(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177947).apply(Compound.nil, null, globals);
			}
			else if ((result = z178033(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return m78034(env, globals);
			}
			else if ((result = z178061(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177947).apply(Compound.nil, null, globals);
			}
			else if ((result = m78090(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return z178091(env, globals);
			}
			else if ((result = m78118(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177947).apply(Compound.nil, null, globals);
			}
			else if ((result = z178147(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return m78148(env, globals);
			}
			else if ((result = z178175(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177947).apply(Compound.nil, null, globals);
			}
			else if ((result = m78176(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m78176 returns its frame unchanged, so this branch matches whenever that frame
				// is not the empty stream, and the result is Compound.nil instead of
				// Globals.FALSE.
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression without adding bindings.
		/// </summary>
		public Flowable m78176(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The expression must pass the functor check against m77946 before its argument list, the
		/// cdr, is matched.
		/// </summary>
		public Flowable z178175(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// WfeHelper returns null when the check fails, and that null becomes the empty stream,
			// meaning no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null)
				return m78174(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list gives no match, so this pattern needs at least one argument.
		/// </summary>
		public Flowable m78174(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is bound by m78152 and filtered by m78154. Each surviving frame
			// is then passed, with the remaining arguments, to GenericInternalFunction under id 94
			// so the rest of the list can be matched.
			if (exp != Compound.nil)
				return m78154(m78152(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 94, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as m78174, using binder z178157, guard z178159 and id 93.
		/// </summary>
		public Flowable m78150(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z178159(z178157(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 93, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape, using binder m78162, guard m78164 and id 92.
		/// </summary>
		public Flowable z178155(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m78164(m78162(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 92, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape, using binder z178167, guard z178169 and id 91.
		/// </summary>
		public Flowable m78160(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z178169(z178167(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 91, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step of the list match: exactly one element must remain. Zero elements or two or
		/// more give no match.
		/// </summary>
		public Flowable z178165(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z178173(z178171(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the frame built by z178171. A failed match passes straight through as
		/// the empty stream.
		/// </summary>
		public Flowable z178173(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				// The guard is evaluated in an environment extended with the candidate frame, so
				// it can see the new binding.
				result = m78170(env.adjoin((Frame) matchresult), globals);
				// If the guard gives an empty stream, the frame is dropped. A single non-FALSE
				// value keeps it, and FALSE drops it. With several values, GenericInternalFunction
				// id 90 is mapped over them, carrying the frame along.
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 90, matchresult));
				return result;
			}
		}
		/// <summary>
		/// Calls the function bound to m77880 with two arguments: the value bound to m77906, and
		/// the result of applying z177889 to the one-element list holding m67160. Arguments are
		/// built by crossing with Compound.consFunc.
		/// </summary>
		public Flowable m78170(Environment env, Globals globals)
		{
			return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m77906 to the element being matched. The result is always a frame and never empty,
		/// so the guard alone decides the match.
		/// </summary>
		public Flowable z178171(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as z178173, but uses guard m78166 and id 89.
		/// </summary>
		public Flowable z178169(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				result = m78166(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 89, matchresult));
				return result;
			}
		}
		/// <summary>
		/// Calls m77880 on the value of z177901 and on the result of m77888, which is applied to
		/// z177889's result for m67160 together with m392.
		/// </summary>
		public Flowable m78166(Environment env, Globals globals)
		{
			return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z177901 to the current element so that guard m78166 can read it.
		/// </summary>
		public Flowable z178167(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as z178173, but uses guard z178161 and id 88.
		/// </summary>
		public Flowable m78164(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				result = z178161(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 88, matchresult));
				return result;
			}
		}
		/// <summary>
		/// Has the same structure as m78166, but tests the value of z177895 and passes m71334 to
		/// z177889 instead of m67160.
		/// </summary>
		public Flowable z178161(Environment env, Globals globals)
		{
			return env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z177895 to the current element for guard z178161.
		/// </summary>
		public Flowable m78162(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, (Flowable) exp));
			return cframe;
		}
	}
}
