/*
 * Acts as a closure that dispatches on the shape of its first argument through three ordered
 * clauses, returning the body of the first clause that matches or Globals.FALSE. MUtils.mmpat
 * binds the argument list under z158819, and only its head is examined. Clause one's matcher works
 * on a stream of frames: m66918 matches the first argument, and flatmap passes each resulting
 * frame to a GenericInternalFunction. With label 0, that function's call continues matching the
 * remaining arguments in m66916. The other matchers are direct checks that return one frame or
 * KStream.theEmptyStream.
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
public class java_util_ResourceBundle_setParent : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public java_util_ResourceBundle_setParent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
{
}
/// <summary>
/// Called with the raw argument list; the environment extended by mmpat is passed to z166915.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env_1 = null;
	env_1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
	return z166915(env_1, globals);
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166915(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable results_1 = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


	// Clause one matches (z158839 (z158835 a b) c). Its frame binds z158831 to a, m58832 to b and
	// m58836 to c, and the body returns the value of m58874 in the extended environment. Only the
	// head of the frame stream is used.
	if ((results_1 = m66920(exp_1, cframe_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874);
	}
	// Clause two matches (z158847 c) and binds m58836 to c. It then calls the closure bound to
	// m58848 with an empty argument list, so c is bound in the frame but not passed as an
	// argument.
	if ((results_1 = m66922(exp_1, cframe_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
	}
	// Catch-all clause returning Compound.nil; FALSE is returned only if z166923 yields the empty
	// stream.
	if ((results_1 = z166923(exp_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results_1.getHead());

		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
/// <summary>
/// Matcher with no test; it returns the given frame unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166923(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return cframe;
} 
/// <summary>
/// Tests for the functor z158847 and hands the argument list to z166921; any other functor fails
/// the clause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66922(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
	{
		return z166921(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Exactly one argument is allowed, so both (z158847) and (z158847 c d) fail here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166921(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp.car));

		return cframe;
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Outer matcher of clause one: it tests for the functor z158839 and passes the argument list to
/// z166919.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66920(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
	{
		return z166919(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Needs at least one argument. The first is matched by m66918, which produces a stream of frames.
/// flatmap then runs label 0 of call on each frame, with the rest of the list, env and globals
/// captured in the state array in that order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166919(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{

		return m66918(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Continues clause one. It is called through call with a frame from m66918, and the remaining list
/// must hold exactly one element, which is bound to m58836. For (z158839 (z158835 a b) c) the rest
/// is (c), so c is bound. For (z158839 (z158835 a b)) the rest is nil and the match fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66916(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp.car));

		return cframe;
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Tests the first argument of clause one for the functor z158835 and passes its arguments to
/// z166917.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66918(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
	{
		return z166917(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166917(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	// Requires exactly two arguments, binding the first to z158831 and the second to m58832 in the
	// frame; any other count fails.
	if (exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car));
		exp = exp.cdr;

		return cframe;
	} 
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
/// <summary>
/// Resumes a suspended match step. label selects the step and state holds the values captured when
/// the GenericInternalFunction was built. Label 0 is created in z166919, and arg is the frame
/// produced by m66918.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) { 
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable results_1 = null; switch (label) { 
 case 0: 
 // The casts rely on the order of the state array built in z166919: the rest of the argument list,
 // then the environment, then globals. Any label other than 0 leaves results_1 null.
 results_1 = m66916(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break; 
 } 
 return results_1; } 
}
}
