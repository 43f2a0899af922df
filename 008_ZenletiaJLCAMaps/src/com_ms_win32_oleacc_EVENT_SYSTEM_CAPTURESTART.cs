/*
 * Checks a call's arguments against one functor pattern and, when they fit, runs three calls in
 * sequence through functions bound in the environment. apply places the arguments under a pattern
 * variable. MatchArguments retrieves them and asks MatchFunctor to check the functor.
 * BindArguments then binds exactly two arguments into a fresh frame. The frame is adjoined to the
 * environment before ApplyRule runs, so ApplyRule can use the first argument by name.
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
//-----com_ms_win32_oleacc_EVENT_SYSTEM_CAPTURESTART---------
public class com_ms_win32_oleacc_EVENT_SYSTEM_CAPTURESTART : ClosureAtom {
	public com_ms_win32_oleacc_EVENT_SYSTEM_CAPTURESTART(Environment env) : base(env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment matchEnv;
				// The arguments are handed to mmpat with the variable z118155; MatchArguments then
				// looks that same variable up in the environment mmpat returns.
				matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return MatchArguments(matchEnv, globals);
	}

	public Flowable MatchArguments(Environment env, Globals globals) {
		Sexp expr;
		Flowable solution;
		Frame frame;
					expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
					// The frame starts empty, so the only bindings ApplyRule gains are the two
					// that BindArguments adds.
					frame = PairFrame.nil;
					if ((solution = MatchFunctor(expr, frame, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin((Frame) solution.getHead());
						return ApplyRule(env, globals);
					} else if ((solution = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
						// This is the fallback path: no functor match, so ApplyRule is not run and
						// Compound.nil is returned.
						env = env.adjoin((Frame) solution.getHead());
						return Compound.nil;
					} else
						return Globals.FALSE;
	}

	public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}

	/// <summary>
	/// The order matters: the first two results are forced with forceAllSolutions and thrown away
	/// before the third call produces the return value.
	/// </summary>
	public Flowable ApplyRule(Environment env, Globals globals) {
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// Passes the first argument, bound to m18172 by BindArguments, to the function bound to
		// m21538.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// The result of m18164, called with no arguments, goes through z118163. It is then paired
		// in a list with the constant xxxxx.z122769 as the argument to m18162.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122769).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A null from wfeFunctorCheckExpression against m18176 means no match; otherwise the cdr
		// of the returned compound is the argument list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			return BindArguments(((Compound) exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// For example, a functor with arguments a and b binds a under m18172 and b under z118173;
		// any other count fails.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		} else
			return KStream.theEmptyStream;
	}
}
}
