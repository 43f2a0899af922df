/*
 * Follows the same dispatch shape as the other maps. apply binds the arguments to m20458, and
 * applyParameters matches the head of that binding against two cases. The first match decides the
 * result, which here is a call to the closure bound to m20462.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps {
public class java_io_ObjectOutput : ClosureAtom {

	public java_io_ObjectOutput(Environment env)
		: base(env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment parameters = null;
		parameters = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
		return applyParameters(parameters, globals);
	}

#region Apply Parameters 


	public Flowable applyParameters(Environment env, Globals globals) {
		Sexp argument = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		// patternCase124836 takes any expression without binding anything, and returns the
		// starting empty frame as its success value.
		if((match = patternCase124836(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) match.getHead());
			// The constant m22156 is combined by cross with Compound.consFunc and Compound.nil
			// into the argument list for the closure, and exp is passed as null.
			return ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462)).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m22156).cross(Compound.consFunc, Compound.nil), null, globals);
		} else if((match = patternCase124837(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) match.getHead());
			return ((Flowable) Compound.nil);
		}
		// Fallback for when no case returns a frame other than KStream.theEmptyStream.
		return Globals.FALSE;
	}



	public Flowable patternCase124837(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}


	public Flowable patternCase124836(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}

#endregion

}
}
