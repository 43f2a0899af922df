/*
 * Turns a call into a fixed answer. apply binds the argument list to m20458 with MUtils.mmpat.
 * applyParameters then takes the head of that binding, tries two match cases in order, and returns
 * the value of z120507 when the first case matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps {
public class java_io_ObjectInputValidation : ClosureAtom {

	public java_io_ObjectInputValidation(Environment env)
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
		// patternCase124829 accepts any expression and returns the starting empty frame unchanged,
		// so this branch is taken whenever that frame is not KStream.theEmptyStream.
		if((match = patternCase124829(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			// The match frame is adjoined before the lookup so any names it binds are visible;
			// this case binds none.
			env = env.adjoin((Frame) match.getHead());
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507));
		} else if((match = patternCase124830(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) match.getHead());
			return ((Flowable) Compound.nil);
		}
		// Reached only when neither case yields a frame.
		return Globals.FALSE;
	}



	public Flowable patternCase124830(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}

#endregion

#region Match Functions 




	public Flowable patternCase124829(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}

#endregion

}
}
