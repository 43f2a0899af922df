/*
 * Rewrites a method declaration that carries a synchronized marker into translation forms stored
 * in an interpreter environment. Each of the three rule methods sets NewMods, queues a warning
 * naming NewName through StatementsControl, and wraps the current ResultantBody in a SeqMarker and
 * SynchronizedMarker segment. The rules differ in the lock target they build: a call on
 * GetTypeName, a call on TypeofName, or ThisKeyword through Arrow. SolveClause and SolveBody each
 * try one pattern routine on a head value with an empty frame, adjoin the first resulting frame to
 * the environment and build a result from its bindings, else try a second routine, else return
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Unlike the other two rules, this one builds NewMods from M1 and M2 instead of reading
		/// NewMods, so M1 and M2 must already be bound in env.
		/// </summary>
		public  Flowable EvaluateAppendRule(Environment env, Globals globals)
		{
			// NewMods becomes a Segment of M1 appended to a fresh SharedMarker node followed by
			// M2. For example, M1 = (a) and M2 = (b) give Segment applied to (a, SharedMarker(),
			// b). forceAllSolutions runs on the result instead of returning it, so the assignment
			// happens here.
			env.setVariable(TranslationSymbols.NewMods, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.M1).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.SharedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.M2).cross(Compound.appendFunc, Compound.nil))), null, globals)).forceAllSolutions();
			// The warning is not printed here. A PrintWarning form holding
			// LogSynchMethNotSupported and NewName is passed to the AddPreStats entry of
			// StatementsControl.
			MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, Compound.nil), env.lookupVariable(TranslationSymbols.StatementsControl)).apply(env.lookupVariable(TranslationSymbols.PrintWarning).apply(env.lookupVariable(TranslationSymbols.LogSynchMethNotSupported).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// ResultantBody is read inside its own new value, so the old body ends up nested one
			// level deeper, followed by an EmbeddedCommentsMarker with two empty Segments. The
			// lock target is a CallMarker on GetTypeName, with the IdMarker of CurrentClassName as
			// its parameter.
			return env.setVariable(TranslationSymbols.ResultantBody, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SeqMarker).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(env.lookupVariable(TranslationSymbols.CallMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(((Sexp)SharedAtoms.GetTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Differs from EvaluateAppendRule in two places: NewMods comes from SegmentMinus, and the
		/// call target uses TypeofName instead of GetTypeName.
		/// </summary>
		public  Flowable EvaluateAlternateRule(Environment env, Globals globals)
		{
			// SegmentMinus receives the current NewMods and a one-element Segment that holds an
			// empty SynchronizedMarker, and its result replaces NewMods.
			env.setVariable(TranslationSymbols.NewMods, env.lookupVariable(TranslationSymbols.SegmentMinus).apply(env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, Compound.nil), env.lookupVariable(TranslationSymbols.StatementsControl)).apply(env.lookupVariable(TranslationSymbols.PrintWarning).apply(env.lookupVariable(TranslationSymbols.LogSynchMethNotSupported).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The body is built with the same shape as in EvaluateAppendRule, with only the called
			// name changed to TypeofName.
			return env.setVariable(TranslationSymbols.ResultantBody, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SeqMarker).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(env.lookupVariable(TranslationSymbols.CallMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(((Sexp)SharedAtoms.TypeofName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		/// <summary>
		/// NewMods and the warning are handled exactly as in EvaluateAlternateRule. Only the lock
		/// target differs.
		/// </summary>
		public  Flowable EvaluateSplitRule(Environment env, Globals globals)
		{
			env.setVariable(TranslationSymbols.NewMods, env.lookupVariable(TranslationSymbols.SegmentMinus).apply(env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStats, Compound.nil), env.lookupVariable(TranslationSymbols.StatementsControl)).apply(env.lookupVariable(TranslationSymbols.PrintWarning).apply(env.lookupVariable(TranslationSymbols.LogSynchMethNotSupported).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The lock target here is Arrow applied to an empty ThisKeyword node, with no
			// CallMarker or class name, so CurrentClassName is not read.
			return env.setVariable(TranslationSymbols.ResultantBody, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SeqMarker).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.ThisKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Only the head of NewMods is matched. Later elements are not examined here.
		/// </summary>
		public  Flowable SolveClause(Environment env, Globals globals)
		{
			Sexp a = env.lookupVariable(TranslationSymbols.NewMods).getHead();
			Flowable b = null;
			Frame cframe = PairFrame.nil;
			// CheckWfeThenEvaluate is tried first, so when both routines would match, its branch
			// wins.
			if ((KStream.theEmptyStream != (b = CheckWfeThenEvaluate(a, cframe, env, globals))))
			{
				// Only the first frame of the stream is used. Any other solutions in b are
				// ignored.
				env = env.adjoin(((Frame)b.getHead()));
				// On the first match the clause yields an empty Segment and does not solve the
				// body.
				return env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else if ((KStream.theEmptyStream != (b = ReturnFrameUnchanged2(a, PairFrame.nil, env, globals))))
			{
				env = env.adjoin(((Frame)b.getHead()));
				// The environment with the adjoined frame is passed on, so SolveBody sees the
				// bindings made by ReturnFrameUnchanged2. Its result is wrapped as the single
				// element of a Segment.
				return env.lookupVariable(TranslationSymbols.Segment).apply(SolveBody(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		public  Flowable SolveBody(Environment env, Globals globals)
		{
			// Body is wrapped in an Arrow form, and the head of that result is what gets matched.
			Sexp a = env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable b = null;
			Frame cframe = PairFrame.nil;
			// When EvaluateFunctorArgs matches, StoreResultList reads S1, S2 and AfterHead from
			// the frame adjoined here.
			if ((KStream.theEmptyStream != (b = EvaluateFunctorArgs(a, cframe, env, globals))))
			{
				env = env.adjoin(((Frame)b.getHead()));
				return StoreResultList(env, globals);
			}
			else if ((KStream.theEmptyStream != (b = BindExpression(a, PairFrame.nil, env, globals))))
			{
				// BindExpression puts the whole matched expression into BoundExpression, so this
				// branch returns that expression unchanged.
				env = env.adjoin(((Frame)b.getHead()));
				return env.lookupVariable(TranslationSymbols.BoundExpression);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// The frame passed in is extended, not replaced. SolveBody passes an empty frame, so the
		/// result holds only this one binding. env and globals are not used.
		/// </summary>
		public  Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.BoundExpression, expr));
			return cframe;
		}
		
		/// <summary>
		/// SolveBody calls this after adjoining the frame from EvaluateFunctorArgs.
		/// </summary>
		public  Flowable StoreResultList(Environment env, Globals globals)
		{
			// AfterConstructorHeader is set as a side effect to a one-element Segment holding
			// AfterHead. The value returned below does not depend on it.
			env.setVariable(TranslationSymbols.AfterConstructorHeader, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.AfterHead).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// The result is a SeqMarker whose elements are S1 followed by S2, joined with
			// appendFunc. For example, S1 = (x) and S2 = (y) give SeqMarker applied to (x, y).
			return env.lookupVariable(TranslationSymbols.SeqMarker).apply(env.lookupVariable(TranslationSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.S2).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
	}
}
