/*
 * Recognises one functor shape among its call arguments and, on a match, performs three chained
 * calls to functions taken from the environment. apply records the arguments under a pattern
 * variable. MatchArguments fetches the first element and runs MatchFunctor, whose BindArguments
 * step binds exactly two arguments into a frame. Adjoining that frame before ApplyRule is what
 * makes the first argument reachable by name inside ApplyRule.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
//-----com_ms_win32_oleacc_EVENT_SYSTEM_CONTEXTHELPEND---------
public class com_ms_win32_oleacc_EVENT_SYSTEM_CONTEXTHELPEND : ClosureAtom {
	public com_ms_win32_oleacc_EVENT_SYSTEM_CONTEXTHELPEND(Environment env) : base(env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment matchEnv;
				// mmpat takes the variable z118155, args and the closure's environment;
				// MatchArguments reads z118155 from the environment mmpat returns.
				matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return MatchArguments(matchEnv, globals);
	}

	public Flowable MatchArguments(Environment env, Globals globals) {
		Sexp expr;
		Flowable solution;
		Frame frame;
					// Only the head of the stored value is tried against the pattern.
					expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
					frame = PairFrame.nil;
					if ((solution = MatchFunctor(expr, frame, env, globals)) != KStream.theEmptyStream) {
						// ApplyRule's lookup of m18172 depends on this adjoin; without it that
						// name would not hold the matched argument.
						env = env.adjoin((Frame) solution.getHead());
						return ApplyRule(env, globals);
					} else if ((solution = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
						// On this path the functor did not match, so no rule runs and Compound.nil
						// is the result.
						env = env.adjoin((Frame) solution.getHead());
						return Compound.nil;
					} else
						return Globals.FALSE;
	}

	public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}

	public Flowable ApplyRule(Environment env, Globals globals) {
		// Runs the function bound to m18160 on the value of m22328 and forces every solution so
		// its effects complete before the next call.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// m18164 runs first with no arguments, and its result feeds z118163. m18162 then receives
		// a list of that result followed by the constant xxxxx.z122779, and its value is returned.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122779).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression is checked against m18176; a null result sends back the empty
		// stream, and otherwise the arguments follow the functor in the cdr.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			return BindArguments(((Compound) exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Two arguments are required; with three, Length() is 3 and the empty stream is returned,
		// so MatchArguments tries MatchAny instead.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
			exp = exp.cdr;
			// Returning the frame directly serves as the solution; MatchArguments takes its head
			// as the Frame.
			return cframe;
		} else
			return KStream.theEmptyStream;
	}
}
}
