/*
 * Matches the argument lists of functor expressions against pattern shapes and returns a stream of
 * binding frames, one for each way the match succeeds. The functor checkers confirm an
 * expression's head symbol through WfeHelper and pass the argument list to segment matchers. Most
 * segment matchers bind a SegmentAtom for the current segment, then test what follows it with a
 * continuation, lengthening the segment by one element at a time starting from empty. On the first
 * non-empty result they interleave it with a GenericPromise holding the position reached. A failed
 * match returns KStream.theEmptyStream, which callers test for with !=, and a successful one
 * returns the frame itself as the stream.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binds Dim2 to a segment that starts at iseg and grows from empty, accepting a split only
		/// when nothing follows the segment. AcceptEmptyRemainder fails for any non-nil remainder,
		/// so each try inside the loop returns the empty stream. For exp = (a b) the tries see (a
		/// b), then (b), then nil after the loop, giving one frame with Dim2 covering (a b). An
		/// empty list gives Dim2 an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// tempEnv keeps the frame from before the Dim2 binding, and it, not cframe, is what
			// the promise receives.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempEnv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Start and end are both exp at first, so the first split tried has an empty segment;
			// this same SegmentAtom instance is bound here and then lengthened by setEnd below.
			SegmentAtom matchedSegVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim2,matchedSegVar));
			while((exp != Compound.nil))
			{
				if ((res = this.AcceptEmptyRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// On the first non-empty result, the stream is interleaved with a
					// GenericPromise tagged 45 that holds the current position, iseg and tempEnv,
					// and the loop stops here.
					return res.interleave(new GenericPromise(this, 45, exp, iseg, tempEnv, env, globals));
				}
				// Moving exp and then setting the segment's end to it keeps the segment spanning
				// exactly from iseg up to the remainder being tried.
				exp = exp.cdr;
				matchedSegVar.setEnd(exp);
			}
			// Reached with exp at nil: the last split, where the segment covers the whole list and
			// the remainder is empty.
			return this.AcceptEmptyRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires exp to hold exactly the elements of the segment already bound to Dim2, and
		/// nothing more. For a bound segment (x y), exp (x y) returns cframe. Both (x) and (x z)
		/// fail inside the loop, and (x y z) fails at MatchEndOfInput2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchId = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
			{
				// Dim2 must hold a SegmentAtom, as InterleaveSegmentMatches binds it; any other
				// value throws instead of giving a failed match.
				if (matchId is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					SegmentAtom bsegvar = (SegmentAtom) matchId;
					end = bsegvar.getEnd();
					start = bsegvar.getStart();
				}
				else
				{
					throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
			}
			// Walks the bound segment by reference from start until it reaches end, which assumes
			// end lies on start's cdr chain. An empty segment (start == end) skips the loop and
			// only needs exp to be nil.
			while((start != end))
			{
				if (exp != Compound.nil)
				{
					// Elements are compared with equalp, not by reference.
					if (!(exp.car.equalp(start.car)))
						return KStream.theEmptyStream;
				}
				else
				{
					// The input ran out before the bound segment did.
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			// Any input left over after the segment makes the match fail.
			return this.MatchEndOfInput2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame only when the list is empty, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for InterleaveSegmentMatches: a split is accepted only when the remainder
		/// is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptEmptyRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an expression that WfeHelper recognises as headed by Case, and matches the
		/// cdr of the compound the check returns with MatchFunctorArguments. Any other expression
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param1;
			if ((param1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TranslatorSymbols.Case)) != null)
			{
				return this.MatchFunctorArguments(((Compound) param1).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment starts at the head of the arguments, so exp and iseg are passed as the
			// same list.
			return this.MatchFlexibleSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Enumerates splits shortest-first: Val3 covers iseg up to exp, and MatchHeadThenRest must
		/// match the element right after it. For arguments (p q r) it tries Val3 = () with p next,
		/// then (p) with q, then (p q) with r. The final call after the loop has nothing left, so
		/// MatchHeadThenRest fails there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFlexibleSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempEnv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			SegmentAtom matchedSegVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val3,matchedSegVar));
			while((exp != Compound.nil))
			{
				if ((res = this.MatchHeadThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// Same interleaving as in InterleaveSegmentMatches, tagged 44 and given
					// tempEnv, the frame without Val3.
					return res.interleave(new GenericPromise(this, 44, exp, iseg, tempEnv, env, globals));
				}
				exp = exp.cdr;
				matchedSegVar.setEnd(exp);
			}
			return this.MatchHeadThenRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one element. The first element must pass MatchPrefixFunctor, and flatmap
		/// hands each resulting frame, together with the rest of the list, to the
		/// GenericInternalFunction tagged 43. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchPrefixFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 43, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds EmbeddedComments3 to everything from exp to the end of the list. It cannot fail,
		/// and an empty list gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments3,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a SeqTransition-headed expression and splits its arguments with
		/// MatchPrefixSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param1;
			if ((param1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TranslatorSymbols.SeqTransition)) != null)
			{
				return this.MatchPrefixArguments(((Compound) param1).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchPrefixSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Shortest-first split that binds Code3 to the prefix from iseg to exp, with
		/// MatchPrefixStep judging each remainder. MatchPrefixStep succeeds only on a remainder
		/// made entirely of argument-less GotoNext-headed elements, possibly none. For arguments (s
		/// g), where g is such an element, the empty prefix fails on s, so the first success has
		/// Code3 = (s).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempEnv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			SegmentAtom matchedSegVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code3,matchedSegVar));
			while((exp != Compound.nil))
			{
				if ((res = this.MatchPrefixStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// Tagged 42; the promise receives tempEnv, the frame before Code3 was bound.
					return res.interleave(new GenericPromise(this, 42, exp, iseg, tempEnv, env, globals));
				}
				exp = exp.cdr;
				matchedSegVar.setEnd(exp);
			}
			return this.MatchPrefixStep(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the GotoN segment at the remainder's head.
			return this.MatchSequenceStep(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Unlike the other segment loops, this one is greedy. It consumes elements for as long as
		/// MatchSequenceHead succeeds, extends the GotoN segment over them, and never goes back to
		/// try shorter spans.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			SegmentAtom matchedSegVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.GotoN,matchedSegVar));
			while((exp != Compound.nil))
			{
				if ((value = this.MatchSequenceHead(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single-result match is followed inline: its frame replaces cframe, so
					// later elements are matched against the bindings it added.
					if (value.isSingletonStream())
					{
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) value.getHead();
					}
					else
					{
						// With several results, the GenericInternalFunction tagged 41 continues
						// each frame with the list after the matched element, and the loop ends.
						return value.flatmap(new GenericInternalFunction(this, 41, exp, iseg, env, globals));
					}
				}
				else
				{
					// Here exp is still non-nil, so MatchSequenceEnd returns the empty stream: a
					// single element that fails the head check fails the whole step.
					return this.MatchSequenceEnd(exp, cframe, env, globals);
				}
				// Only reached after an inline match, so GotoN grows by exactly the element just
				// consumed.
				matchedSegVar.setEnd(exp);
			}
			// Every element matched, or the list was empty from the start.
			return this.MatchSequenceEnd(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each element of a sequence step is tested only by the GotoNext functor check.
			return this.MatchSequenceFunctor(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only a GotoNext-headed expression whose remaining arguments are empty, as
		/// MatchSequenceTail requires.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param1;
			if ((param1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TranslatorSymbols.GotoNext)) != null)
			{
				return this.MatchSequenceTail(((Compound) param1).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any argument after GotoNext makes the element fail.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a Case-headed expression like MatchFunctorExpression does, but continues with
		/// BindFirstElement, so the same head can match two different argument shapes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param1;
			if ((param1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TranslatorSymbols.Case)) != null)
			{
				return this.BindFirstElement(((Compound) param1).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument: Val2 is bound to the first one as a single value, not a
		/// segment, and the rest is split by MatchRemainingElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val2,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.MatchRemainingElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Shortest-first split that binds RestVal, with MatchElementStream requiring a
		/// SeqTransition-headed element right after the split. The last try after the loop has an
		/// empty remainder and therefore fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempEnv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			SegmentAtom matchedSegVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestVal,matchedSegVar));
			while((exp != Compound.nil))
			{
				if ((res = this.MatchElementStream(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// Tagged 40; the promise receives tempEnv, the frame without RestVal but with
					// Val2.
					return res.interleave(new GenericPromise(this, 40, exp, iseg, tempEnv, env, globals));
				}
				exp = exp.cdr;
				matchedSegVar.setEnd(exp);
			}
			return this.MatchElementStream(exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element goes through MatchSingleFunctor2, then the GenericInternalFunction
		/// tagged 39 takes each resulting frame together with the rest of the list. An empty list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchSingleFunctor2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds EmbeddedComments2 to the whole list from exp. It cannot fail, and an empty list
		/// gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSingleSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments2,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts a SeqTransition-headed expression and binds Code2 to all of its arguments
		/// through MatchSingleArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param1;
			if ((param1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TranslatorSymbols.SeqTransition)) != null)
			{
				return this.MatchSingleArguments(((Compound) param1).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSingleArgument(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Code2 spans from exp to the end of the list, so the arguments are taken whole and the
		/// match cannot fail at this point.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.Code2,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts a BlankLine-headed expression and passes its arguments to MatchCountedOrFresh.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param1;
			if ((param1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TranslatorSymbols.BlankLine)) != null)
			{
				return this.MatchCountedOrFresh(((Compound) param1).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Chooses on whether Dim already has a value in cframe. If getValue returns non-null, the
		/// arguments go to matchDimSegment; otherwise Dim is bound fresh by MatchCountedSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountedOrFresh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
			{
				return this.matchDimSegment(exp, cframe, env, globals);
			}
			else
			{
				return this.MatchCountedSegments(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same shortest-first enumeration, binding Dim and passing each remainder to
		/// callActioncsv15.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempEnv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Dim is bound to the growing segment only on the fresh path, which
			// MatchCountedOrFresh takes when Dim had no value.
			SegmentAtom matchedSegVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim,matchedSegVar));
			while((exp != Compound.nil))
			{
				if ((res = this.callActioncsv15(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// Tagged 38; the promise receives tempEnv, the frame before Dim was bound.
					return res.interleave(new GenericPromise(this, 38, exp, iseg, tempEnv, env, globals));
				}
				exp = exp.cdr;
				matchedSegVar.setEnd(exp);
			}
			// Last try, with Dim spanning the whole argument list and nothing left over.
			return this.callActioncsv15(exp, cframe, env, globals);
		}
	}
}
