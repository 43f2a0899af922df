/*
 * Implements a closure that binds its argument list under the pattern m55802, takes the head of
 * the bound value and tries two clauses in order. The first clause whose matcher returns something
 * other than KStream.theEmptyStream wins. Its head frame is adjoined to the environment and that
 * clause's body runs. If neither clause matches, Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
public  class java_util_BitSet : ClosureAtom
{
	public java_util_BitSet(Environment env):base(env)
	{
	}
	/// <summary>
	/// Binds the incoming args into an environment built on this closure's captured env, so every
	/// lookup in m55804 can see the argument under m55802.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Environment env;
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, this.env);
		return m55804(env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m55804(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp x;
		Flowable cross;
		Frame cframe;
		// Only the first element of the bound value is inspected, and both matchers receive it as
		// expr without reading it.
		x = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
		cframe = (Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// z155805 hands back the frame it is given, so this clause succeeds whenever PairFrame.nil
		// is a different object from KStream.theEmptyStream, and in that case the second clause is
		// never reached.
		if((cross = z155805(x, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) cross.getHead());
			// Calls the function bound to m55806 with the one-element list (z155807) and returns
			// its result unchanged.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55806).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.z155807).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		else if((cross = m55808(x, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) cross.getHead());
			// Fallback body, which yields the empty compound rather than FALSE.
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	/// <summary>
	/// Matcher with no conditions: it returns the incoming frame unchanged and adds no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m55808(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
	/// <summary>
	/// Matcher with no conditions: it returns the incoming frame unchanged and adds no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z155805(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
}
}
