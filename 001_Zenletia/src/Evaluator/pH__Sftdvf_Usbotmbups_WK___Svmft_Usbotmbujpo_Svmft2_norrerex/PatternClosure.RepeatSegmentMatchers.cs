using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	public partial class PatternClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Matches the first element with MatchFunctorPattern and passes each frame it yields,
		/// together with the remaining elements, to the continuation; an empty list yields no
		/// frames, so at least one element is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the greedy segment with its start and end both at the head of the list, so Blank
		/// is an empty segment until an element matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily consumes leading elements that MatchExpression accepts, binding Blank to that
		/// run, then hands the rest to EvaluateItems. For a list a b c where a and b match but c
		/// does not, Blank ends up covering a and b and EvaluateItems receives the list starting at
		/// c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// The atom is bound once before the loop; after each consumed element its end is moved
			// with setEnd rather than being rebound.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Blank, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A failing element ends the segment: the rest of the list, starting at that
				// element, goes to EvaluateItems with the frame built so far.
				if ((tmp = MatchExpression(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The list is advanced before branching, so the continuation below resumes at
					// the element after the one just matched.
					exp = exp.cdr;
					
					// One result is absorbed into the loop by taking its frame; several results
					// fork the search, each resuming from the advanced position with the same
					// segment start iseg.
					if (tmp.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead();
					else
						return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new System.Object[]{exp, iseg, env, globals}));
				}
				else
					return EvaluateItems(exp, cframe, env, globals);
				// Reached only after a single-result match, so the segment end moves past exactly
				// that element.
				binding.setEnd(exp);
			}
			// Reached when every element matched; EvaluateItems then sees nil and yields nothing,
			// so this segment can never take the whole list.
			return EvaluateItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Delegates to MatchOptional, so only BlankLine functor forms can join the Blank segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptional(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one element: the head must pass MatchHead as a Case form, and each
		/// resulting frame goes with the remaining elements to the continuation; nil fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentTailFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same greedy shape as MatchSegmentFrom but binds Blank2 and, instead of passing a
		/// remainder on, accepts only when the whole list is consumed. Any element MatchTail
		/// rejects leaves a non-nil remainder, so the match fails; an empty list succeeds with
		/// Blank2 bound to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTailFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Blank2, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((tmp = MatchTail(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					if (tmp.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead();
					else
						return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new System.Object[]{exp, iseg, env, globals}));
				}
				else
					return CheckSegmentEnd(exp, cframe, env, globals);
				binding.setEnd(exp);
			}
			// The loop exits only at nil, so CheckSegmentEnd here always returns the frame.
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an exhausted list and returns the frame itself as the single result; the
		/// other end checks in this class follow the same rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a BlankLine functor form and matches its argument list against the Dim2 segment;
		/// anything else yields no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
				return MatchBoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dim2 works as a back-reference: a BlankLine form matched in a frame without Dim2 binds
		/// it to its arguments, and later ones matched in a frame that carries the binding must
		/// repeat those arguments exactly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(TranslatorSymbols.Dim2) != null)
				return MatchBoundLiterals(exp, cframe, env, globals);
			else
				return MatchBoundSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Dim2 to the argument list. Since CheckEndOfList succeeds only on nil and the loop
		/// runs only while the list is non-nil, the loop walks the end through every element and
		/// the final call returns the frame with Dim2 spanning the whole list; for arguments x y
		/// the segment runs from x y to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame scframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Dim2, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((tmp = CheckEndOfList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new System.Object[]{exp, iseg, scframe, env, globals}));
				}
				exp = exp.cdr;
				binding.setEnd(exp);
			}
			return CheckEndOfList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares the argument list element by element, using equalp, with the segment already
		/// bound to Dim2, and succeeds only if the lengths agree too. With Dim2 holding p q: p q
		/// yields the frame, p r fails at the second element, p alone runs out inside the loop, and
		/// p q r fails at CheckLiteralsEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundLiterals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound it = null;
			// Only the first value of the Dim2 binding is consulted.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
			
			// A Dim2 value that is not a segment atom raises an exception instead of producing an
			// empty stream.
			if (binding is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) binding;
				segEnd = segment.getEnd();
				it = segment.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// The walk stops when the iterator reaches the recorded end, compared by reference, so
			// only the elements between the start and that tail are compared.
			while (it != segEnd)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (!exp.car.equalp(it.car))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				it = it.cdr;
				exp = exp.cdr;
			}
			return CheckLiteralsEnd(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a Case functor form and continues with its argument list; other expressions
		/// yield no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
				return MatchHeadBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Val2 to the first argument of the Case form and searches the remaining arguments;
		/// a Case form with no arguments fails. For arguments v, x, y, Val2 is v and
		/// MatchRepeatFrom receives x y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Val2, exp.car));
				
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return MatchRepeatFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the list into a RestVal prefix and a remainder that EvaluateRepeat must match,
		/// shortest prefix first. For a b c it first tries the whole list with RestVal empty; on
		/// failure RestVal covers a and b c is tried, and so on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame as it was before RestVal was bound is kept for the deferred alternatives.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame scframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RestVal, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// At the first split that matches, its frames are returned interleaved with a
				// promise holding the current position, segment start and saved frame, so longer
				// prefixes are explored lazily alongside these results.
				if ((tmp = EvaluateRepeat(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new System.Object[]{exp, iseg, scframe, env, globals}));
				}
				// No match at this split: one element moves from the remainder into the prefix.
				exp = exp.cdr;
				binding.setEnd(exp);
			}
			// Here the prefix covers the whole list and EvaluateRepeat on nil yields nothing, so a
			// match needs at least one element after RestVal.
			return EvaluateRepeat(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The remainder's first element must pass MatchRepeatHead as a SeqTransition form; its
		/// frames go with the rest of the list to the continuation, and an empty remainder fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchRepeatHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRepeatSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EmbeddedComments2 to a segment from exp to the end of the list and returns the
		/// extended frame as the single result; it has no failing path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.EmbeddedComments2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a SeqTransition functor form and splits its argument list in
		/// MatchRepeatTailFrom; anything else yields no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				return MatchRepeatBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatTailFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same shortest-prefix search as MatchRepeatFrom, binding Code2 to the prefix and
		/// requiring the remainder to be a run of argument-less GotoNext forms. For arguments s1,
		/// s2 and such a form g, the splits at s1 and s2 fail because those are not GotoNext forms,
		/// Code2 grows to s1 s2, and the split at g matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatTailFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame scframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code2, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((tmp = MatchRepeatItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Longer splits are deferred into the promise together with the frame saved
					// before Code2 was bound.
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[]{exp, iseg, scframe, env, globals}));
				}
				exp = exp.cdr;
				binding.setEnd(exp);
			}
			// The empty remainder always matches, since MatchRepeatSegmentFrom on nil skips its
			// loop and CheckRepeatEnd accepts nil, so Code2 may cover every argument.
			return MatchRepeatItem(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily binds GotoN to the leading run of elements MatchRepeatElement accepts, then
		/// requires nothing to be left. The first element that is not an argument-less GotoNext
		/// form ends the run and stays in the list, so CheckRepeatEnd rejects that split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.GotoN, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((tmp = MatchRepeatElement(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					// As in MatchSegmentFrom, one result stays in the loop and several resume in
					// the continuation from the next element with the same iseg.
					if (tmp.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead();
					else
						return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[]{exp, iseg, env, globals}));
				}
				else
					return CheckRepeatEnd(exp, cframe, env, globals);
				binding.setEnd(exp);
			}
			// The loop exits only at nil, so this always returns the frame.
			return CheckRepeatEnd(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatGuard(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRepeatEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a GotoNext functor form only when CheckRepeatEndList finds it has no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
				return CheckRepeatEndList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRepeatEndList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a BlankLine functor form and passes its argument list on; other expressions
		/// yield no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
				return MatchOptionalBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The choice rests only on whether Dim already has a value in the frame: bound goes to
			// MatchBoundSegment3, unbound to MatchSegmentAlternatives.
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
				return MatchBoundSegment3(exp, cframe, env, globals);
			else
				return MatchSegmentAlternatives(exp, exp, cframe, env, globals);
		}
	}
}
