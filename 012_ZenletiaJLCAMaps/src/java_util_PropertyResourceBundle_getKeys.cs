/*
 * Acts as a closure that dispatches on the shape of its first argument, trying three clauses in
 * order and returning the body of the first that matches, or Globals.FALSE if none does.
 * MUtils.mmpat binds the arguments under z158819, and only the head of that binding is matched.
 * Each clause's matcher is a chain of small methods that check a functor, then an argument count,
 * and add bindings to a frame. A failed check at any step returns KStream.theEmptyStream. A
 * successful frame is adjoined to the environment before the clause body reads from it.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.Maps
{
public class java_util_PropertyResourceBundle_getKeys : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public java_util_PropertyResourceBundle_getKeys(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
{
}
/// <summary>
/// Called with the raw argument list; mmpat binds it under z158819 in the captured environment and
/// z166935 does the dispatch.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env_1 = null;
	env_1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
	return z166935(env_1, globals);
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166935(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable results_1 = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


	// Clause one matches an expression of the form (z158839 (z158835 a b)). The frame then binds
	// z158831 to a and m58832 to b, and the body returns whatever m58874 resolves to in the
	// extended environment.
	if ((results_1 = z166939(exp_1, cframe_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874);
	}
	// Clause two matches a bare (z158847) with no arguments and calls the closure bound to m58848
	// with an empty argument list.
	if ((results_1 = z166941(exp_1, cframe_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
	}
	// The last clause accepts any expression and returns Compound.nil, so FALSE is reached only if
	// m66942 returns the empty stream.
	if ((results_1 = m66942(exp_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
/// <summary>
/// Catch-all matcher: no test, and the given frame is returned unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66942(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return cframe;
} 
/// <summary>
/// Checks for the functor z158847. If it is present, the argument list (the cdr) goes to m66940;
/// otherwise the clause fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166941(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
	{
		return m66940(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Succeeds only on an empty argument list, so (z158847 x) is rejected whatever x is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66940(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return cframe;
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Outer matcher of clause one: it tests for the functor z158839 and hands that expression's
/// argument list to m66938.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166939(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
	{
		return m66938(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Requires exactly one argument, meaning a non-nil list whose cdr is nil. That single argument is
/// then matched by z166937, so (z158839) and (z158839 x y) both fail here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66938(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return z166937(exp.car, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Inner matcher: it tests the nested expression for the functor z158835 and passes its arguments
/// to m66936.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166937(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
	{
		return m66936(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66936(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	// Exactly two arguments are needed. For (z158835 a b) the list (a b) has length 2, so a is
	// bound first and b second; one or three arguments fail.
	if (exp.Length() == 2)
	{
		// Bindings are added to the frame passed down from z166935, which starts as PairFrame.nil,
		// and the updated frame becomes the match result.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car));
		exp = exp.cdr;

		return cframe;
	} 
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
}
}
