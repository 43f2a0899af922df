/*
 * Turns one argument into a fixed value built from calls looked up in the environment. apply binds
 * the arguments to m12756 in a new environment over the closure's env, and Evaluate takes the head
 * of that binding. MatchRewrite returns the frame it was given, so which branch runs follows from
 * comparing PairFrame.nil with KStream.theEmptyStream. On the matching branch, Rewrite builds its
 * result without reading any operand of the input.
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
/// The only state is the environment passed to the base constructor.
/// </summary>
public class com_ms_win32_MCI_ANIM_OPEN_PARMS:ClosureAtom
{
	public com_ms_win32_MCI_ANIM_OPEN_PARMS(Environment env)	: base(env)
	{
	}
	
	/// <summary>
	/// mmpat binds the argument list to m12756 using the closure's own env, so later lookups
	/// resolve in this closure's scope.
	/// </summary>
	override public Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment newEnv=null;
		newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);

		return this.Evaluate(newEnv,globals);
	}
	public Flowable Evaluate(Environment env,Globals globals)
	{
		// The head of the m12756 binding is passed to both matchers, neither of which inspects it.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val2=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable exp3 = null;

		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeFE=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// On success, the returned frame's head is cast to Frame and adjoined before Rewrite, so
		// any bindings it carries are visible to Rewrite's lookups.
		if ((exp3 = this.MatchRewrite(val2,cframeFE,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp3.getHead());
			return this.Rewrite(env,globals);
		}
		else if ((exp3 = this.MatchDefault(val2,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// Reached only when MatchRewrite returns the empty stream. This path yields
			// Compound.nil, and FALSE is returned only if MatchDefault gives the empty stream too.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp3.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Returns its cframe argument untouched, whatever the expression.
	/// </summary>
	public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		return cframe ; /* default matcher */
	}
	/// <summary>
	/// The first call is forced to completion before the returned value is computed, so its effects
	/// come first.
	/// </summary>
	public Flowable Rewrite(Environment env,Globals globals)
	{
		// z112761 receives a one-element argument list holding the value of m14770.
		// forceAllSolutions runs every solution, and the result is dropped.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		,null,globals).forceAllSolutions()
			;
	// Innermost, z112765 is applied to an empty list with a null expression. That result, wrapped
	// as a single argument, goes to m12764, and its output is consed before a list holding the
	// constant z114771. z112763 is applied to the resulting pair.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114771.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	,null,globals)
;
	}
	/// <summary>
	/// Like MatchDefault, this returns cframe as given, so it never adds bindings.
	/// </summary>
	public Flowable MatchRewrite(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
	{
		return cframe ; /* default matcher */
	}
	}
}
