/*
 * Matches an argument of the form functor plus two operands and rewrites it. apply binds the
 * call's arguments to m12756 in an environment over the closure's env. Evaluate takes the head of
 * that value and tries MatchFunctor, which checks the functor against z112777 and binds the two
 * operands via BindArguments. A match adjoins those bindings, so Rewrite can pass the first
 * operand on. When the match fails, MatchDefault chooses between Compound.nil and Globals.FALSE.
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
/// Keeps no state beyond the environment given to the base class.
/// </summary>
public class com_ms_win32_MCI_ANIM_OPEN_PARMS_dwCallback:ClosureAtom
{
	public com_ms_win32_MCI_ANIM_OPEN_PARMS_dwCallback(Environment env)	: base(env)
	{
	}
	
	/// <summary>
	/// Pattern variable m12756 is bound against the closure's env, not the caller's, and Evaluate
	/// then works only from that new environment.
	/// </summary>
	override public Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment newEnv=null;
		newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);

		return this.Evaluate(newEnv,globals);
	}
	public Flowable Evaluate(Environment env,Globals globals)
	{
		// Only the head of the m12756 binding is examined.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val2=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable exp3 = null;

		// An empty starting frame means Rewrite sees exactly the two bindings BindArguments adds,
		// plus the environment.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeFE=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The frame is adjoined before Rewrite because Rewrite reads z112773 by lookup, and
		// reassigning env is required since adjoin returns the extended environment.
		if ((exp3 = this.MatchFunctor(val2,cframeFE,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp3.getHead());
			return this.Rewrite(env,globals);
		}
		else if ((exp3 = this.MatchDefault(val2,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// Fallback for a failed functor or arity check. It returns Compound.nil, and FALSE is
			// returned only when MatchDefault also gives the empty stream.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp3.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Returns the supplied frame regardless of the expression.
	/// </summary>
	public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		return cframe ; /* default matcher */
	}

	/// <summary>
	/// Order matters here: the z112761 call is fully forced before the z112763 call that forms the
	/// result.
	/// </summary>
	public Flowable Rewrite(Environment env,Globals globals)
	{
		// m14770's value is crossed with consFunc onto nil to form a one-element argument list.
		// forceAllSolutions exhausts the call, and its result is discarded.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		,null,globals).forceAllSolutions()
			;
	// z112779 gets a one-element list holding the first operand bound to z112773. Its result heads
	// a two-element list whose second item is the constant z114781, and that list is applied to
	// z112763.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	,null,globals)
;
	}
	/// <summary>
	/// A null result from wfeFunctorCheckExpression means the functor check against z112777 failed,
	/// and the empty stream is returned. Otherwise the cdr of the checked Compound holds the
	/// operands.
	/// </summary>
	public Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			return BindArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// The arity must be exactly two. With operands (a b), z112773 is bound to a and m12774 to b,
	/// and the extended frame is returned. With (a) or (a b c), the Length test fails and the empty
	/// stream is returned.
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
