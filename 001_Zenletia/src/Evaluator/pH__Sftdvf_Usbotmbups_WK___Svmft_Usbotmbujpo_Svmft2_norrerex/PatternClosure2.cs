/*
 * Matches one argument against a nested pattern and returns a stream of binding frames: the empty
 * stream means no match, and a frame returned directly stands for a single result. The argument
 * must be a Seq form. Its arguments are split so that S1 holds a prefix and the next element is a
 * Case form. That Case form's arguments are split again, with Val1 holding the prefix and the next
 * element a SeqTransition form. Segment variables (S1, Blank, Val1, RestVal, Dim) are SegmentAtom
 * objects that are bound once and then widened in place with setEnd as a scan advances, so a frame
 * that already holds one sees its new end. When a position yields results, they are either
 * interleaved with a numbered GenericPromise or flatmapped through a numbered
 * GenericInternalFunction, each given the position, the segment start or the tail, and the frame
 * it needs to continue.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	public partial class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only an argument list of exactly one element; zero, two or more arguments give
		/// the empty stream. Matching starts from the empty frame PairFrame.nil, so no binding from
		/// an earlier match carries into this one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return ProcessFunctorBody(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when exp is a form headed by Seq. On a non-null result from
		/// wfeFunctorCheckExpression, exp is cast to Compound and its cdr, the Seq arguments, is
		/// matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				TranslatorSymbols.Seq)) != null)
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The list is passed twice: the second copy fixes where the S1 segment starts, and the
		/// first is the position that advances.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveArgumentMatches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries splits of the list into a prefix bound to S1 and a remainder whose head must
		/// satisfy MatchFirstTerm, shortest prefix first. For (a b c) the tries are S1=() with rest
		/// (a b c), then S1=(a) with (b c), then S1=(a b) with (c). At the first split that gives
		/// results the method returns, and longer splits are left to promise 45.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgumentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Held from before the S1 binding, so promise 45 receives the frame without this
			// call's S1 segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_prime = null;
			// Start and end are the same cell, so S1 begins as the empty segment.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom eSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) eSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty result is interleaved with promise 45, which is handed the current
				// position, the segment start and orig_cframe.
				if ((f_prime = FlatMapFirstMatch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return f_prime.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 45, new System.Object[]{exp, iseg, orig_cframe, env, globals}));
				else
					exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				// Moves the end of the segment object already bound in cframe, so S1 grows by one
				// element without adding a binding. This runs only after a failed split.
				eSeg.setEnd(exp);
			}
			// exp is nil here, so FlatMapFirstMatch returns the empty stream; an empty argument
			// list or one with no successful split gives no frames.
			return FlatMapFirstMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head must match a Case form through MatchFirstTerm, and every frame it yields is fed
		/// to internal function 44 together with the tail, env and globals. An empty list has no
		/// head and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFirstTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same start-and-position pairing as MatchArgumentList, here for the Blank segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedily consumes elements while each one matches MatchSegmentCandidate, binding Blank
		/// to the consumed prefix, then matches what is left with MatchFollowingTerms. A single
		/// resulting frame is adopted and the loop goes on without branching; several frames end
		/// the loop, and each is sent to internal function 43 with the position after the consumed
		/// element. For (p q r), where p and q each match once and r fails, Blank becomes (p q) and
		/// MatchFollowingTerms gets (r).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_prime = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom fSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Blank is bound before any candidate is tried, so frames produced by candidates
			// already hold it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Blank, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) fSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((f_prime = MatchSegmentCandidate(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Advanced before the branch, so both function 43 and the next iteration start
					// at the element after the one just matched.
					exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
					// Adopting the single frame keeps any bindings the candidate made, so later
					// elements are matched with them.
					if (f_prime.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) f_prime.getHead();
					else
						return f_prime.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new System.Object[]{exp, iseg, env, globals}));
				}
				else
					return MatchFollowingTerms(exp, cframe, env, globals);
				// Widened only after an element matched on the singleton path; a failing element
				// is never part of Blank.
				fSeg.setEnd(exp);
			}
			// Reached only when every element matched singly; exp is then nil and
			// MatchFollowingTerms gives the empty stream.
			return MatchFollowingTerms(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each element scanned for Blank is tried through MatchAlternatives2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCandidate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAlternatives2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs at least one element: the head must be a Case form accepted by MatchNestedFunctor,
		/// and each resulting frame goes to internal function 42 with the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFollowingTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchNestedFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds S2 through BindRemainingSegment2 to everything from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainingSegment2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the segment from exp to nil, which is empty when exp is nil, and returns the
		/// extended frame as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only a Case form and matches its arguments with BindFirstElement2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				TranslatorSymbols.Case)) != null)
				return BindFirstElement2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Val2 to the first argument and hands the rest to MatchRemainingElements. A Case
		/// form with no arguments gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Val2, exp.car));
				// The cast assumes the arguments form a proper list.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return MatchRemainingElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the list into RestVal and a final element bound to Code2. BindSingleElement
		/// accepts only a one-element list, so the only split that succeeds leaves exactly the last
		/// element. For (x y z) the tries are RestVal=() with (x y z), RestVal=(x) with (y z), then
		/// RestVal=(x y) with (z), which binds Code2 to z. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_prime = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom eSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RestVal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) eSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// On success the frames are interleaved with promise 41, which gets the position,
				// the segment start and the frame from before RestVal was bound.
				if ((f_prime = BindSingleElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return f_prime.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 41, new System.Object[]{exp, iseg, orig_cframe, env, globals}));
				else
					exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				eSeg.setEnd(exp);
			}
			// exp is nil after the loop, so this returns the empty stream.
			return BindSingleElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a list of exactly one element, and returns the frame itself as the one
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code2, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries MatchLeadingTerm first and interleaves its result with promise 40, which receives
		/// the original element and frame. No binding is added here, so orig_cframe is the same
		/// frame as cframe. When MatchLeadingTerm fails, its empty stream is still interleaved with
		/// the promise instead of being returned directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_prime = null;
			f_prime = MatchLeadingTerm(exp, cframe, env, globals);
			return f_prime.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new System.Object[]{exp, orig_cframe, env, globals}));
		}
		/// <summary>
		/// Matches a BlankLine form, whose arguments go to SelectSegmentMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorPattern(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				TranslatorSymbols.BlankLine)) != null)
				return SelectSegmentMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dim works as a repeated variable. If an earlier match already bound it, the arguments
		/// must equal that segment; otherwise Dim is bound now. A null from getValue is taken to
		/// mean unbound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
				return MatchBoundSegment2(exp, cframe, env, globals);
			else
				return MatchSegmentBindings(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Dim to the whole argument list. CompleteMatch succeeds only on nil, so every try
		/// inside the loop fails and Dim widens to the end. For (a b), Dim becomes (a b) and the
		/// final call returns the frame. For an empty list, Dim is the empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_prime = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom eSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Dim, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) eSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((f_prime = CompleteMatch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return f_prime.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 39, new System.Object[]{exp, iseg, orig_cframe, env, globals}));
				else
					exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				eSeg.setEnd(exp);
			}
			return CompleteMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the arguments element by element with equalp against the segment bound earlier
		/// to Dim, then requires the arguments to end exactly there. With Dim bound to (a b): (a b)
		/// returns the frame unchanged; (a c) fails on c, (a) fails when the arguments run out, and
		/// (a b c) fails in FinishSegmentMatch because c is left over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternCompound = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternPos = null;
			// Only the first value of the binding is examined. Anything other than a SegmentAtom
			// throws instead of failing the match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp patternValue = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			if (patternValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sPattern = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) patternValue;
				patternCompound = sPattern.getEnd();
				patternPos = sPattern.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// The loop stops on reference equality with the segment end, so the end must be
			// reachable from the start by following cdr.
			while (patternPos != patternCompound)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (!exp.car.equalp(patternPos.car))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				patternPos = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) patternPos.cdr;
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			return FinishSegmentMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when no arguments remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when no elements remain after the split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a SameLine form that has no arguments; any argument makes FinishTermMatch fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				TranslatorSymbols.SameLine)) != null)
				return FinishTermMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame only for an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a Case form and splits its arguments through MatchTermSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				TranslatorSymbols.Case)) != null)
				return MatchTermSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTermSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same shortest-prefix-first split as InterleaveArgumentMatches, binding Val1 to
		/// the prefix and requiring the next element to be a SeqTransition form through
		/// MatchTermChain. Later splits go to promise 38 with the frame from before Val1 was bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_prime = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom eSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Val1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) eSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((f_prime = MatchTermChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return f_prime.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 38, new System.Object[]{exp, iseg, orig_cframe, env, globals}));
				else
					exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				eSeg.setEnd(exp);
			}
			// exp is nil here, so MatchTermChain returns the empty stream.
			return MatchTermChain(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head is matched by MatchTermFunctor, and each frame it yields goes to internal
		/// function 37 with the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchTermFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTermSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EmbeddedComments to the segment from exp to nil and returns that one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.EmbeddedComments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only a SeqTransition form and passes its arguments to ExpandSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				TranslatorSymbols.SeqTransition)) != null)
				return ExpandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
