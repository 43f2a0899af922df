/*
 * Rewrites an expression whose functor is z112789 and which has exactly one argument into a new
 * expression built by a chain of functions looked up in the environment. apply binds the incoming
 * arguments to m12756, and dispatch takes their head and tries matchPattern. On a match, dispatch
 * adjoins the frame to the environment and calls buildResult. Otherwise it tries matchAny, and if
 * that also fails it returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_LVCOLUMN_LVCOLUMN : ClosureAtom
{
	public com_ms_win32_LVCOLUMN_LVCOLUMN(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment envaux = null;
		// mmpat matches the whole argument list against m12756 and returns the extended
		// environment that dispatch later reads m12756 from.
		envaux = MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
		return dispatch(envaux, globals);
	}
	public Flowable dispatch(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// matchPattern returns either a frame or KStream.theEmptyStream, so comparing against the
		// empty stream is the match test, and getHead then extracts the frame.
		if ((result = matchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) result.getHead());
			return buildResult(env, globals);
		}
		else if ((result = matchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) result.getHead());
			return Compound.nil;
		}
		else
			return Globals.FALSE;
	}
	public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable buildResult(Environment env, Globals globals)
	{
		// Calls z112761 with a one-element list holding m13840 and forces every solution. The
		// value is discarded, so only the evaluation matters here.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13840).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// This is built inside out. z112765 is called with no arguments and feeds m12764, whose
		// result is paired with the constant z113841 for z112763. That result is paired with
		// z112793 (called with no arguments) for m12792, whose output becomes the single argument
		// to z112791.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113841).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
	}
	public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
			return matchArguments(((Compound) exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly one argument is accepted: (a) binds m12774 to a, while () or (a b) yields the
		// empty stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
