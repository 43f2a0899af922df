/*
 * Matches s-expressions against fixed rule patterns and builds one rewrite template. Every matcher
 * returns a lazy stream of binding frames: the empty stream means no match, and a frame returned
 * on its own stands for a single result. Segment matchers bind a symbol to a SegmentAtom whose end
 * moves forward as the loop walks the list, then pass the remainder to the next matcher. Other
 * split points and alternatives are deferred into numbered GenericPromise or
 * GenericInternalFunction objects, which receive the current position and the frame from before
 * the binding. BuildAppendRule reads the bound symbols back from an Environment to assemble the
 * output expression.
 */
using System;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;

using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	
public partial class PatternClosure2 : ClosureAtom
{
	public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Passing exp as both start and current position makes the first split tried give Code1 no
		// elements.
		return ExpandSegmentsFrom(exp, exp, cframe, env, globals);
	}
	public Flowable ExpandSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// This is the frame from before Code1 is bound; it goes to the promise, so a later split
		// does not start from a frame that already holds this segment.
		Frame threadFrame = cframe;
		Flowable resultStream = null;
		// The segment spans iseg up to exp. The same object sits in cframe and is moved forward by
		// setEnd, so the binding grows with the loop instead of being rebuilt.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code1, resultSegment));
		// For (a b c) the splits tried are Code1 = (), (a), then (a b), each followed by matching
		// the rest. The loop stops at the first split that yields anything.
		for (; exp != Compound.nil; exp = exp.cdr, resultSegment.setEnd(exp))
		{
			if ((resultStream = EvaluateList(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The results found so far come first. Later split points are reached through
				// promise 36, which gets the current exp and the start iseg.
				return resultStream.interleave(new GenericPromise(this, 36, new object[] { exp, iseg, threadFrame, env, globals }));
			}
		}
		// exp is nil here, so this always gives the empty stream: a split that leaves nothing
		// after Code1 cannot match, because EvaluateList needs at least one element.
		return EvaluateList(exp, cframe, env, globals);
	}
	public Flowable EvaluateList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// The head must be a GotoNext form with no arguments. Each frame it yields is fed with
			// the rest of the list to continuation 35.
			return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Binds S3 to everything from exp to the end of the list. This never fails and returns the
		// extended frame as its single result.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
	public Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A non-null result is treated as a compound whose tail holds the form's arguments.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
		{
			return CheckEndOfArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable CheckEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The match succeeds only when the form has no arguments.
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BuildAppendRule(Environment env, Globals globals)
	{
		// Builds (UseGotosForCasesCs (Seq S1… (Case Val1… (SeqTransition Code1… (Goto (CaseLabel
		// Val2)) S3…) EmbeddedComments…) Blank… (Case Val2 RestVal… Code2) S2…)). The symbols
		// combined with appendFunc are spliced in; those combined with consFunc become single
		// elements.
		return env.lookupVariable(TranslatorSymbols.UseGotosForCasesCs).apply(
			env.lookupVariable(TranslatorSymbols.Seq).apply(
				env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc,
					env.lookupVariable(TranslatorSymbols.Case).apply(
						env.lookupVariable(TranslatorSymbols.Val1).cross(Compound.appendFunc,
							env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
								env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc,
									env.lookupVariable(TranslatorSymbols.Goto).apply(
										env.lookupVariable(TranslatorSymbols.CaseLabel).apply(
											env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc, Compound.nil), null, globals)
										.cross(Compound.consFunc, Compound.nil), null, globals)
									.cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, Compound.nil))), null, globals)
							.cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc,
						env.lookupVariable(TranslatorSymbols.Case).apply(
							env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc,
								env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc,
									env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.consFunc, Compound.nil))), null, globals)
						.cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc, Compound.nil))))), null, globals)
			.cross(Compound.consFunc, Compound.nil), null, globals);
	}
	public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
	{
		// Starts from the empty frame, so no earlier binding constrains this match.
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The list must hold exactly one element; an empty list or a list of two or more yields
		// nothing.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return MatchOperatorArguments(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The element must be a Seq form. Its arguments go on to S1 segment matching.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null)
		{
			return MatchBodyArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return ExpandBodyBindings(exp, exp, cframe, env, globals);
	}
	public Flowable ExpandBodyBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame threadFrame = cframe;
		Flowable resultStream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// S1 receives the prefix before the first element that MatchPairFunctor accepts.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S1, resultSegment));
		for (; exp != Compound.nil; exp = exp.cdr, resultSegment.setEnd(exp))
		{
			if ((resultStream = EvaluateBodyItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// This works the same way as the Code1 search: later split points are deferred to
				// promise 33 with the frame from before S1 is bound.
				return resultStream.interleave(new GenericPromise(this, 33, new object[] { exp, iseg, threadFrame, env, globals }));
			}
		}
		return EvaluateBodyItems(exp, cframe, env, globals);
	}
	public Flowable EvaluateBodyItems(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// Each frame from matching the head is passed with the remaining list to continuation
			// 32.
			return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandBodyPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return ExpandSequenceWithFrames(exp, exp, cframe, env, globals);
	}
	public Flowable ExpandSequenceWithFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable resultStream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// Blank absorbs leading elements as long as each one matches the pattern, and this method
		// offers no shorter split.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Blank, resultSegment));
		// exp advances inside the body only on a match, and setEnd then stretches Blank to cover
		// that element.
		for (; exp != Compound.nil; resultSegment.setEnd(exp))
		{
			if ((resultStream = EvaluateSexpPattern(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (resultStream.isSingletonStream())
				{
					// With one result, matching carries on in a loop using that frame, so no
					// stream is built per element.
					cframe = (Frame) resultStream.getHead();
				}
				else
				{
					// With several results, each frame resumes the scan through continuation 31
					// from the element after the match.
					return resultStream.flatmap(new GenericInternalFunction(this, 31, new object[] { exp, iseg, env, globals }));
				}
			}
			else
			{
				// The first element that does not match ends Blank, and the list from that element
				// onward must match MatchFunctorHead and its continuation.
				return EvaluateSequenceItems(exp, cframe, env, globals);
			}
		}
		// Reached only when every element matched. Here exp is nil, so the result is empty: the
		// list needs at least one element after Blank.
		return EvaluateSequenceItems(exp, cframe, env, globals);
	}
	public Flowable EvaluateSexpPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchAlternatives(exp, cframe, env, globals);
	}
	public Flowable EvaluateSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return ExpandCompoundFrames(exp, exp, cframe, env, globals);
	}
	public Flowable ExpandCompoundFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable resultStream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// Unlike Blank, Blank2 must span the whole list, because the closing check succeeds only
		// at nil.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Blank2, resultSegment));
		for (; exp != Compound.nil; resultSegment.setEnd(exp))
		{
			if ((resultStream = EvaluateCompoundItem(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (resultStream.isSingletonStream())
				{
					cframe = (Frame) resultStream.getHead();
				}
				else
				{
					return resultStream.flatmap(new GenericInternalFunction(this, 29, new object[] { exp, iseg, env, globals }));
				}
			}
			else
			{
				// This is a failure path: exp still points at the element that did not match, so
				// the check returns empty. For (x y), where only x matches, Blank2 = (x) and the
				// match fails.
				return CheckEmptyCompound(exp, cframe, env, globals);
			}
		}
		return CheckEmptyCompound(exp, cframe, env, globals);
	}
	public Flowable EvaluateCompoundItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return InterleaveSexpPromise(exp, cframe, env, globals);
	}
	public Flowable CheckEmptyCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable InterleaveSexpPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame threadFrame = cframe;
		Flowable resultStream = null;
		// MatchFunctorTail's results come first. Further alternatives for the same element come
		// from promise 28, which gets the original frame.
		resultStream = MatchFunctorTail(exp, cframe, env, globals);
		return resultStream.interleave(new GenericPromise(this, 28, new object[] { exp, threadFrame, env, globals }));
	}
	public Flowable ExpandSexpWithPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchTemplateFunctor(exp, cframe, env, globals);
	}
	public Flowable MatchTemplateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Only a BlankLine form proceeds; its arguments are matched as a Dim segment.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
		{
			return ExpandTemplateBody(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandTemplateBody(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// If an earlier match already bound Dim, the arguments go to MatchSegmentThenRest instead
		// of binding Dim again.
		if (cframe.getValue(TranslatorSymbols.Dim) != null)
		{
			return MatchSegmentThenRest(exp, cframe, env, globals);
		}
		else
		{
			return ExpandTemplateSegments(exp, exp, cframe, env, globals);
		}
	}
	public Flowable ExpandTemplateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// This is the frame from before Dim is bound, so that promise 27 can try later splits
		// without the current binding.
		Frame threadFrame = cframe;
		Flowable resultStream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Dim, resultSegment));
		for (; exp != Compound.nil; exp = exp.cdr, resultSegment.setEnd(exp))
		{
			// MatchEndOfSegment is tried at each split, starting with an empty Dim. The first
			// split that yields anything returns, and promise 27 carries the current position.
			if ((resultStream = MatchEndOfSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return resultStream.interleave(new GenericPromise(this, 27, new object[] { exp, iseg, threadFrame, env, globals }));
			}
		}
		// This tries the last split, where Dim covers the whole argument list.
		return MatchEndOfSegment(exp, cframe, env, globals);
	}
}
}
