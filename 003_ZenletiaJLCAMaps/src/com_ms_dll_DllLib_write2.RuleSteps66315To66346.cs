/*
 * Matches rule patterns against terms through small linked steps. Each step either returns a
 * binding frame or returns KStream.theEmptyStream to mean no match. Functor checks pass a term's
 * argument list (its cdr) to list walkers. A list walker matches the first element and flatmaps
 * each resulting frame into a GenericInternalFunction continuation, along with the remaining
 * elements, env and globals. Element matchers bind the element under a key with addBinding. Guard
 * methods then run a test in env adjoined with that frame and keep the frame unless the test
 * yields Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_write2 : ClosureAtom
	{
		/// <summary>
		/// Binds exp under key z164703 in cframe and returns the extended frame as the match
		/// result. exp is not inspected, so this step accepts any element.
		/// </summary>
		public Flowable m66346(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard after a binding step. An empty matchresult means an earlier step failed and is
		/// passed through. Otherwise z166341 runs in env adjoined with the frame. An empty result
		/// or a singleton Globals.FALSE rejects the match, and any other singleton returns the
		/// frame unchanged.
		/// </summary>
		public Flowable m66344(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = z166341(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else  if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else 
						result = KStream.theEmptyStream;
				else  
				{
					// A non-singleton test result is flatmapped into continuation 40. The frame
					// goes in the argument array because the continuation cannot see this method's
					// locals.
					result = result.flatmap(new GenericInternalFunction(this, 40, new object[]{matchresult}));
				}
				
				return result;
			}
		}
		/// <summary>
		/// Looks up the function bound to z164689 and applies it to a two-element list. The list is
		/// the value of m64558, joined by cross with Compound.consFunc to a list holding the result
		/// of calling the z164697 function with no arguments (Compound.nil).
		/// </summary>
		public Flowable z166341(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds exp under m64558, the same step as m66326.
		/// </summary>
		public Flowable m66342(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same guard logic as m66344, but it tests with m66336 and continues through continuation
		/// 39 when the result is not a singleton.
		/// </summary>
		public Flowable z166339(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = m66336(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else  if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else 
						result = KStream.theEmptyStream;
				else  
				{
					result = result.flatmap(new GenericInternalFunction(this, 39, new object[]{matchresult}));
				}
				
				return result;
			}
		}
		/// <summary>
		/// Same test shape as z166341, except the first argument comes from z164557.
		/// </summary>
		public Flowable m66336(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds exp under z164557, the same step as z166321.
		/// </summary>
		public Flowable z166337(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for functor
		/// z164561. The term's argument list then goes to z166333, and any other term yields the
		/// empty stream.
		/// </summary>
		public Flowable m66334(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return z166333(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element must match the m64576 pattern through m66318, and each resulting frame
		/// continues in continuation 38 with the remaining elements. An empty list fails, so at
		/// least one element is required.
		/// </summary>
		public Flowable z166333(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var result = m66318(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 38, new object[]{exp.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element to z164557 and filters it through the z166323 guard. For (x y),
		/// x is bound and the m66320 test runs, and (y) reaches continuation 37 only if the test is
		/// not FALSE.
		/// </summary>
		public Flowable m66316(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var result = z166323(z166321(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 37, new object[]{exp.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same walk, but the first element is bound under m64558 and checked by the m66328 guard
		/// before continuation 36.
		/// </summary>
		public Flowable z166319(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var result = m66328(m66326(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 36, new object[]{exp.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closing list step that accepts exactly one element. For (x), x is bound to z164703 and
		/// checked through m66332, while () or (x y) fail at once.
		/// </summary>
		public Flowable m66324(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m66332(m66330(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard identical to m66344, but it tests with z166329 and uses continuation 35.
		/// </summary>
		public Flowable m66332(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = z166329(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else  if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else 
						result = KStream.theEmptyStream;
				else  
				{
					result = result.flatmap(new GenericInternalFunction(this, 35, new object[]{matchresult}));
				}
				
				return result;
			}
		}
		/// <summary>
		/// The test takes its first argument from z164703, and its second comes from calling the
		/// m64742 function rather than z164697.
		/// </summary>
		public Flowable z166329(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m66330(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard identical to m66344, but it tests with z166325 and uses continuation 34.
		/// </summary>
		public Flowable m66328(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = z166325(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else  if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else 
						result = KStream.theEmptyStream;
				else  
				{
					result = result.flatmap(new GenericInternalFunction(this, 34, new object[]{matchresult}));
				}
				
				return result;
			}
		}
		/// <summary>
		/// Computes the same as z166341: z164689 applied to the m64558 value and the z164697 call
		/// result.
		/// </summary>
		public Flowable z166325(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m66326(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard identical to m66344, but it tests with m66320 and uses continuation 33.
		/// </summary>
		public Flowable z166323(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = m66320(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else  if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else 
						result = KStream.theEmptyStream;
				else  
				{
					result = result.flatmap(new GenericInternalFunction(this, 33, new object[]{matchresult}));
				}
				
				return result;
			}
		}
		/// <summary>
		/// Computes the same as m66336: the test is built from the z164557 value.
		/// </summary>
		public Flowable m66320(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z166321(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Functor check for m64576. A matching term's argument list goes to z166317, and any other
		/// term gives the empty stream.
		/// </summary>
		public Flowable m66318(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
				return z166317(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. For (a b), a is bound to z164573 and b to m64556, and
		/// the frame is returned. (a) or (a b c) yields the empty stream. The length check
		/// guarantees that exp.car and the second car exist.
		/// </summary>
		public Flowable z166317(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor check for z164583. A matching term's argument list is handed to m66314.
		/// </summary>
		public Flowable z166315(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
				return m66314(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
	}
}
