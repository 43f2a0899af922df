/*
 * Matches an expression against the functor held in xxxx.z133097 and walks its argument list one
 * element at a time, producing a stream of binding frames; the shared empty KStream means no
 * match. Binder methods add the current element to the frame under one variable name. Guard
 * methods then run a test that calls the function bound to z135583 on that variable's value and a
 * second computed value, and keep the frame only when the test does not give Globals.FALSE.
 * Argument steps chain through flatmap with numbered GenericInternalFunction continuations that
 * carry the unmatched rest of the list, env and globals. The final step, z136657, accepts exactly
 * one remaining element.
 */
namespace Zenletia.JLCA.Maps {
  using System;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.utils;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
  using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
  using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
  using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
  using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
  using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
  using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
  using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
  using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
  

public partial class com_ms_directX_DirectDrawPalette_setEntries : ClosureAtom {


	
	/// <summary>
	/// Test expression: applies the z135583 function to a two-item list built with cross,
	/// Compound.consFunc and Compound.nil. The items are the value of m33196 and the result of
	/// z135589 applied to the list of (m35620 applied to the one-item list of constant z1121) and
	/// constant m392. Its body is identical to m36662.
	/// </summary>
	public Flowable z136683(Environment env, Globals globals) {
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(
				((InternalFunction)Compound.consFunc), 
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135589).apply(
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35620).apply(
				((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z1121).cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil)), 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m392).cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals);
				}
	
	/// <summary>
	/// Binds the element at this position to m33196 and returns the frame from addBinding as a
	/// one-frame match result; it never fails, so any filtering is left to the guard that follows.
	/// Same binding as z136663.
	/// </summary>
	public Flowable m36684(Sexp exp, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, (Flowable)exp)); 
		return cframe;
	}
	
	/// <summary>
	/// Filters one match result with the test from z136679, adjoining the frame to env so the test
	/// sees its bindings. A single result other than Globals.FALSE returns matchresult unchanged,
	/// so the test adds no bindings. A single Globals.FALSE or an empty result drops the match. A
	/// result with several items is flatmapped through continuation 25.
	/// </summary>
	public Flowable m36682(Flowable matchresult, Environment env, Globals globals) {
		// A failed earlier step arrives as the shared empty stream, compared by reference, and
		// passes straight through without running the test.
		if (matchresult == KStream.theEmptyStream) 
			return KStream.theEmptyStream;
		Flowable result;
		result = z136679(env.adjoin(((Frame)matchresult)), globals);
		if (result == KStream.theEmptyStream)
			result = KStream.theEmptyStream;
		else if (result.isSingletonStream()) {
			// Only the Globals.FALSE instance counts as failure; any other single value lets the
			// frame through.
			if (result != Globals.FALSE)
				result = matchresult;
			else
				result = KStream.theEmptyStream;
		} else {
			// Captures matchresult in the continuation's state so each item of the multi-valued
			// test result is handled together with the frame under test.
			result = result.flatmap(((InternalFunction)new GenericInternalFunction(this, 25, new object[] { matchresult })));
		}
		return result;
	}

	
	/// <summary>
	/// Test for the element bound to z133195: calls the z135583 function with that value and with
	/// the result of calling m35584 on the empty list Compound.nil.
	/// </summary>
	public Flowable z136679(Environment env, Globals globals) {
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(
				((InternalFunction)Compound.consFunc), 
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(
				
				((Compound)Compound.nil)
				, 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals);
				}
	
	/// <summary>
	/// Binds the current element to z133195, the variable read by the test in z136679.
	/// </summary>
	public Flowable m36680(Sexp exp, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, (Flowable)exp)); 
		return cframe;
	}
	
	/// <summary>
	/// Same filter as m36682, but it runs the test from m36674 and resumes through continuation 24
	/// when the test yields more than one value.
	/// </summary>
	public Flowable z136677(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) 
			return KStream.theEmptyStream;
		Flowable result;
		result = m36674(env.adjoin(((Frame)matchresult)), globals);
		if (result == KStream.theEmptyStream)
			result = KStream.theEmptyStream;
		else if (result.isSingletonStream()) {
			if (result != Globals.FALSE)
				result = matchresult;
			else
				result = KStream.theEmptyStream;
		} else {
			result = result.flatmap(((InternalFunction)new GenericInternalFunction(this, 24, new object[] { matchresult })));
		}
		return result;
	}

	
	/// <summary>
	/// Test for the element bound to m33094, with the same shape as z136679: z135583 applied to
	/// that value and to m35584 called with no arguments.
	/// </summary>
	public Flowable m36674(Environment env, Globals globals) {
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(
				((InternalFunction)Compound.consFunc), 
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(
				
				((Compound)Compound.nil)
				, 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals);
				}
	
	/// <summary>
	/// Binds the current element to m33094 for the test in m36674.
	/// </summary>
	public Flowable z136675(Sexp exp, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable)exp)); 
		return cframe;
	}
	
	/// <summary>
	/// Same filter as m36682, using the test from z136669 and continuation 23.
	/// </summary>
	public Flowable m36672(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) 
			return KStream.theEmptyStream;
		Flowable result;
		result = z136669(env.adjoin(((Frame)matchresult)), globals);
		if (result == KStream.theEmptyStream)
			result = KStream.theEmptyStream;
		else if (result.isSingletonStream()) {
			if (result != Globals.FALSE)
				result = matchresult;
			else
				result = KStream.theEmptyStream;
		} else {
			result = result.flatmap(((InternalFunction)new GenericInternalFunction(this, 23, new object[] { matchresult })));
		}
		return result;
	}

	
	/// <summary>
	/// Test for the element bound to z133093, with the same shape as z136679 and m36674.
	/// </summary>
	public Flowable z136669(Environment env, Globals globals) {
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(
				((InternalFunction)Compound.consFunc), 
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(
				
				((Compound)Compound.nil)
				, 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals);
				}
	
	/// <summary>
	/// Binds the current element to z133093 for the test in z136669.
	/// </summary>
	public Flowable m36670(Sexp exp, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable)exp)); 
		return cframe;
	}
	
	/// <summary>
	/// Matching starts here. If WfeHelper.wfeFunctorCheckExpression returns a non-null expression
	/// for the functor z133097, its cdr, the argument list, is matched from the first argument on.
	/// A null result ends in the empty stream, meaning no match.
	/// </summary>
	public Flowable z136667(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
			return m36666(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}

	
	/// <summary>
	/// Matches the first argument with m36646, then sends each resulting frame to continuation 22
	/// together with the rest of the list. An empty argument list fails at once, so the pattern
	/// needs at least one argument.
	/// </summary>
	public Flowable m36666(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return m36646(exp.car, cframe, env, globals).flatmap(((InternalFunction)new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals })));
		return KStream.theEmptyStream;
	}

	
	/// <summary>
	/// Argument step: z136649 matches the car and z136651 filters the result before continuation 21
	/// takes the rest. Running out of arguments here gives the empty stream.
	/// </summary>
	public Flowable m36644(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return z136651(z136649(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals })));
		return KStream.theEmptyStream;
	}

	
	/// <summary>
	/// Argument step: m36654 matches the car, m36656 filters it, and continuation 20 receives the
	/// remaining list.
	/// </summary>
	public Flowable z136647(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return m36656(m36654(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals })));
		return KStream.theEmptyStream;
	}

	
	/// <summary>
	/// Argument step: z136659 matches the car, z136661 filters it, and continuation 19 receives the
	/// remaining list.
	/// </summary>
	public Flowable m36652(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return z136661(z136659(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals })));
		return KStream.theEmptyStream;
	}

	
	/// <summary>
	/// Last argument step: it succeeds only when exactly one element remains. For a remainder (a),
	/// the cdr is nil, so a is bound to m33196 and tested. A remainder of (a b), or an empty one,
	/// gives the empty stream, so extra arguments make the whole match fail.
	/// </summary>
	public Flowable z136657(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil)
			return z136665(z136663(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}

	
	/// <summary>
	/// Same filter as m36682, using the test from m36662 and continuation 18. It guards the final
	/// argument bound by z136663.
	/// </summary>
	public Flowable z136665(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) 
			return KStream.theEmptyStream;
		Flowable result;
		result = m36662(env.adjoin(((Frame)matchresult)), globals);
		if (result == KStream.theEmptyStream)
			result = KStream.theEmptyStream;
		else if (result.isSingletonStream()) {
			if (result != Globals.FALSE)
				result = matchresult;
			else
				result = KStream.theEmptyStream;
		} else {
			result = result.flatmap(((InternalFunction)new GenericInternalFunction(this, 18, new object[] { matchresult })));
		}
		return result;
	}

	
	/// <summary>
	/// Test for the final argument. It has the same expression as z136683: z135583 applied to the
	/// value of m33196 and to z135589's result over the computed z1121 item and constant m392.
	/// </summary>
	public Flowable m36662(Environment env, Globals globals) {
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(
				((InternalFunction)Compound.consFunc), 
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135589).apply(
				env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35620).apply(
				((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z1121).cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil)), 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Sexp)Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m392).cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals)
				.cross(
				((InternalFunction)Compound.consFunc), 
				((Flowable)Compound.nil))), 
				((Flowable)null), globals);
				}
	
	/// <summary>
	/// Binds the final argument to m33196 and returns the frame for z136665 to filter.
	/// </summary>
	public Flowable z136663(Sexp exp, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, (Flowable)exp)); 
		return cframe;
	}
	
	/// <summary>
	/// Same filter as m36682, using the test from m36658 and continuation 17. m36652 calls it on
	/// the frame produced by z136659.
	/// </summary>
	public Flowable z136661(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) 
			return KStream.theEmptyStream;
		Flowable result;
		result = m36658(env.adjoin(((Frame)matchresult)), globals);
		if (result == KStream.theEmptyStream)
			result = KStream.theEmptyStream;
		else if (result.isSingletonStream()) {
			if (result != Globals.FALSE)
				result = matchresult;
			else
				result = KStream.theEmptyStream;
		} else {
			result = result.flatmap(((InternalFunction)new GenericInternalFunction(this, 17, new object[] { matchresult })));
		}
		return result;
	}
}
}
