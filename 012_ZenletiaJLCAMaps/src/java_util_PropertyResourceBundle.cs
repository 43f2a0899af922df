/*
 * Acts as a callable closure that binds its argument list under one pattern variable with
 * MUtils.mmpat and picks a result by trying clauses in order against the head of that binding.
 * Each clause has a matcher that returns a frame on success or KStream.theEmptyStream on failure.
 * On success the frame is adjoined to the environment and the clause body runs. Both matchers here
 * accept any expression without adding bindings, so the first clause decides the result unless its
 * frame is the empty stream.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System;
namespace Zenletia.JLCA.Maps
{
public class java_util_PropertyResourceBundle : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public java_util_PropertyResourceBundle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
{
}
/// <summary>
/// Runs when the closure is called: mmpat matches the whole argument list against z158819 in the
/// captured environment, and the extended environment goes to m66928.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env_1 = null;
	env_1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
	return m66928(env_1, globals);
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66928(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	// Only the head of the bound argument list is examined, so later arguments play no part in
	// choosing a clause.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable results_1 = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


	// First clause: the body applies the closure bound to z158823 to the value of
	// m50950.cross(Compound.consFunc, Compound.nil), passing null as the expression.
	if ((results_1 = z166929(exp_1, cframe_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m50950.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	// Reached only if the first matcher returns the empty stream; this clause yields Compound.nil,
	// and FALSE is returned only if it fails too.
	if ((results_1 = m66930(exp_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
/// <summary>
/// Catch-all matcher: it does no test and returns the incoming frame with no bindings added.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66930(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return cframe;
} 
/// <summary>
/// Matcher for the first clause; like m66930 it accepts any expression and adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166929(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return cframe;
} 
}
}
