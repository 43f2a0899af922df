/*
 * Matches expressions against argument patterns and filters each match with a guard test, inside a
 * ClosureAtom. Binder methods store a matched expression in the candidate frame under a fixed
 * variable, and they return that frame as the result. List matchers first check a functor or a
 * length, then walk the arguments one element at a time. Each guard adjoins the match frame to env
 * and runs a test that applies the value of z164689 to the bound value and a second computed
 * value; the outcome keeps, drops or expands the match. theEmptyStream means failure at every
 * step, so one failure stops the whole chain.
 */
using Zenletia.JLCA.Maps;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
	public partial class com_ms_dll_DllLib_copy: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Guard step that runs after the z164845 binding. It tests the match with m64844, which
		/// reads the z164703 value from the adjoined frame. A non-empty matchresult must be a
		/// Frame, or the cast throws InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164847(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty input is returned unchanged, so the test never runs and no frame is
			// adjoined when there is nothing to check.
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// Adjoining the match frame to env makes the freshly bound variables visible to the
		// lookups inside m64844.
		res = m64844(env.adjoin(((Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult)))), globals);
		// The test has three outcomes. An empty result fails the match. A single value keeps
		// matchresult unless that value is Globals.FALSE. Several values are flatmapped with a
		// function carrying matchresult and the number 47. For example, a single true result
		// returns matchresult itself, not the test value.
		if(res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if(res.isSingletonStream()) if(res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) res = matchresult;else res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 47, new object[] { matchresult }));
		return res;
		}
		}
		/// <summary>
		/// Builds a two-element argument list with cross and Compound.consFunc, ending in nil. The
		/// first element is the value of z164703, and the second is the result of applying z164697
		/// to nil. It then applies the value of z164689 to that list, passing null and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64844(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)));
		/// <summary>
		/// Binder that always succeeds. It binds z164703 to the whole expression and returns the
		/// frame that addBinding gave back. env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164845(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		/// <summary>
		/// Uses the same guard scheme as z164847, with z164839 as the test and 46 as the number for
		/// the multi-valued case. The cast to Frame has the same precondition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64842(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// The frame is adjoined before the test so that z164839 can look up the m64558 binding
		// made by m64840.
		res = z164839(env.adjoin(((Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult)))), globals);
		if(res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if(res.isSingletonStream()) if(res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) res = matchresult;else res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] { matchresult }));
		return res;
		}
		}
		/// <summary>
		/// Has the same call shape as m64844, except that the first argument is the value of
		/// m64558, the variable that m64840 binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164839(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)));
		/// <summary>
		/// Binder that always succeeds. It binds m64558 to the expression and returns the resulting
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64840(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		/// <summary>
		/// Uses the same guard scheme with m64834 as the test and 45 as the number. The test reads
		/// the z164557 value bound by z164835.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164837(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		res = m64834(env.adjoin(((Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult)))), globals);
		if(res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if(res.isSingletonStream()) if(res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) res = matchresult;else res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[] { matchresult }));
		return res;
		}
		}
		/// <summary>
		/// Unlike the other tests, the second argument here is itself a call. m64690 is applied to
		/// the list made of the result of z164697 on nil and the constant m392. That result follows
		/// the value of z164557 in the argument list passed to the value of z164689.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64834(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)));
		/// <summary>
		/// Binder that always succeeds. It binds z164557 to the expression and returns the
		/// resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164835(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression returns non-null for the functor m64576.
		/// A null result fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64832(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// exp is reassigned to the helper's result. The Compound cast and the cdr therefore
			// apply to that returned expression, and only its argument list reaches z164831.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)))) != null) return z164831(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. For a list such as (a b), it binds z164573 to a and then
		/// m64556 to b, and returns the frame. Any other length, including an empty list, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164831(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 2) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
		// Advancing past the first element means car now yields the second argument.
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
		exp = exp.cdr;
		return cframe;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor check as m64832, but against z164583. On success, the argument list goes to
		/// m64828, which matches the elements one by one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164829(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)))) != null) return m64828(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument, and an empty list fails. The first element is bound by
		/// z164811 and checked by z164813. Each result is then flatmapped with a function that
		/// carries the remaining elements, env and globals under the number 44.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64828(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		// The tail and environment are captured in the function's object array because flatmap
		// supplies only the per-result value.
		return z164813(z164811(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Follows the same head-then-tail pattern as m64828. The first element goes through m64816
		/// and m64818, the tail is carried under the number 43, and an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164809(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		return m64818(m64816(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Follows the same head-then-tail pattern, using the z164821 binder and the z164823 guard,
		/// with 42 for the tail. For (x y), x is bound under z164703 and must pass m64820 before y,
		/// carried in exp.cdr, is processed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64814(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		return z164823(z164821(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a list of exactly one element. For (x), it binds m64708 to x and keeps the frame
		/// only if the m64824 test passes. An empty list or a list with two or more elements fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164819(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z164827(z164825(exp.car, cframe, env, globals), env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same guard scheme with m64824 as the test and 41 as the number. An empty input
		/// from the z164825 binder never happens, because binders always return a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164827(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		res = m64824(env.adjoin(((Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult)))), globals);
		if(res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if(res.isSingletonStream()) if(res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) res = matchresult;else res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] { matchresult }));
		return res;
		}
		}
		/// <summary>
		/// Has the same call shape as m64844, with the value of m64708 as the first argument. That
		/// is the variable z164825 binds for the single-element match in z164819.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64824(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)));
		/// <summary>
		/// Binder that always succeeds. It binds m64708 to the single element handed over by
		/// z164819.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164825(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		/// <summary>
		/// Uses the same guard scheme with m64820 as the test and 40 as the number. It receives the
		/// frame from z164821 in m64814.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164823(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// The frame must be adjoined first, or m64820 could not see the z164703 value that z164821
		// just bound.
		res = m64820(env.adjoin(((Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult)))), globals);
		if(res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if(res.isSingletonStream()) if(res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) res = matchresult;else res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[] { matchresult }));
		return res;
		}
		}
		/// <summary>
		/// Matches m64844 argument for argument. It reads z164703, which in m64814 is the first
		/// element of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64820(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)));
		/// <summary>
		/// Binder that always succeeds. It binds z164703 to the element, like z164845, and returns
		/// the frame that the z164823 guard then tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164821(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
	}
}
