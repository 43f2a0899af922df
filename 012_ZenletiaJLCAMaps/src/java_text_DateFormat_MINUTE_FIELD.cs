/*
 * Rewrites a matched argument expression whose functor is xxxx.m46364 and which has exactly two
 * arguments. apply pattern-matches the arguments into xxxx.z146341 with MUtils.mmpat, and Dispatch
 * tries the functor match first and MatchDefault second. On a functor match, the frame of bindings
 * is adjoined to the environment so that Rewrite can read the bound values. Rewrite then runs two
 * environment-bound functions for their effects and returns a fixed constant.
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
	public class java_text_DateFormat_MINUTE_FIELD : ClosureAtom
	{
		public java_text_DateFormat_MINUTE_FIELD(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// Matching uses the environment inherited from ClosureAtom and supplied by the
			// constructor; the environment it returns holds xxxx.z146341, which Dispatch reads.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
			return Dispatch(matched, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
			Flowable res = null;
			Frame cframe = ((Frame)PairFrame.nil);
			// A result other than the empty stream means the two-argument form matched; its head
			// is the frame of bindings that is adjoined below.
			if ((Flowable)((res = MatchFunctor(head, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return Rewrite(env, globals);
			}
			else if ((Flowable)((res = MatchDefault(head, (Frame)PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return (Flowable)Compound.nil;
			}
			// Reached only when neither the functor match nor the default match yields a result
			// other than the empty stream.
			return (Flowable)Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Calls the function bound to m46770 on the value bound to m46360, crossed with
			// Compound.consFunc and Compound.nil. forceAllSolutions evaluates every result, so
			// this call's effects finish before m46610 runs.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46770).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46610).apply(Compound.nil, null, globals).forceAllSolutions();
			return pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m48104;
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return BindArguments(((Compound)(Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: for (a b), m46360 gets a and z146361 gets b. One
			// or three arguments give the empty stream, and Dispatch falls back to MatchDefault.
			if (((exp).Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
