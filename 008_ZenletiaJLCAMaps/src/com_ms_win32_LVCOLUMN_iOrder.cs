/*
 * Rewrites an expression whose functor is z112777 and which has exactly two arguments. The first
 * argument is passed through z112779 and paired with the constant z15587 as arguments for z112763.
 * Control runs from apply through dispatch, matchPattern and matchArguments. dispatch adjoins the
 * matched frame to the environment, so buildResult can read z112773. Input that does not match
 * goes to matchAny, and failing that yields Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_LVCOLUMN_iOrder : ClosureAtom
{
	public com_ms_win32_LVCOLUMN_iOrder(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment envaux = null;
		envaux = MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
		return dispatch(envaux, globals);
	}
	public Flowable dispatch(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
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
		// Forces all solutions of z112761 applied to the list holding m13840 before the result is
		// built. The value itself is dropped.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13840).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// For arguments (a b), this calls z112763 with a two-element list: the result of z112779
		// applied to a, followed by the constant z15587.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z15587).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// com_ms_win32_LVCOLUMN_iSubItem checks the same functor z112777, and the two classes
		// differ only in the constant that buildResult appends.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			return matchArguments(((Compound) exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The length must be exactly 2. With (a b), z112773 is bound to a, each cdr step moves on,
		// and m12774 is bound to b. Both (a) and (a b c) give the empty stream.
		if (exp.Length() == System.Convert.ToInt32(2))
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
