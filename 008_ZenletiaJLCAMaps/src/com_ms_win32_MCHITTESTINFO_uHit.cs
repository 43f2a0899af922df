/*
 * Rewrites one argument expression by pattern matching. apply binds the incoming arguments to
 * m12756 in a new environment over the closure's env. Evaluate takes the head of that binding and
 * tries MatchFunctor first. MatchFunctor checks the functor against z112777, and BindArguments
 * then binds its two operands into a frame. On a match, Evaluate adjoins the frame and calls
 * Rewrite, which reads z112773 from that frame. If the functor match fails, MatchDefault decides
 * whether the result is Compound.nil or Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
/// <summary>
/// Stateless apart from the environment handed to the base class, so one instance can serve
/// repeated calls.
/// </summary>
public class com_ms_win32_MCHITTESTINFO_uHit:ClosureAtom
{
	public com_ms_win32_MCHITTESTINFO_uHit(Environment env)	: base(env)
	{
	}
	
	/// <summary>
	/// mmpat is given the closure's own env, not a caller's environment, so the names the later
	/// steps look up resolve against this closure's scope plus the new m12756 binding.
	/// </summary>
	override public Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment newEnv=null;
		newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);

		return this.Evaluate(newEnv,globals);
	}
	public Flowable Evaluate(Environment env,Globals globals)
	{
		// getHead takes the first element of whatever mmpat bound to m12756, and that single
		// expression is what both matchers inspect.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val2=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable exp3 = null;

		// Matching starts from the empty PairFrame.nil, so the only bindings Rewrite sees besides
		// the environment are the ones BindArguments adds.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeFE=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// A successful match returns a frame rather than KStream.theEmptyStream. Its head is cast
		// back to Frame and adjoined, and adjoin's result must be reassigned because Rewrite looks
		// up z112773 in the new env.
		if ((exp3 = this.MatchFunctor(val2,cframeFE,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp3.getHead());
			return this.Rewrite(env,globals);
		}
		else if ((exp3 = this.MatchDefault(val2,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// Reached only when the functor or arity check fails. This path produces Compound.nil,
			// and FALSE comes back only when MatchDefault also yields the empty stream.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp3.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Ignores expr and env and hands back the frame it was given, so its outcome depends only on
	/// the frame the caller passes in.
	/// </summary>
	public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		return cframe ; /* default matcher */
	}

	/// <summary>
	/// Runs in two stages in a fixed order. A call to z112761 is forced to completion before the
	/// value is built, and the returned value is a call to z112763.
	/// </summary>
	public Flowable Rewrite(Environment env,Globals globals)
	{
		// The value of m14634 is crossed with consFunc onto nil to form the argument list.
		// forceAllSolutions drives every solution of this call before the return expression runs,
		// and its result is discarded.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		,null,globals).forceAllSolutions()
			;
	// The inner call passes the bound first operand z112773 to z112779. Its result is consed ahead
	// of a one-element list holding the constant z114761, and that two-element list is applied to
	// z112763.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114761.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	,null,globals)
;
	}
	/// <summary>
	/// wfeFunctorCheckExpression yields null when the expression fails the check against z112777.
	/// Otherwise the result is cast to Compound and its cdr, the operands after the functor, is
	/// passed on.
	/// </summary>
	public Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			return BindArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Accepts exactly two operands. For (F a b), the cdr (a b) has Length 2, so z112773 is bound
	/// to a and m12774 to b. For (F a) or (F a b c), it returns the empty stream, which sends
	/// Evaluate to its fallback.
	/// </summary>
	public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		if (exp.Length() == 2) { cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}
