/*
 * Rewrites a single argument form by matching it against one of four fixed shapes, chosen by the
 * closure id given at construction, then building a replacement form from the variables the match
 * bound. Matching works on a frame of bindings. Segment variables are SegmentAtom ranges over an
 * argument list that grow one cell at a time, and each matcher returns a stream of frames, where
 * the empty stream means failure. Alternatives are chained lazily: a successful split is
 * interleaved with a GenericPromise, and per-frame continuations are chained by flatmap over a
 * GenericInternalFunction, both routed back to call with an integer label and a state array. apply
 * runs the match and then rewrites with the first frame, or, when passed CallXOperator, flatmaps
 * the rewrite over every frame; with no match it returns the empty stream, returns exp itself when
 * it is a SymbolAtom, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	
	using Global = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	
	/// <summary>
	/// Holds four matcher and builder pairs in one ClosureAtom. Closure id 3 uses the
	/// MatchSingleTerm family with RunMatchProgram, id 2 the MatchSingleton family with
	/// ExecuteSingletonMatch, id 1 the MatchSingletonTop and MatchTop family with ExecuteTopMatch,
	/// and id 0 MatchSingleVariable with LookupSingleVariable. Every matcher takes the remaining
	/// list and the frame built so far. Each returns a frame, the shared empty stream, or a
	/// combined stream of frames, so callers test for failure by reference against
	/// KStream.theEmptyStream.
	/// </summary>
	public class PatternMatchClosure : ClosureAtom
	{
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Environment env, Global globals)
		{
			// Entry for closure id 3. Matching starts from an empty frame and accepts only a
			// one-element argument list. For args ((Seq ...)) the single form goes on to
			// MatchTermFunctor, while () or ((Seq ...) x) give the empty stream, which apply reads
			// as no match.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTermFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// A non-null result counts as a Seq form, and its cdr, the Seq arguments, is the list
			// the segment matcher walks. Null means the term does not have that shape, so the
			// match fails here.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq);
			if (next_exp != null)
				return MatchSegmentTail(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Passing the same cell as both exp and iseg makes S1 start as an empty segment at the
			// first Seq argument.
			return MatchSegmentBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// original_cframe is the frame before S1 is bound. The resume promise carries it so
			// that each longer extent of S1 gets a fresh binding instead of one stacked on top of
			// this attempt.
			Frame original_cframe = cframe;
			Flowable result = null;
			// new_seg is bound into cframe and then changed in place by setEnd, so the bound S1
			// always spans from iseg up to the cell being tried. Trace for Seq arguments (a b
			// (Case ...)): S1 is empty and a is tried as the Case form and fails; the end moves to
			// (b ...) and b fails; the end moves to ((Case ...)), so S1 is (a b) when the Case
			// form matches.
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchEachTerm(exp, cframe, env, globals);
				// The first extent that yields frames stops the loop. Those frames are interleaved
				// with a promise, label 28, that resumes MatchSegmentBody one cell further on, so
				// later split points come from the promise rather than being computed here.
				// Returning at this point also stops any further setEnd on new_seg, so the
				// returned frames keep this extent.
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 28, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					// No frames at this extent, so S1 grows by one element and the next cell is
					// tried.
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			// Here exp is nil, and MatchEachTerm on nil gives the empty stream. So S1 can never
			// absorb the whole list: a Case form must follow it.
			return MatchEachTerm(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchEachTerm(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The element at exp must be a Case form. Each frame from that match is passed by
			// flatmap to label 27, which matches the Blank run starting after that element.
			if (exp != Compound.nil)
			{
				Flowable result = MatchVariableTerm(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 27, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchRestOfTerms(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Starts the Blank segment empty at the current position. iseg stays fixed as its
			// start even when MatchRestSegment is re-entered through label 26.
			return MatchRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			Flowable result = null;
			// Blank is matched greedily with no backtracking: it takes every consecutive BlankLine
			// form, and no shorter extent is offered as an alternative. As with S1, new_seg is
			// held by the frame and extended in place by setEnd.
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, new_seg));
			while (exp != Compound.nil)
			{
				// Each element must be a BlankLine form whose arguments agree with Dim; see
				// MatchPredicateArgs.
				result = MatchHeadTerm(exp.car, cframe, env, globals);
				// The first element that is not such a form closes the run and must be the Default
				// form. Example: remaining ((BlankLine) (BlankLine) (Default ...) ...) binds Blank
				// to two elements and hands ((Default ...) ...) to MatchEachHead.
				if (result == KStream.theEmptyStream)
					return MatchEachHead(exp, cframe, env, globals);
				// exp is advanced before the branch below so that the label 26 continuation
				// resumes after the element just consumed.
				exp = exp.cdr;
				// A single frame is adopted directly and the loop goes on. That frame was built
				// from cframe, so it still holds new_seg, whose end setEnd then moves. With
				// several frames, flatmap re-enters MatchRestSegment for each one through label 26
				// with the same iseg, so each frame gets its own Blank segment from iseg to the
				// new position.
				if (result.isSingletonStream())
					cframe = (Frame) result.getHead();
				else
					return result.flatmap(new GenericInternalFunction(this, 26, new Object[]{exp, iseg, env, globals}));
				new_seg.setEnd(exp);
			}
			
			// If the list ends inside the run, no Default form is left, and MatchEachHead on nil
			// yields the empty stream.
			return MatchEachHead(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchHeadTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			return MatchPredicateTerm(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchEachHead(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The element here must be a Default form. Every frame from it continues through label
			// 25 to the Blank2 run over the elements after it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchLiteralTerm(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 25, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Starts Blank2 empty at the element after the Default form.
			return MatchNestedSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Uses the same greedy loop as MatchRestSegment, for Blank2 and Dim2, but the end
			// check differs. MatchNestedEnd accepts only nil, so Blank2 must reach the end of the
			// Seq arguments, and a trailing element that is not a BlankLine form makes the whole
			// match fail.
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank2, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchNestedTerm(exp.car, cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return MatchNestedEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				// Several frames: label 24 re-enters this method once per frame, with exp already
				// past the consumed element and the same iseg.
				if (result.isSingletonStream())
					cframe = (Frame) result.getHead();
				else
					return result.flatmap(new GenericInternalFunction(this, 24, new Object[]{exp, iseg, env, globals}));
				new_seg.setEnd(exp);
			}
			
			return MatchNestedEnd(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			return MatchNestedFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Accepts only an exhausted list and returns the frame itself as the result.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Each Blank2 element must be a BlankLine form; its arguments go to MatchNestedArgs.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine);
			if (next_exp != null)
				return MatchNestedArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The first BlankLine form in the run binds Dim2 to its arguments, and each later one
			// must repeat them exactly. Example: (BlankLine a b) binds Dim2 to (a b); after that,
			// (BlankLine a b) matches and (BlankLine a) fails.
			if (cframe.getValue(TranslatorSymbols.Dim2) != null)
				return BindNestedSegment(exp, cframe, env, globals);
			return MatchNestedSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Binds Dim2 by walking the argument list. MatchEmptyTail succeeds only on nil, so the
			// one successful extent is the whole list. For arguments (p q), the tries at (p q) and
			// at (q) fail, then exp is nil and the final call returns the frame with Dim2 = (p q).
			// With no arguments the loop is skipped and Dim2 is empty.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim2, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchEmptyTail(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 23, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchEmptyTail(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindNestedSegment(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Compares the current arguments with the stored Dim2 segment one cell at a time, from
			// its start cell up to its end cell, using equalp on each element.
			Compound seg_end = null;
			Compound seg_start = null;
			Sexp bound_value = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
			// A Dim2 value that is not a SegmentAtom throws, because the loop needs the start and
			// end cells that only a segment binding has.
			if (bound_value is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom) bound_value;
				seg_end = segment.getEnd();
				seg_start = segment.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; seg_start != seg_end; seg_start = seg_start.cdr, exp = exp.cdr)
			{
				// Too few arguments, or an unequal element, fails here. Too many is caught
				// afterwards by MatchNestedFinish, which needs exp to be nil. Example: with Dim2 =
				// (a b), the arguments (a b c) pass the loop but leave (c), so the match fails.
				if (exp == Compound.nil || !exp.car.equalp(seg_start.car))
					return KStream.theEmptyStream;
			}
			return MatchNestedFinish(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchNestedFinish(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Default form; its argument list goes to MatchLiteralArgs.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default);
			if (next_exp != null)
				return MatchLiteralArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The first Default argument must be a SeqTransition form, with no segment before it.
			// Frames from it continue through label 22, which checks the remaining Default
			// arguments.
			if (exp != Compound.nil)
			{
				Flowable result = MatchLiteralFunctor(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 22, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralList(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchLiteralSegment(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralSegment(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The rest of the Default form must equal the EmbeddedComments segment. On this path
			// BindVariableRest bound it earlier from the tail of the Case form, because the Case
			// element is matched before the Default element. Example: a Case tail of (c1 c2) means
			// the Default form must end in exactly c1 c2.
			Compound seg_end = null;
			Compound seg_start = null;
			Sexp bound_value = cframe.getBinding(TranslatorSymbols.EmbeddedComments).firstValue();
			if (bound_value is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom) bound_value;
				seg_end = segment.getEnd();
				seg_start = segment.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Walks the stored segment and the Default arguments side by side; a missing or
			// unequal element fails, and MatchLiteralEnd then rejects leftover arguments.
			for (; seg_start != seg_end; seg_start = seg_start.cdr, exp = exp.cdr)
			{
				if (exp == Compound.nil || !exp.car.equalp(seg_start.car))
					return KStream.theEmptyStream;
			}
			return MatchLiteralEnd(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// SeqTransition form inside Default; all of its arguments are bound as Code2.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition);
			if (next_exp != null)
				return MatchLiteralRest(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchLiteralRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Code2 is the whole remaining list, a segment from exp to nil, so this step always
			// succeeds, including on an empty list.
			return cframe.addBinding(new Binding(TranslatorSymbols.Code2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchPredicateTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Each Blank element must be a BlankLine form; its arguments are checked against Dim.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine);
			if (next_exp != null)
				return MatchPredicateArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchPredicateArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Dim works like Dim2. It is bound from the arguments of the first BlankLine form and
			// must be repeated in each later one.
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
				return BindPredicateSegment(exp, cframe, env, globals);
			return MatchPredicateSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchPredicateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Binds Dim to all the arguments, as MatchNestedSequence does for Dim2. Only the call
			// at nil succeeds, so Dim ends up covering the whole list.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchPredicateTail(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 21, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchPredicateTail(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindPredicateSegment(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Checks the arguments element by element with equalp against the stored Dim segment.
			// A shorter or differing list fails here, and MatchPredicateFinish rejects a longer
			// one.
			Compound seg_end = null;
			Compound seg_start = null;
			Sexp bound_value = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			if (bound_value is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom) bound_value;
				seg_end = segment.getEnd();
				seg_start = segment.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; seg_start != seg_end; seg_start = seg_start.cdr, exp = exp.cdr)
			{
				if (exp == Compound.nil || !exp.car.equalp(seg_start.car))
					return KStream.theEmptyStream;
			}
			return MatchPredicateFinish(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchPredicateFinish(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchPredicateTail(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Case form; its arguments are split into Val1, one SeqTransition element, and the
			// EmbeddedComments tail.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case);
			if (next_exp != null)
				return MatchVariableArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchVariableSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Grows Val1 from empty over the Case arguments until a SeqTransition element is at
			// exp. Each success is interleaved with a label 20 promise that tries the next split
			// from original_cframe. Example: Case arguments (v (SeqTransition ...) c) give Val1 =
			// (v) and EmbeddedComments = (c).
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchVariableEach(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 20, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			// At nil there is no element left to be the SeqTransition form, so this final call
			// gives the empty stream.
			return MatchVariableEach(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableEach(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The element must be a SeqTransition form. Its frames go through label 19, which
			// binds EmbeddedComments to the Case arguments after it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchVariableFunctor(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 19, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindVariableRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindVariableSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindVariableSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// EmbeddedComments takes everything left in the Case form, from exp to nil, which may
			// be nothing.
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// SeqTransition form inside Case; its arguments are split into Code1, one GotoNext
			// element, and the S3 tail.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition);
			if (next_exp != null)
				return MatchVariableFunctorArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableFunctorArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchVariableBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableBody(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Grows Code1 until a GotoNext element is at exp. Each success interleaves with a
			// label 18 promise for later positions, so a body holding several GotoNext forms
			// yields frames for each choice.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchVariableNext(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 18, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchVariableNext(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableNext(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The element must be a GotoNext form; label 17 then binds S3 to the SeqTransition
			// arguments after it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchVariableHead(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 17, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindVariableTail(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindVariableTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindVariableTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// S3 takes the rest of the SeqTransition arguments, from exp to nil.
			return cframe.addBinding(new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableHead(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// GotoNext form. MatchVariableEnd requires its argument list to be empty, so
			// (GotoNext) matches and (GotoNext x) does not.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext);
			if (next_exp != null)
				return MatchVariableEnd(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchVariableEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable RunMatchProgram(Environment env, Global globals)
		{
			// Builds the closure id 3 replacement in the environment extended with the match
			// frame. GenLabel is defined first: GetNewLabel is applied to an empty argument list
			// and all its solutions are forced, before the output is built. That way the Goto,
			// PrintWarning and Label parts below all read the one defined value.
			Flowable nil_list = (Flowable) Compound.nil;
			Flowable no_exp = null;
			InternalFunction cons_fun = (InternalFunction) Compound.consFunc;
			InternalFunction append_fun = (InternalFunction) Compound.appendFunc;
			Sexp one_atom = (Sexp) AtomConstants.OneAtom;
			((Sexp) env.defineVariable(TranslatorSymbols.GenLabel, env.lookupVariable(TranslatorSymbols.GetNewLabel).apply((Compound) Compound.nil, no_exp, globals))).forceAllSolutions();
			// The output is UseGotosForCasesVb applied to a one-element list holding Seq(S1...,
			// Case(Val1..., SeqTransition(Code1..., Goto(GenLabel), BlankLine(OneAtom), S3...),
			// EmbeddedComments...), Blank...,
			// Default(SeqTransition(PrintWarning(LogNewCodeGenerated, IdsLabelToken, GenLabel),
			// Label(GenLabel, EmbeddedCommentsToken(Segment())), BlankLine(OneAtom), Code2...),
			// EmbeddedComments...), Blank2...). Segment variables, shown with ..., are joined
			// through appendFunc and single terms through consFunc. The matched GotoNext is
			// replaced by Goto(GenLabel).
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
				env.lookupVariable(TranslatorSymbols.Seq).apply(
					env.lookupVariable(TranslatorSymbols.S1).cross(append_fun,
						env.lookupVariable(TranslatorSymbols.Case).apply(
							env.lookupVariable(TranslatorSymbols.Val1).cross(append_fun,
								env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
									env.lookupVariable(TranslatorSymbols.Code1).cross(append_fun,
										env.lookupVariable(TranslatorSymbols.Goto).apply(
											env.lookupVariable(TranslatorSymbols.GenLabel).cross(cons_fun, nil_list), no_exp, globals)
										.cross(cons_fun,
											env.lookupVariable(TranslatorSymbols.BlankLine).apply(one_atom.cross(cons_fun, nil_list), no_exp, globals)
											.cross(cons_fun, env.lookupVariable(TranslatorSymbols.S3).cross(append_fun, nil_list)))),
									no_exp, globals)
								.cross(cons_fun, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(append_fun, nil_list))),
							no_exp, globals)
						.cross(cons_fun,
							env.lookupVariable(TranslatorSymbols.Blank).cross(append_fun,
								env.lookupVariable(TranslatorSymbols.Default).apply(
									env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
										env.lookupVariable(TranslatorSymbols.PrintWarning).apply(
											env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(cons_fun,
												env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(cons_fun,
													env.lookupVariable(TranslatorSymbols.GenLabel).cross(cons_fun, nil_list))),
											no_exp, globals)
										.cross(cons_fun,
											env.lookupVariable(TranslatorSymbols.Label).apply(
												env.lookupVariable(TranslatorSymbols.GenLabel).cross(cons_fun,
													env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(
														env.lookupVariable(TranslatorSymbols.Segment).apply((Compound) Compound.nil, no_exp, globals).cross(cons_fun, nil_list),
														no_exp, globals)
													.cross(cons_fun, nil_list)),
												no_exp, globals)
											.cross(cons_fun,
												env.lookupVariable(TranslatorSymbols.BlankLine).apply(one_atom.cross(cons_fun, nil_list), no_exp, globals)
												.cross(cons_fun, env.lookupVariable(TranslatorSymbols.Code2).cross(append_fun, nil_list)))),
										no_exp, globals)
									.cross(cons_fun, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(append_fun, nil_list)),
									no_exp, globals)
								.cross(cons_fun, env.lookupVariable(TranslatorSymbols.Blank2).cross(append_fun, nil_list))))),
					no_exp, globals)
				.cross(cons_fun, nil_list),
				no_exp, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonList(Compound exp, Environment env, Global globals)
		{
			// Entry for closure id 2, again requiring a single-element argument list and starting
			// from an empty frame.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingletonTerm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Seq form; its arguments go to the S1, Case and Blank matcher.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq);
			if (next_exp != null)
				return MatchSingletonBody(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonBody(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchSingletonSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// S1 grows from empty until a Case form is at exp, with label 15 resuming at the next
			// split. After the loop exp is nil, and MatchSingletonEach gives the empty stream.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchSingletonEach(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 15, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchSingletonEach(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonEach(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Case element; each frame continues through label 14 to the Blank run after it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchSingletonHead(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonRestEntry(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return SingletonSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable SingletonSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// A greedy Blank run over BlankLine forms, as in MatchRestSegment, but nothing may
			// follow it. MatchSingletonEnd accepts only nil, so any other trailing element makes
			// the match fail. When there are several frames, each re-enters through label 13.
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchSingletonItem(exp.car, cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return MatchSingletonEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
					cframe = (Frame) result.getHead();
				else
					return result.flatmap(new GenericInternalFunction(this, 13, new Object[]{exp, iseg, env, globals}));
				new_seg.setEnd(exp);
			}
			
			return MatchSingletonEnd(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonItem(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			return MatchSingletonFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Each Blank element must be a BlankLine form; its arguments are checked against Dim.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine);
			if (next_exp != null)
				return MatchSingletonArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The first BlankLine form binds Dim to all its arguments through
			// BindSingletonSegment, and later ones must equal it, checked by MatchSingletonPrefix.
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
				return MatchSingletonPrefix(exp, cframe, env, globals);
			return BindSingletonSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindSingletonSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Walks to the end of the arguments. MatchSingletonStop succeeds only at nil, so Dim
			// covers the whole list.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchSingletonStop(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 12, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchSingletonStop(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonPrefix(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Compares element by element with equalp against the stored Dim segment;
			// MatchSingletonTerminal then rejects extra arguments.
			Compound seg_end = null;
			Compound seg_start = null;
			Sexp bound_value = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			if (bound_value is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom) bound_value;
				seg_end = segment.getEnd();
				seg_start = segment.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; seg_start != seg_end; seg_start = seg_start.cdr, exp = exp.cdr)
			{
				if (exp == Compound.nil || !exp.car.equalp(seg_start.car))
					return KStream.theEmptyStream;
			}
			return MatchSingletonTerminal(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonTerminal(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonStop(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHead(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Case form: Val1, then a SeqTransition element, then the EmbeddedComments tail.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case);
			if (next_exp != null)
				return MatchSingletonHeadArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchSingletonHeadSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Val1 grows until a SeqTransition form is at exp; label 11 resumes at later splits
			// from original_cframe.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchSingletonHeadEach(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 11, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchSingletonHeadEach(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadEach(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// SeqTransition element; label 10 binds EmbeddedComments to the Case arguments after
			// it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchSingletonHeadFunctor(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindSingletonHeadSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindSingletonHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// SeqTransition form: Code1, then a GotoNext element, then the S3 tail.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition);
			if (next_exp != null)
				return MatchSingletonHeadArgsEnd(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadArgsEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchSingletonHeadSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Code1 grows until a GotoNext form is at exp; label 9 resumes at later positions.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchSingletonHeadTerm(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 9, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchSingletonHeadTerm(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadTerm(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// GotoNext element; label 8 binds S3 to whatever follows it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchSingletonHeadLiteral(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 8, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindSingletonHeadTail(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindSingletonHeadRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindSingletonHeadRest(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadLiteral(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// GotoNext must have no arguments, which MatchSingletonHeadEnd checks.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext);
			if (next_exp != null)
				return MatchSingletonHeadEnd(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonHeadEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable ExecuteSingletonMatch(Environment env, Global globals)
		{
			// Builds the closure id 2 replacement: UseGotosForCasesVb applied to the one-element
			// list Seq(S1..., Case(Val1..., SeqTransition(Code1..., S3...), EmbeddedComments...),
			// Blank...). The matched GotoNext form is left out and no label is generated, so Code1
			// and S3 are joined directly.
			Flowable nil_list = (Flowable) Compound.nil;
			Flowable no_exp = null;
			InternalFunction cons_fun = (InternalFunction) Compound.consFunc;
			InternalFunction append_fun = (InternalFunction) Compound.appendFunc;
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
				env.lookupVariable(TranslatorSymbols.Seq).apply(
					env.lookupVariable(TranslatorSymbols.S1).cross(append_fun,
						env.lookupVariable(TranslatorSymbols.Case).apply(
							env.lookupVariable(TranslatorSymbols.Val1).cross(append_fun,
								env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
									env.lookupVariable(TranslatorSymbols.Code1).cross(append_fun, env.lookupVariable(TranslatorSymbols.S3).cross(append_fun, nil_list)),
									no_exp, globals)
								.cross(cons_fun, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(append_fun, nil_list))),
							no_exp, globals)
						.cross(cons_fun, env.lookupVariable(TranslatorSymbols.Blank).cross(append_fun, nil_list))),
					no_exp, globals)
				.cross(cons_fun, nil_list),
				no_exp, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonTopLevel(Compound exp, Environment env, Global globals)
		{
			// Entry for closure id 1, with the same single-element check and empty starting frame.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingletonTopTerm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonTopTerm(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Seq form; its arguments go to the S1, Default and Blank matcher.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq);
			if (next_exp != null)
				return MatchSingletonTopBody(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingletonTopBody(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchTopSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// S1 grows until a Default form is at exp; label 6 resumes at later splits.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchTopEach(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 6, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchTopEach(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopEach(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Default element; label 5 continues with the Blank run after it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchTopLiteral(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchTopSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// A greedy Blank run that must end the list, enforced by MatchTopEnd; when there are
			// several frames, each re-enters through label 4.
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchTopItem(exp.car, cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return MatchTopEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
					cframe = (Frame) result.getHead();
				else
					return result.flatmap(new GenericInternalFunction(this, 4, new Object[]{exp, iseg, env, globals}));
				new_seg.setEnd(exp);
			}
			
			return MatchTopEnd(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopItem(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			return MatchTopFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopFunctor(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Each Blank element must be a BlankLine form; its arguments are checked against Dim.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine);
			if (next_exp != null)
				return MatchTopArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The first BlankLine form binds Dim to its arguments, and later ones must repeat them
			// exactly.
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
				return MatchTopPrefix(exp, cframe, env, globals);
			return BindTopSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindTopSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Only the call at nil succeeds in MatchTopStop, so Dim covers all the arguments.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchTopStop(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 3, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchTopStop(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopPrefix(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// Compares element by element with equalp against the stored Dim segment;
			// MatchTopTerminal rejects leftover arguments.
			Compound seg_end = null;
			Compound seg_start = null;
			Sexp bound_value = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			if (bound_value is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom) bound_value;
				seg_end = segment.getEnd();
				seg_start = segment.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; seg_start != seg_end; seg_start = seg_start.cdr, exp = exp.cdr)
			{
				if (exp == Compound.nil || !exp.car.equalp(seg_start.car))
					return KStream.theEmptyStream;
			}
			return MatchTopTerminal(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopTerminal(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopStop(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopLiteral(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// Default form: the first argument must be SeqTransition, and the rest becomes
			// EmbeddedComments.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default);
			if (next_exp != null)
				return MatchTopLiteralArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopLiteralArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// The SeqTransition form must be the first Default argument, unlike the Case form in
			// the other rules, which allows a Val1 segment before it. Label 2 binds
			// EmbeddedComments to what follows.
			if (exp != Compound.nil)
			{
				Flowable result = MatchTopVariable(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindTopSegmentRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindTopSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindTopSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopVariable(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// SeqTransition form: Code1, then a GotoNext element, then the S3 tail.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition);
			if (next_exp != null)
				return MatchTopVariableArgs(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopVariableArgs(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return MatchTopVariableSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopVariableSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			// Code1 grows until a GotoNext form is at exp; label 1 resumes at later positions.
			Frame original_cframe = cframe;
			Flowable result = null;
			SegmentAtom new_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code1, new_seg));
			while (exp != Compound.nil)
			{
				result = MatchTopVariableEach(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, original_cframe, env, globals}));
				else
				{
					exp = exp.cdr;
					new_seg.setEnd(exp);
				}
			}
			
			return MatchTopVariableEach(exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopVariableEach(Compound exp, Frame cframe, Environment env, Global globals)
		{
			// GotoNext element; label 0 binds S3 to the arguments after it.
			if (exp != Compound.nil)
			{
				Flowable result = MatchTopVariableHead(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindTopVariableRest(Compound exp, Frame cframe, Environment env, Global globals)
		{
			return BindTopVariableTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable BindTopVariableTail(Compound exp, Compound iseg, Frame cframe, Environment env, Global globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopVariableHead(Sexp exp, Frame cframe, Environment env, Global globals)
		{
			// GotoNext must have no arguments, which MatchTopVariableEnd checks.
			Compound next_exp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext);
			if (next_exp != null)
				return MatchTopVariableEnd(next_exp.cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchTopVariableEnd(Compound exp, Frame cframe, Environment env, Global globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable ExecuteTopMatch(Environment env, Global globals)
		{
			// Builds the closure id 1 replacement: UseGotosForCasesVb applied to the one-element
			// list Seq(S1..., Default(SeqTransition(Code1..., S3...), EmbeddedComments...),
			// Blank...). As in rule 2, the GotoNext form is dropped.
			Flowable nil_list = (Flowable) Compound.nil;
			Flowable no_exp = null;
			InternalFunction cons_fun = (InternalFunction) Compound.consFunc;
			InternalFunction append_fun = (InternalFunction) Compound.appendFunc;
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
				env.lookupVariable(TranslatorSymbols.Seq).apply(
					env.lookupVariable(TranslatorSymbols.S1).cross(append_fun,
						env.lookupVariable(TranslatorSymbols.Default).apply(
							env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
								env.lookupVariable(TranslatorSymbols.Code1).cross(append_fun, env.lookupVariable(TranslatorSymbols.S3).cross(append_fun, nil_list)),
								no_exp, globals)
							.cross(cons_fun, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(append_fun, nil_list)),
							no_exp, globals)
						.cross(cons_fun, env.lookupVariable(TranslatorSymbols.Blank).cross(append_fun, nil_list))),
					no_exp, globals)
				.cross(cons_fun, nil_list),
				no_exp, globals);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable MatchSingleVariable(Compound exp, Environment env, Global globals)
		{
			// Closure id 0 matches any single argument and binds SymbolX to it. For args (x), the
			// frame holds SymbolX = x and LookupSingleVariable returns x.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.SymbolX, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public Flowable LookupSingleVariable(Environment env, Global globals)
		{
			return env.lookupVariable(TranslatorSymbols.SymbolX);
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			// Dispatches the continuations created above. Promise labels 1, 3, 6, 9, 11, 12, 15,
			// 18, 20, 21, 23 and 28 carry {exp, iseg, original_cframe, env, globals} and resume a
			// segment loop at exp.cdr. Flatmap labels with state {rest, env, globals} take the
			// next frame from arg. Labels 4, 13, 24 and 26 carry {exp, iseg, env, globals} and
			// re-enter a greedy run. Labels 7, 16 and 29 carry {globals}. A label with no case
			// returns null.
			Flowable result = null;
			switch (label)
			{
				case 0: 
					result = BindTopVariableRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 1: 
					result = MatchTopVariableSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 2: 
					result = BindTopSegmentRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 3: 
					result = BindTopSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 4: 
					result = MatchTopSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Global) state[3]);
					break;
				
				case 5: 
					result = MatchTopRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 6: 
					result = MatchTopSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 7: 
					// Labels 7, 16 and 29 come from the CallXOperator path in apply. The frame is
					// taken as the head of arg and adjoined to the closure's own env, passed
					// through the static InternalFunction.addjoinresult field, and the matching
					// replacement builder runs in that environment.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExecuteTopMatch(InternalFunction.addjoinresult, (Global) state[0]);
					break;
				
				case 8: 
					result = BindSingletonHeadTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 9: 
					result = MatchSingletonHeadSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 10: 
					result = MatchSingletonHeadRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 11: 
					result = MatchSingletonHeadSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 12: 
					result = BindSingletonSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 13: 
					result = SingletonSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Global) state[3]);
					break;
				
				case 14: 
					result = MatchSingletonRestEntry((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 15: 
					result = MatchSingletonSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 16: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExecuteSingletonMatch(InternalFunction.addjoinresult, (Global) state[0]);
					break;
				
				case 17: 
					result = BindVariableTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 18: 
					result = MatchVariableBody(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 19: 
					result = BindVariableRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 20: 
					result = MatchVariableSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 21: 
					result = MatchPredicateSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 22: 
					result = MatchLiteralList((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 23: 
					result = MatchNestedSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 24: 
					result = MatchNestedSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Global) state[3]);
					break;
				
				case 25: 
					result = MatchNestedRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 26: 
					result = MatchRestSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Global) state[3]);
					break;
				
				case 27: 
					result = MatchRestOfTerms((Compound) state[0], (Frame) arg, (Environment) state[1], (Global) state[2]);
					break;
				
				case 28: 
					result = MatchSegmentBody(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Global) state[4]);
					break;
				
				case 29: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunMatchProgram(InternalFunction.addjoinresult, (Global) state[0]);
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Selects which matcher and builder apply uses: 3, 2, 1 or 0. Any other value matches
		/// nothing.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// cid fixes the rule for this closure's lifetime. env goes to ClosureAtom and is the
		/// environment that each match frame is later adjoined to.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Global globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>returned type: Flowable
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Global globals)
		{
			// Runs the match for the selected rule on args, then builds the replacement. exp
			// selects the mode: CallXOperator flatmaps the builder over every frame and gives all
			// rewrites as a stream; any other exp rewrites with the first frame only.
			Flowable returnedValue = null;
			Flowable next_exp = null;
			switch (closureid)
			{
				case 3: 
					next_exp = MatchSingleTerm(args, env, globals);
					// Without CallXOperator only the head frame is used, even when the stream
					// holds further splits of S1, Val1 or Code1.
					if (next_exp != KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator)
							returnedValue = RunMatchProgram(env.adjoin((Frame) next_exp.getHead()), globals);
						else
							returnedValue = next_exp.flatmap(new GenericInternalFunction(this, 29, new Object[] { globals }));
					
					break;
				
				case 2: 
					next_exp = MatchSingletonList(args, env, globals);
					if (next_exp != KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator)
							returnedValue = ExecuteSingletonMatch(env.adjoin((Frame) next_exp.getHead()), globals);
						else
							returnedValue = next_exp.flatmap(new GenericInternalFunction(this, 16, new Object[] { globals }));
					
					break;
				
				case 1: 
					next_exp = MatchSingletonTopLevel(args, env, globals);
					if (next_exp != KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator)
							returnedValue = ExecuteTopMatch(env.adjoin((Frame) next_exp.getHead()), globals);
						else
							returnedValue = next_exp.flatmap(new GenericInternalFunction(this, 7, new Object[] { globals }));
					
					break;
				
				case 0: 
					// Rule 0 has no CallXOperator branch; when matched, it returns the looked-up
					// SymbolX value in either mode.
					next_exp = MatchSingleVariable(args, env, globals);
					if (next_exp != KStream.theEmptyStream)
						returnedValue = LookupSingleVariable(env.adjoin((Frame) next_exp.getHead()), globals);
					
					break;
				
			}
			
			// No match. In CallXOperator mode the caller gets the empty stream, a SymbolAtom exp
			// is returned as it is, and otherwise UnknownErrorException carries exp's text, or
			// "Out of the language" when exp is null. An unknown closureid leaves next_exp null,
			// which skips this block and returns null.
			if (next_exp == KStream.theEmptyStream)
				if (exp == TranslatorSymbols.CallXOperator)
					returnedValue = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					returnedValue = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			return returnedValue;
		}
	}
}
