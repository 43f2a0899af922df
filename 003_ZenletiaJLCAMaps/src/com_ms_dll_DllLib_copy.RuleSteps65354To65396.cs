/*
 * Implements rule steps of a pattern matcher: binder methods add a matched expression to a frame
 * and return that frame as the match result, and guard methods then test the bindings held in that
 * frame. A guard adjoins the frame to the environment, evaluates a call to the function bound to
 * z164689, and keeps the frame only if the outcome is a single value other than Globals.FALSE.
 * Functor checks and list walkers drive this order: bind first, then guard, then hand the
 * remaining elements to numbered internal functions through flatmap. A failed step yields
 * KStream.theEmptyStream, which every later step passes on unchanged.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	/// <summary> This class defines the (__zde1_xxxw1_nmttqiwfcom.ms.dll.deprecated.DllLib$copy) function </summary>
	public partial class com_ms_dll_DllLib_copy:ClosureAtom
	{
		/// <summary>
		/// Guard for the binding of m64708: an empty match stays empty; if the guard gives the
		/// single value Globals.FALSE the result is empty, any other single value returns the
		/// matched frame unchanged, and a multi-valued result is flatmapped through internal
		/// function 228 together with the original frame.
		/// </summary>
		public Flowable m65396(Flowable matchresult, Environment env, Globals globals)
		{
			// Earlier steps signal failure with this shared empty stream, which is compared by
			// reference, so there is no frame to adjoin.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable temp_result = null;
			// The guard must see the bindings just made, so the matched frame is adjoined to the
			// environment before evaluating.
			if ((temp_result = z165393(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			{
				temp_result = KStream.theEmptyStream;
			}
			else if (temp_result.isSingletonStream() )
			{
				// Only the Globals.FALSE object fails the test; any other single value, including
				// a false-looking atom that is a different object, lets the match through.
				if (temp_result != Globals.FALSE)
					return matchresult;
				else 
				{
					temp_result = KStream.theEmptyStream;
				}
			}
			else
			{
				// The original frame travels with the internal function so each guard value can be
				// paired back to the bindings it was computed from.
				temp_result = temp_result.flatmap(new GenericInternalFunction(this, 228, new object[]{matchresult}));
			}
			return temp_result;
		}
		
		/// <summary>
		/// Builds the argument list (value of m64708, result of calling z164697 with no arguments)
		/// by consing onto nil, then applies the function bound to z164689 to it; the environment
		/// must already hold m64708.
		/// </summary>
		public Flowable z165393(Environment env, Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)),
				null, globals);
			
		}
		
		/// <summary>
		/// Binder step: returns the caller's frame extended with m64708 bound to the whole
		/// expression, and this frame is the match result read by m65396.
		/// </summary>
		public Flowable m65394(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard shape as m65396, testing the binding of z164703 through z165389 and using
		/// internal function 227 for multi-valued results.
		/// </summary>
		public Flowable m65392(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable temp_result = null;
			if ((temp_result = z165389(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			{
				temp_result = KStream.theEmptyStream;
			}
			else if (temp_result.isSingletonStream() )
			{
				if (temp_result != Globals.FALSE)
					return matchresult;
				else 
				{
					temp_result = KStream.theEmptyStream;
				}
			}
			else
			{
				temp_result = temp_result.flatmap(new GenericInternalFunction(this, 227, new object[]{matchresult}));
			}
			return temp_result;
		}
		
		/// <summary>
		/// Calls the z164689 function on (value of z164703, result of z164697 with no arguments).
		/// </summary>
		public Flowable z165389(Environment env, Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)),
				null, globals);
			
		}
		
		/// <summary>
		/// Binds z164703 to the expression; m65392 guards the frame it returns.
		/// </summary>
		public Flowable m65390(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the binding of m64558, evaluated by m65384, with internal function 226 for
		/// multi-valued results.
		/// </summary>
		public Flowable z165387(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable temp_result = null;
			if ((temp_result = m65384(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			{
				temp_result = KStream.theEmptyStream;
			}
			else if (temp_result.isSingletonStream() )
			{
				if (temp_result != Globals.FALSE)
					return matchresult;
				else 
				{
					temp_result = KStream.theEmptyStream;
				}
			}
			else
			{
				temp_result = temp_result.flatmap(new GenericInternalFunction(this, 226, new object[]{matchresult}));
			}
			return temp_result;
		}
		
		/// <summary>
		/// Unlike the sibling guards, the second argument here comes from applying m65018 to a
		/// one-element list holding the constant z14487, so the test compares the m64558 binding
		/// against that derived value.
		/// </summary>
		public Flowable m65384(Environment env, Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487)
				.cross(Compound.consFunc, Compound.nil),
				null, globals)
				.cross(Compound.consFunc, Compound.nil)),
				null, globals);
			
		}
		
		/// <summary>
		/// Binds m64558 to the expression for the guard in z165387.
		/// </summary>
		public Flowable z165385(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the binding of z164557, evaluated by z165379, with internal function 225 for
		/// multi-valued results.
		/// </summary>
		public Flowable m65382(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable temp_result = null;
			if ((temp_result = z165379(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			{
				temp_result = KStream.theEmptyStream;
			}
			else if (temp_result.isSingletonStream() )
			{
				if (temp_result != Globals.FALSE)
					return matchresult;
				else 
				{
					temp_result = KStream.theEmptyStream;
				}
			}
			else
			{
				temp_result = temp_result.flatmap(new GenericInternalFunction(this, 225, new object[]{matchresult}));
			}
			return temp_result;
		}
		
		public Flowable z165379(Environment env, Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)),
				null, globals);
			
		}
		
		/// <summary>
		/// Binds z164557 to the expression for the guard in m65382.
		/// </summary>
		public Flowable m65380(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches only expressions whose functor passes the check against m64576; the argument
		/// list after the functor goes to m65376.
		/// </summary>
		public Flowable z165377(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
				return m65376(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Requires exactly two arguments: for example, a list (a b) binds a to z164573 and b to
		/// m64556, while one or three arguments give the empty stream.
		/// </summary>
		public Flowable m65376(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Functor check against z164583, then z165373 walks the arguments.
		/// </summary>
		public Flowable m65374(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
				return z165373(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// An empty argument list fails here rather than matching; otherwise the first element is
		/// bound by m65356 and its result passed to m65358, and each surviving result is flatmapped
		/// with internal function 224, which receives the remaining elements, the environment and
		/// the globals.
		/// </summary>
		public Flowable z165373(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return (m65358(
					(m65356(
						exp.car, cframe, env, globals))
					, env, globals)).flatmap(new GenericInternalFunction(
					this, 224, new object[]{
					exp.cdr, 
					env, 
					globals}
				));
			}
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same list walk as z165373, matching the first element with z165361 then z165363 and
		/// continuing the rest through internal function 223.
		/// </summary>
		public Flowable m65354(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return (z165363(
					(z165361(
						exp.car, cframe, env, globals))
					, env, globals)).flatmap(new GenericInternalFunction(
					this, 223, new object[]{
					exp.cdr, 
					env, 
					globals}
				));
			}
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same list walk, with m65366 then the guard m65368, and internal function 222 for the
		/// remaining elements.
		/// </summary>
		public Flowable z165359(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return (m65368(
					(m65366(
						exp.car, cframe, env, globals))
					, env, globals)).flatmap(new GenericInternalFunction(
					this, 222, new object[]{
					exp.cdr, 
					env, 
					globals}
				));
			}
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches a list of exactly one element: the element is bound to m64708 by m65370 and must
		/// pass the guard in m65372, so an empty list or a longer one gives the empty stream.
		/// </summary>
		public Flowable m65364(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m65372(
					(m65370(
						exp.car, cframe, env, globals))
					, env, globals);
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Guard for the single element bound in m65364; it evaluates the same call as z165393 and
		/// uses internal function 221 for multi-valued results.
		/// </summary>
		public Flowable m65372(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable temp_result = null;
			if ((temp_result = z165369(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			{
				temp_result = KStream.theEmptyStream;
			}
			else if (temp_result.isSingletonStream() )
			{
				if (temp_result != Globals.FALSE)
					return matchresult;
				else 
				{
					temp_result = KStream.theEmptyStream;
				}
			}
			else
			{
				temp_result = temp_result.flatmap(new GenericInternalFunction(this, 221, new object[]{matchresult}));
			}
			return temp_result;
		}
		
		public Flowable z165369(Environment env, Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)),
				null, globals);
			
		}
		
		/// <summary>
		/// Binds m64708 to the lone element for the guard in m65372.
		/// </summary>
		public Flowable m65370(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard run by z165359 on the first element's frame, evaluated through z165365, with
		/// internal function 220 for multi-valued results.
		/// </summary>
		public Flowable m65368(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable temp_result = null;
			if ((temp_result = z165365(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			{
				temp_result = KStream.theEmptyStream;
			}
			else if (temp_result.isSingletonStream() )
			{
				if (temp_result != Globals.FALSE)
					return matchresult;
				else 
				{
					temp_result = KStream.theEmptyStream;
				}
			}
			else
			{
				temp_result = temp_result.flatmap(new GenericInternalFunction(this, 220, new object[]{matchresult}));
			}
			return temp_result;
		}
		
	}
}
