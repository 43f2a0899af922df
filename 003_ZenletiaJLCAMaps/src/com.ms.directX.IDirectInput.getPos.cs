/*
 * Implements a callable closure that matches its bound argument against three shapes in order and
 * evaluates a different expression for the first shape that fits. apply binds the incoming
 * arguments into the closure environment, and m61666 then reads the head of the bound value and
 * tries z161671, z161673 and m61674 in turn. Each matcher returns either a frame of new bindings
 * or KStream.theEmptyStream to mean no match. On success the frame is adjoined to the environment
 * so the branch body can look up the matched pieces. The first shape is matched in two stages: the
 * nested first argument is matched before the remaining arguments are handed on through flatmap
 * and the labeled call method.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.JLCA.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
/// <summary>
/// The environment given to the constructor goes to the base ClosureAtom, and apply reads it back
/// as this.env, the parent scope for the argument bindings.
/// </summary>
public class com_ms_directX_IDirectInput_getPos : ClosureAtom {

	//class constructor
	public com_ms_directX_IDirectInput_getPos(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){} //constructor



	/// <summary>
	/// Function body for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Environment env = null;
		// mmpat matches args against the pattern held in m60892 and returns an environment built
		// on this.env; m61666 relies on m60892 being looked up in that result.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
		return this.m61666(env, globals);

	} //apply




	/// <summary>
	/// Function body for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable m61666(Environment env, Globals globals){
		// The head of the value bound to m60892 is the expression every matcher inspects, each one
		// testing its functor and argument count.
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
Flowable val;
// cframe is never reassigned in this method, so every match attempt below starts from
// PairFrame.nil.
Frame cframe = PairFrame.nil;
// First shape is a compound headed by z160911 whose first argument is itself headed by m60908; the
// assignment keeps the matcher's stream so its head frame can be adjoined.
if ((val = z161671(expr, cframe, env, globals)) != KStream.theEmptyStream) {
	// Adjoining the matched frame makes m60904, m60934 and z160935 visible to the lookups in the
	// body.
	env = env.adjoin((Frame)val.getHead());
// Applies m60914 to a two-element list built with cross(Compound.consFunc, ...) ending in
// Compound.nil: z160915 applied to m60916 of m60904 and the constant z137433, and z160917 applied
// to values derived from m60934, z160935 and the constant m13128.
return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z137433).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
} else {
// Second shape is a compound headed by m60920 with exactly two arguments, bound to the same names
// as the trailing pair of the first shape.
if ((val = z161673(expr, cframe, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)val.getHead());
// Calls z160921 with Globals.TRUE first, followed by the result of z160923 called with no
// arguments, the constant z137433, and values that MUtils.theexecuting derives from m60934 and
// z160935, with m60896 applied to the constants m13128, m37436 and m7352.
return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z137433).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37436.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals));
} else {
// Fallback for any expression the first two shapes reject; it adds no bindings and yields
// Compound.nil.
if ((val = m61674(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)val.getHead());
return Compound.nil;

} else {
// Reached only if m61674's result is the empty stream, in which case the closure returns
// Globals.FALSE.
return Globals.FALSE;
}

}

}


	} //m61666



	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable m61674(Sexp expr, Frame cframe, Environment env, Globals globals){
  			// Returning cframe unchanged accepts any expression without binding anything.
  			return cframe;

	} //m61674




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable z161673(Sexp exp, Frame cframe, Environment env, Globals globals){
  			// wfeFunctorCheckExpression gives null when exp is not headed by m60920, which turns
  			// into the empty stream; otherwise only the argument list after the functor goes to
  			// m61672.
  			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null) return this.m61672(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;

	} //z161673




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable m61672(Compound exp, Frame cframe, Environment env, Globals globals){
  			// Exactly two arguments are required: for a cdr of (a b) this binds m60934 = a and
  			// z160935 = b, while one argument or three arguments return the empty stream.
  			if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, (Flowable)exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, (Flowable)exp.car));
	exp = exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}

	} //m61672




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable z161671(Sexp exp, Frame cframe, Environment env, Globals globals){
  			// Same functor test, here against z160911; the arguments after the functor go to
  			// m61670, which splits off the first one.
  			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null) return this.m61670(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;

	} //z161671




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable m61670(Compound exp, Frame cframe, Environment env, Globals globals){
  			// An empty argument list cannot hold the nested first argument, so the match fails at
  			// once.
  			if (exp != Compound.nil) {
	Flowable val = z161669(exp.car, cframe, env, globals);
	// The continuation receives only the frame, so the remaining arguments, the environment and
	// the globals travel in this array, in the order call casts them: state[0], state[1],
	// state[2].
	object[] state = new object[] { exp.cdr, env, globals };
	// flatmap passes each frame from the first-argument match to call with label 0, which matches
	// the remaining arguments in that frame; for example, args of ((h x y) a b) with h = m60908
	// bind m60904 = x and z160905 = y, then m60934 = a and z160935 = b.
	return val.flatmap(new GenericInternalFunction(this, 0, state));
} else {
	return KStream.theEmptyStream;
}

	} //m61670




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable z161667(Compound exp, Frame cframe, Environment env, Globals globals){
  			// Matches the arguments left after the nested first one, with the same two-argument
  			// rule and the same names as m61672, so both shapes leave m60934 and z160935 bound for
  			// their bodies.
  			if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, (Flowable)exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, (Flowable)exp.car));
	exp = exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}

	} //z161667




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable z161669(Sexp exp, Frame cframe, Environment env, Globals globals){
  			// Checks that the outer compound's first argument is headed by m60908 before m61668
  			// reads that argument's own two arguments.
  			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null) return this.m61668(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;

	} //z161669




	/// <summary>
	/// Transitions for com__aarro_directX___IDirectInput_getPos
	/// </summary>
	public Flowable m61668(Compound exp, Frame cframe, Environment env, Globals globals){
  			// The nested compound must have exactly two arguments, bound to m60904 and z160905 in
  			// the frame that flows on to z161667.
  			if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable)exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable)exp.car));
	exp = exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}

	} //m61668



			/// <summary>
		/// Called labeled for local function com__aarro_directX___IDirectInput_getPos
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			// Dispatches continuations created in m61670, where label 0 is the only one and arg is
			// the frame produced by the first-argument match; any other label leaves the result
			// null.
			Flowable valm61666 = null;
			switch (label) {
			case 0: //call for m61666
				valm61666 = z161667((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
		}
	return valm61666;
	}




} //com_ms_directX_IDirectInput_getPos
}//namespace Zenletia.JLCA.Maps
