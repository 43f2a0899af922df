/*
 * Matches s-expressions against fixed shapes and keeps only the matches that pass a guard call.
 * Pattern methods check a head functor or a list length and bind elements into a Frame, or return
 * the empty stream on a mismatch. Guard methods evaluate a call in the environment extended with
 * that frame and keep the frame unless the call yields FALSE. Multi-valued results continue
 * through GenericInternalFunction callbacks numbered 25 to 29 on this closure, so the guards,
 * bindings and callbacks must stay in matching pairs.
 */
using Zenletia.JLCA.Maps;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dxmedia_Statics_sub : ClosureAtom
    {
		
		/// <summary>
		/// Guard for a frame that binds z167125: it runs m76404 against that frame. An empty input
		/// stays empty, a single non-FALSE value keeps the frame, FALSE drops it, and a
		/// multi-valued result is flat-mapped through callback 29 with the frame passed along.
		/// </summary>
		public Flowable z176407(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable retval = null;
			// The cast assumes any non-empty match result is a Frame; adjoining it lets the guard
			// see the variables the pattern just bound.
			retval = m76404(env.adjoin((Frame)matchresult), globals);
			if ((retval == KStream.theEmptyStream))
				retval = KStream.theEmptyStream;
			else if (retval.isSingletonStream())
				if (retval != Globals.FALSE) retval = matchresult;
				else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 29, new object[]{matchresult}));
			return retval;
		}
		
		/// <summary>
		/// Calls the function bound to m66744 with a two-element list: the value of z167125, and
		/// the result of applying z166745 to the one-element list holding constant m71334.
		/// </summary>
		public Flowable m76404(Environment env, Globals globals)=>
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		
		/// <summary>
		/// Binds the whole expression to z167125 in the given frame and returns that frame as the
		/// match; it never fails.
		/// </summary>
		public Flowable z176405(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard as z176407, but it runs m76400, so it tests m67124 and uses callback 28.
		/// </summary>
		public Flowable z176403(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable retval = null;
			retval = m76400(env.adjoin((Frame)matchresult), globals);
			if ((retval == KStream.theEmptyStream))
				retval = KStream.theEmptyStream;
			else if (retval.isSingletonStream())
				if (retval != Globals.FALSE) retval = matchresult;
				else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 28, new object[]{matchresult}));
			return retval;
		}
		
		/// <summary>
		/// Same call as m76404, except the first argument is the value of m67124.
		/// </summary>
		public Flowable m76400(Environment env, Globals globals)=>
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		
		/// <summary>
		/// Binds the expression to m67124 and always succeeds.
		/// </summary>
		public Flowable z176401(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only a compound whose head functor is m66778 and matches its argument list,
		/// without the head, in z176397.
		/// </summary>
		public Flowable m76398(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778);
			if (exp != null)
				return z176397(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: for (a b), z166775 is bound to a and z166751 to b, while
		/// (a) or (a b c) yield the empty stream.
		/// </summary>
		public Flowable z176397(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a compound headed by z166783 and passes its arguments to m76394.
		/// </summary>
		public Flowable z176395(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783);
			if (exp != null)
				return m76394(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124, then checks it with guard z176389. Each surviving
		/// frame goes to callback 27 with the rest of the list. An empty argument list gives no
		/// match.
		/// </summary>
		public Flowable m76394(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z176389(z176387(exp.car, cframe, env, globals), env, globals)
					.flatmap(new GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals}));
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a list of exactly one element: (x) binds x to z167125 and is then checked by
		/// z176393, while nil or (x y) yield the empty stream.
		/// </summary>
		public Flowable z176385(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && (exp.cdr == Compound.nil))
				return z176393(z176391(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for a frame that binds z167125: it runs m76390 and, for multi-valued results, uses
		/// callback 26.
		/// </summary>
		public Flowable z176393(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable retval = null;
			retval = m76390(env.adjoin((Frame)matchresult), globals);
			if ((retval == KStream.theEmptyStream))
				retval = KStream.theEmptyStream;
			else if (retval.isSingletonStream())
				if (retval != Globals.FALSE) retval = matchresult;
				else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 26, new object[]{matchresult}));
			return retval;
		}
		
		/// <summary>
		/// Like m76404, but the inner call takes constant m71306 instead of m71334.
		/// </summary>
		public Flowable m76390(Environment env, Globals globals)=>
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		
		/// <summary>
		/// Unconditional binding of the expression to z167125, used by z176385 before its guard.
		/// </summary>
		public Flowable z176391(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for a frame that binds m67124: it runs m76386 and, for multi-valued results, uses
		/// callback 25.
		/// </summary>
		public Flowable z176389(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable retval = null;
			retval = m76386(env.adjoin((Frame)matchresult), globals);
			if ((retval == KStream.theEmptyStream))
				retval = KStream.theEmptyStream;
			else if (retval.isSingletonStream())
				if (retval != Globals.FALSE) retval = matchresult;
				else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 25, new object[]{matchresult}));
			return retval;
		}
		
		/// <summary>
		/// Like m76390, but the first argument is the value of m67124.
		/// </summary>
		public Flowable m76386(Environment env, Globals globals)=>
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		
		/// <summary>
		/// Unconditional binding of the expression to m67124, used by m76394 for the first
		/// argument.
		/// </summary>
		public Flowable z176387(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
    }
};
