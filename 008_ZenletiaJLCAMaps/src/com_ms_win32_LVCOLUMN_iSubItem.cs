/*
 * Handles expressions whose functor is z112777 and which have exactly two arguments. The first
 * argument goes through z112779, and the result is paired with the constant m13896 as arguments
 * for z112763. apply binds the arguments to m12756, and dispatch matches them. After a match,
 * dispatch adjoins the resulting frame so that buildResult can look up z112773. Otherwise dispatch
 * tries matchAny, and if that fails too it returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_LVCOLUMN_iSubItem : ClosureAtom
{
	public com_ms_win32_LVCOLUMN_iSubItem(Environment env) : base(env) {}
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
		// z112761 is applied to a one-element list containing m13840, and all of its solutions are
		// forced. The value is not kept.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13840).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// Given (a b), z112763 receives the result of z112779 applied to a, followed by the
		// constant m13896.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13896).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression returns null when the functor is not z112777. Otherwise the
		// cdr, which holds only the arguments, is matched.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			return matchArguments(((Compound) exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Only two arguments are allowed. For (a b), z112773 is bound to a and m12774 to b. Any
		// other length produces the empty stream.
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
