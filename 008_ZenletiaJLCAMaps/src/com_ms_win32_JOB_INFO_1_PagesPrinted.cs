/*
 * Defines a closure that matches its argument against a fixed functor and, on a match, rewrites it
 * using the constant z16467. apply binds args under m5224, and Evaluate takes that value's head
 * and runs MatchPattern. MatchPattern passes the argument list to BindArguments only when the
 * functor check succeeds. BindArguments produces a frame only for exactly two arguments; that
 * frame is adjoined before Transform runs. Transform first forces two applications of the z15229
 * closure and then returns z15231 applied to a two-element list. Without a match, DefaultMatch
 * decides between Compound.nil and Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_JOB_INFO_1_PagesPrinted:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment stored by the base class becomes the parent that apply extends.
		/// </summary>
		public com_ms_win32_JOB_INFO_1_PagesPrinted(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			// Evaluate relies on args being reachable under m5224 in the environment built here
			// from this.env.
			env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return Evaluate(env1, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//evaluate
			var _set1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			//new assignment
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ret1 = null;
			//new assignment
			Frame newframe = PairFrame.nil;
			// Results are compared by reference with KStream.theEmptyStream; only that exact
			// object means no match.
			if ((object)(_ret1 = MatchPattern(_set1, newframe,  env, globals)) != (object)KStream.theEmptyStream)
			{
				// The head of the returned frame stream is adjoined so that later lookups see the
				// two bound arguments.
				env = env.adjoin((Frame)(object)_ret1.getHead());
				return Transform(env, globals); // end of binds
			}
			else if ((object)(_ret1 = DefaultMatch(_set1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// This fallback runs only when MatchPattern returned the empty stream; here it
				// returns nil and does not call Transform.
				env = env.adjoin((Frame)(object)_ret1.getHead());
				return Compound.nil; // default handler
			}
			// This is the result when the default check also yields the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Passes back whatever frame it receives, so the fallback succeeds or fails purely on the
		/// frame Evaluate supplies.
		/// </summary>
		public Flowable DefaultMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// These two forced applications of z15229, first with m6436 and then with z16437, keep
			// only their effects, since the results are dropped. The return builds a list whose
			// first element is m5260 applied to the argument bound to z15255 and whose second is
			// z16467, then passes it to z15231.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			//applyApplication
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16467).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Failure is always reported as the empty stream, so Evaluate can tell the cases apart by
		/// reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The functor check returns null when the expression does not match m5258; otherwise
			// the cdr of the result is the arguments.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return BindArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two arguments give a frame, and anything else fails. For example, (x y) binds x to
			// z15255 and y to z15241, while (x) returns the empty stream.
			if (exp.Length() == 2)
			{
				// The first argument is bound before cdr moves to the second, so the order of
				// these bindings follows the argument order.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			// This empty-stream result routes Evaluate to its default branch.
			return KStream.theEmptyStream;
		}

	}
}
