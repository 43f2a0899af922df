/*
 * Matches s-expression lists against rule patterns and produces streams of binding frames, with
 * KStream.theEmptyStream meaning no match at every step. List walkers take a list's head, run a
 * binding step and then a guard step on it, and flatmap each surviving frame, together with the
 * tail, env and globals, into a GenericInternalFunction built with a fixed index. Binding steps
 * add one Binding to the current Frame and return that frame as the match result. Guard steps
 * evaluate a looked-up function in env adjoined with that frame and keep or drop the match.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_copy: ClosureAtom
	{
		public Flowable z164761(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list gives no match. Otherwise only the head is tested here by m64740. For
			// (a b c), a must pass that check, and each frame it yields is handed to the index 22
			// function with the tail (b c), env and globals.
			if(exp != Compound.nil)
			{
				return m64740(exp.car, cframe, env, globals) .flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m64738(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The head is bound to z164557 by m64744 and then filtered by the guard in m64746.
				// Surviving frames go to the index 21 function along with the tail.
				return m64746 (m64744(exp.car, cframe, env, globals), env, globals) .flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z164741(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Same shape as m64738: z164749 binds the head to m64558, z164751 filters it, and
				// index 20 receives the tail.
				return z164751 (z164749(exp.car, cframe, env, globals), env, globals) .flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z164747(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Same shape again: the head is bound to z164703, filtered by m64756, and passed
				// on to index 19.
				return m64756 (m64754(exp.car, cframe, env, globals), env, globals) .flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m64752(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one-element lists. (a) binds a and runs the guard, while nil or (a
			// b) give the empty stream. No continuation follows because nothing remains after that
			// element.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return m64760 (m64758(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m64760(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed match skips the guard entirely. Otherwise the guard runs in env extended by
			// the match frame, so its lookup of m64708 sees the value just bound by m64758.
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			result = z164757(env .adjoin((Frame )matchresult), globals);
			// The guard's result has three outcomes. No values means no match, and one value is
			// tested as a boolean below. Several values are each flatmapped into the index 18
			// function together with the match frame.
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if(result .isSingletonStream())
			{
				// A single value other than Globals.FALSE returns the match frame unchanged, and
				// FALSE drops it.
				if(result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			}
			else
				result = result .flatmap(new GenericInternalFunction(this, 18, new object[]{matchresult}));
			return result;
		}
		public Flowable z164757(Environment env, Globals globals)
		{
			// Applies the function bound to z164689 to a two-item argument list. The list holds
			// the value bound to m64708 and the result of calling z164697 with no arguments,
			// joined with Compound.consFunc and ended with Compound.nil.
			return env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689) .apply(env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708) .cross(Compound .consFunc, env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697) .apply(Compound .nil, null , globals) .cross(Compound .consFunc, Compound .nil)), null , globals);
		}
		public Flowable m64758(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// addBinding returns the frame to use, so its result is reassigned. That Frame also
			// serves as the match-result stream that the guard step casts back to Frame.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		public Flowable m64756(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			// Same filter as m64760, here guarding the z164703 binding made by m64754, with index
			// 17 used for multi-valued guard results.
			result = z164753(env .adjoin((Frame )matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if(result .isSingletonStream())
			{
				if(result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			}
			else
				result = result .flatmap(new GenericInternalFunction(this, 17, new object[]{matchresult}));
			return result;
		}
		public Flowable z164753(Environment env, Globals globals)
		{
			// Same call as z164757, except that the first argument is the z164703 binding.
			return env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689) .apply(env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703) .cross(Compound .consFunc, env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697) .apply(Compound .nil, null , globals) .cross(Compound .consFunc, Compound .nil)), null , globals);
		}
		public Flowable m64754(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		public Flowable z164751(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			// Same filter as m64760, with guard m64748 over the m64558 binding and index 16 used
			// for multi-valued results.
			result = m64748(env .adjoin((Frame )matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if(result .isSingletonStream())
			{
				if(result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			}
			else
				result = result .flatmap(new GenericInternalFunction(this, 16, new object[]{matchresult}));
			return result;
		}
		public Flowable m64748(Environment env, Globals globals)
		{
			// Passes the m64558 binding as the first argument to z164689.
			return env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689) .apply(env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558) .cross(Compound .consFunc, env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697) .apply(Compound .nil, null , globals) .cross(Compound .consFunc, Compound .nil)), null , globals);
		}
		public Flowable z164749(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		public Flowable m64746(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			// Same filter as m64760, with guard z164743 over the z164557 binding and index 15 used
			// for multi-valued results.
			result = z164743(env .adjoin((Frame )matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if(result .isSingletonStream())
			{
				if(result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			}
			else
				result = result .flatmap(new GenericInternalFunction(this, 15, new object[]{matchresult}));
			return result;
		}
		public Flowable z164743(Environment env, Globals globals)
		{
			// Unlike the other guards, the second argument is computed rather than a plain call.
			// It is the function in m64690 applied to the list built from m64742's no-argument
			// result and the constant m392. The whole call is z164689(z164557's value,
			// m64690(m64742(), m392)).
			return env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689) .apply(env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557) .cross(Compound .consFunc, env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690) .apply(env .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742) .apply(Compound .nil, null , globals) .cross(Compound .consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392 .cross(Compound .consFunc, Compound .nil)), null , globals) .cross(Compound .consFunc, Compound .nil)), null , globals);
		}
		public Flowable m64744(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		public Flowable m64740(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null for a rejected expression. On success, the
			// cdr of the compound it returns is matched by z164739.
			if((exp = WfeHelper .wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
				return z164739(((Compound )exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z164739(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For arguments (p q), z164573 is bound to p and
			// m64556 to q, while one or three arguments give no match.
			if(exp.Length() == 2)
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
		public Flowable m64736(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as m64740 but against z164583, and the argument list is then walked by
			// z164735.
			if((exp = WfeHelper .wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
				return z164735(((Compound )exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z164735(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The head is bound by m64718 and filtered by m64720, and surviving frames go to
				// index 14 with the remaining arguments.
				return m64720 (m64718(exp.car, cframe, env, globals), env, globals) .flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m64716(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Head binding by z164723, filtering by z164725, and continuation index 13.
				return z164725 (z164723(exp.car, cframe, env, globals), env, globals) .flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z164721(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Head binding by m64728, filtering by m64730, and continuation index 12.
				return m64730 (m64728(exp.car, cframe, env, globals), env, globals) .flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
