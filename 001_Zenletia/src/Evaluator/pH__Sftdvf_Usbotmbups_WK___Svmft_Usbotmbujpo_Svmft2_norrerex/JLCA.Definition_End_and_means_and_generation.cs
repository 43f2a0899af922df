/*
 * Matches list-shaped expressions against a rewrite pattern and builds the replacement term,
 * returning results as lazy streams of binding frames. Each `…Segments`/`InterleaveSequence`
 * walker binds a segment variable (`S1`, `Blank`, `S2` or `Blank2`) to a `SegmentAtom` that starts
 * at the list head, and moves its end forward as elements are consumed. `InterleaveSequence` and
 * `DisjoinSegments` stop at the first position whose remainder matches and interleave that result
 * with a deferred retry. `ConjoinSegments` and `BranchSegments` absorb elements while each
 * matches, then hand the rest to another matcher. Continuations are numbered
 * `GenericInternalFunction`/`GenericPromise` objects that call back into this closure with their
 * captured arguments.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;

	public partial class SegmentMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only the form `(GotoNext)`: `wfeFunctorCheckExpression` returns null unless the
		/// functor is `GotoNext`, and `ReturnFrameIfEnd` then rejects any arguments.
		/// </summary>
		public Flowable EvaluateQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.GotoNext))) != null)
				return ReturnFrameIfEnd(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A bare `Frame` is returned as the result stream, so success yields the frame unchanged
		/// as one solution; any leftover argument yields no solutions.
		/// </summary>
		public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as `EvaluateQuery`, but accepts only `(Default)` with no arguments.
		/// </summary>
		public Flowable EvaluateNegation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.Default))) != null)
				return FinishNegationArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only when the argument list is empty.
		/// </summary>
		public Flowable FinishNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reads the variables bound by a match from `env`, so it is meaningful only after a
		/// successful match has populated them.
		/// </summary>
		public Flowable RunProgram(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslatorSymbols.GenLabel, env.lookupVariable(TranslatorSymbols.GetNewLabel).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			// Builds `(UseGotosForCasesVb (Seq S1… (Case Val2 RestVal… (SeqTransition
			// (PrintWarning LogNewCodeGenerated IdsLabelToken GenLabel) (Label GenLabel
			// (EmbeddedCommentsToken (Segment))) (BlankLine OneAtom) Code2…) EmbeddedComments2…)
			// S2… (Case Val3… (SeqTransition Code3…) EmbeddedComments3…) Blank2… (Case Case1…
			// (Default) Case2… (SeqTransition Code1… (Goto (CaseLabel GenLabel)) S3…)
			// EmbeddedComments1…) Blank…))`. `appendFunc` splices a list-valued variable (shown
			// with …), while `consFunc` adds one element. `GenLabel` must already be defined by
			// the line above, because it is looked up three times here.
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val2).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.RestVal).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.PrintWarning).apply(env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.GenLabel).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Label).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(env.lookupVariable(TranslatorSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.BlankLine).apply(((Sexp)AtomConstants.OneAtom).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Code2).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.S2).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val3).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code3).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments3).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank2).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Case1).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Default).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Case2).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Goto).apply(env.lookupVariable(TranslatorSymbols.CaseLabel).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))))))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Entry point: matching starts from the empty frame `PairFrame.nil`.
		/// </summary>
		public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Requires exactly one argument; both an empty list and a list of two or more yield
			// the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateWrappedQuery(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single argument must be a `Seq` form, and its argument list is then matched.
		/// </summary>
		public Flowable EvaluateWrappedQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.Seq))) != null)
				return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passing `exp` twice makes the segment start (`iseg`) and the scan position begin at the
		/// same cell, so `S1` is initially empty.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) => InterleaveSequence(exp, exp, cframe, env, globals);
		
		/// <summary>
		/// Finds the shortest prefix `S1` after which `FlatMapRest` succeeds. For `(a b c)`, it
		/// tries `S1 = ()` with `a`, then `S1 = (a)` with `b`, then `S1 = (a b)` with `c`.
		/// </summary>
		public Flowable InterleaveSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept without the `S1` binding, so the deferred call identified by 30 can resume from
			// this position with a fresh binding.
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// `segment` is the same object that is bound in the frame, so the later `setEnd` calls
			// change what `S1` covers.
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, (Flowable)segment));
			// The increment advances `exp` first and then sets the segment end to it, so `S1`
			// always covers exactly the cells before `exp`.
			for (;exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = FlatMapRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 30, new object[] { exp, iseg, initialFrame, env, globals }));
			// The loop exits only when `exp` is nil, so this always yields the empty stream.
			return FlatMapRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element with `MatchFunctorExpression`, then sends each resulting
		/// frame to continuation 29 together with the remaining elements.
		/// </summary>
		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Nil means the list ran out before the required element was found, so there is no
			// solution.
			if (exp != Compound.nil)
				return MatchFunctorExpression(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 29, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// `Blank` starts as an empty segment at the head of `exp`.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals) => ConjoinSegments(exp, exp, cframe, env, globals);
		
		/// <summary>
		/// Greedily extends `Blank` over elements that each match through `MatchStar`. The first
		/// non-matching element and everything after it go to `EvaluateGoalChain`.
		/// </summary>
		public Flowable ConjoinSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, (Flowable)segment));
			// There is no advance in the header: `exp` only moves inside the body when a match
			// succeeds, and the segment end is then synced to it.
			for (;exp != Compound.nil; segment.setEnd(exp))
				if ((result = EvaluateGoal(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Advanced before the branch so that both the next iteration and continuation
					// 28 see the position just after the consumed element.
					exp = exp.cdr;
					// With exactly one solution, the frame is carried forward directly; with
					// several, each frame continues separately through continuation 28.
					if (result.isSingletonStream())
						cframe = (Frame)result.getHead();
					else
						return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 28, new object[] { exp, iseg, env, globals }));
				}
				else
					return EvaluateGoalChain(exp, cframe, env, globals);
			// Reached only when every element was absorbed, so `EvaluateGoalChain` receives nil
			// and yields the empty stream.
			return EvaluateGoalChain(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchStar(exp, cframe, env, globals);
		
		/// <summary>
		/// Matches the element at the current position with `MatchGroup`, then passes each frame to
		/// continuation 27 with the remaining elements.
		/// </summary>
		public Flowable EvaluateGoalChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchGroup(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 27, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateDisjunction(Compound exp, Frame cframe, Environment env, Globals globals) => DisjoinSegments(exp, exp, cframe, env, globals);
		
		/// <summary>
		/// Same search as `InterleaveSequence`, but binds `S2`, matches through
		/// `EvaluateAlternatives`, and defers through promise 26.
		/// </summary>
		public Flowable DisjoinSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S2, (Flowable)segment));
			// Each failed position grows `S2` by one element before the next attempt.
			for (;exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = EvaluateAlternatives(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 26, new object[] { exp, iseg, initialFrame, env, globals }));
			// `exp` is nil here, so this returns the empty stream.
			return EvaluateAlternatives(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element with `MatchSequenceEntry`, then sends each frame and the
		/// remaining elements to continuation 25.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchSequenceEntry(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 25, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateBranches(Compound exp, Frame cframe, Environment env, Globals globals) => BranchSegments(exp, exp, cframe, env, globals);
		
		/// <summary>
		/// Same greedy scheme as `ConjoinSegments`, but with `Blank2` and `MatchSexp`. The
		/// remainder goes to `MatchEnd`, and multiple solutions go to continuation 24.
		/// </summary>
		public Flowable BranchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank2, (Flowable)segment));
			// `exp` advances only after a successful `MatchSexp`; a failure leaves the position in
			// place and exits through `MatchEnd`.
			for (;exp != Compound.nil; segment.setEnd(exp))
				if ((result = MatchSexp(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
						cframe = (Frame)result.getHead();
					else
						return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 24, new object[] { exp, iseg, env, globals }));
				}
				else
					return MatchEnd(exp, cframe, env, globals);
			// Reached when every element matched, so `MatchEnd` is called with nil.
			return MatchEnd(exp, cframe, env, globals);
		}
	}
}
