/*
 * Three closures each bind their argument list to the pattern variable xxxx.m12756 through
 * MUtils.mmpat, then pattern-match its head to choose a rewrite. Every call runs in the same
 * order: apply builds the environment and Dispatch tries a match. On success, Dispatch adjoins the
 * resulting binding frame and calls Rewrite; if that match fails, MatchAny supplies a fallback
 * that returns Compound.nil, and Globals.FALSE is returned only when both fail. Rewrite first runs
 * a call through the function bound at xxxx.z112761 for its effects, discarding its solutions,
 * then returns the result of nested calls to functions looked up in the same environment. The
 * first two classes require a functor check plus a fixed argument count, while the third accepts
 * whatever it is given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
// ReSharper disable InconsistentNaming

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Matches a term whose functor is xxxx.z112789 and which has exactly one argument; that
	/// argument is bound to xxxx.m12774 before rewriting.
	/// </summary>
	public class com_ms_win32_MCI_ANIM_WINDOW_PARMS_MCI_ANIM_WINDOW_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_WINDOW_PARMS_MCI_ANIM_WINDOW_PARMS(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds the whole args list to xxxx.m12756 against the captured this.env;
			// Dispatch reads it back from the returned environment, so both places must use the
			// same variable.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Dispatch(env,globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			// Only the head of the bound value is handed to the matchers.
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			// The match starts from the empty frame and MatchArguments adds bindings to it.
			Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is signalled by returning the exact theEmptyStream object, compared by
			// reference, so a matcher must return that instance to fail; any other returned value
			// counts as success.
			if ((Object)(s = MatchFunctor(x,f,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first element of the match result is taken as the binding frame and layered
				// over env so Rewrite can look up the matched variables.
				env = env.adjoin((Frame)s.getHead());
				return Rewrite(env,globals);
			}
			else
			if ((Object)(s = MatchAny(x,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The fallback adjoins its frame too but evaluates nothing, answering
				// Compound.nil.
				env = env.adjoin((Frame)s.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given unchanged, so this fallback succeeds whenever
		/// PairFrame.nil is not theEmptyStream.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Calls the function bound at xxxx.z112761 with the value of xxxx.z115039 as its
			// single argument and forces every solution for its effects; the result is dropped
			// before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115039).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Evaluated inside out: z112765 is called with no arguments and its result goes to
			// m12764; that result and the constant xxxxx.m15040 go to z112763; that result and the
			// zero-argument call of z112793 go to m12792; the final value becomes the single
			// argument of z112791.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15040).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression sends the match to failure; otherwise
			// the checked expression is cast to Compound and its cdr, the argument list, is
			// matched.
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: the list must be non-empty with an empty tail. For (a)
			// the element a is bound; for () or (a b) the empty stream is returned.
			if ((Object)exp != Compound.nil && (Object)(exp.cdr) == Compound.nil)
			{
				cframe = (cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same dispatch shape, but the functor is xxxx.z112777 and exactly two arguments are required;
	/// the first is bound to xxxx.z112773 and the second to xxxx.m12774.
	/// </summary>
	public class com_ms_win32_MCI_ANIM_WINDOW_PARMS_nCmdShow : ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_WINDOW_PARMS_nCmdShow(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Dispatch(env,globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(s = MatchFunctor(x,f,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return Rewrite(env,globals);
			}
			else
			if ((Object)(s = MatchAny(x,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115039).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The first matched argument, read back through xxxx.z112773, is passed to z112779;
			// that result and the constant xxxxx.m15088 become the two arguments of z112763, whose
			// result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15088).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (a b), a is bound to z112773 and b to m12774; lists of one or three elements
			// fail with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = (cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				// Advancing exp after each binding keeps car on the next argument; the last
				// advance leaves exp at the end of the list.
				exp = exp.cdr;
				cframe = (cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Has no functor or argument check: MatchPattern returns the frame unchanged, so the rewrite
	/// branch is taken with no bindings unless PairFrame.nil is theEmptyStream itself.
	/// </summary>
	public class com_ms_win32_MCI_BREAK_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_BREAK_PARMS(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Dispatch(env,globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchPattern is tried first with the empty frame, which makes the MatchAny fallback
			// below reachable only in that same case.
			if ((Object)(s = MatchPattern(x,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return Rewrite(env,globals);
			}
			else
			if ((Object)(s = MatchAny(x,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Same effect-only call as in the other classes, here with the value of xxxx.z115097
			// as its argument.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115097).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Repeats the inner z112763(m12764(z112765()), constant) shape of the first class's
			// rewrite, here with xxxxx.m15098, and returns it directly; it reads nothing bound by
			// the match.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15098).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
