/*
 * Rewrites one argument according to its shape. apply binds the argument list to m20458, and
 * applyParameters tries three match cases on its head in a fixed order. Each case is a chain of
 * patternCase methods that returns either a frame of bindings or KStream.theEmptyStream. The first
 * case accepts z120477 wrapping an m20474 term with two arguments, the second accepts a bare
 * z120497, and the third accepts anything and yields nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps {
public class java_io_ObjectOutput_close : ClosureAtom {

	public java_io_ObjectOutput_close(Environment env)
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
		// Example: for z120477(m20474(a, b)) the chain binds m20470 to a and z120471 to b. For
		// z120477(x), where x is not headed by m20474, the chain fails and the next case is tried.
		if((match = patternCase124846(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			// Adjoining the frame first is what lets the lookup of m20470 on the next line find
			// the matched value.
			env = env.adjoin((Frame) match.getHead());
			// Builds m20526(m20490(m20488(a), m20786), m20528()), where a is the value bound to
			// m20470. Each cross with Compound.consFunc links one argument ahead of the rest of
			// the list, ending at Compound.nil.
			return ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526)).apply(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490)).apply(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488)).apply(((Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20786).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		} else if((match = patternCase124848(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) match.getHead());
			// Builds z120789(FALSE, m20790(z120791(), m20792()), m20786, z120793(), m20462(z151))
			// as a five-element argument list. The z120497 pattern binds nothing, so no part of
			// this list depends on the input.
			return ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789)).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790)).apply(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791)).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20786).cross(Compound.consFunc, ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793)).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462)).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		} else if((match = patternCase124849(argument, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) match.getHead());
			return ((Flowable) Compound.nil);
		}
		return Globals.FALSE;
	}



	/// <summary>
	/// Succeeds only when exp is headed by functor z120497. The argument list of that compound must
	/// then be empty, which patternCase124847 checks.
	/// </summary>
	public Flowable patternCase124848(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Compound comp;
		if((comp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
			return patternCase124847(comp.cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}


	public Flowable patternCase124849(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}

	public Flowable patternCase124847(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}


	/// <summary>
	/// First step of the first case's chain: exp must be headed by z120477, and its argument list
	/// goes on to patternCase124845.
	/// </summary>
	public Flowable patternCase124846(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Compound comp;
		if((comp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
			return patternCase124845(comp.cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Requires exactly one argument, checked as a non-nil list with a nil tail, and matches that
	/// argument against the m20474 functor.
	/// </summary>
	public Flowable patternCase124845(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil && exp.cdr == Compound.nil)
			return patternCase124844(exp.car, cframe, env, globals);
		return KStream.theEmptyStream;
	}

	public Flowable patternCase124844(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Compound comp;
		if((comp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
			return patternCase124843(comp.cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}

	public Flowable patternCase124843(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Exactly two arguments are required, so reading car twice cannot run past the end of the
		// list. The first argument is bound to m20470 and the second to z120471.
		if(exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}

#endregion

}
}
