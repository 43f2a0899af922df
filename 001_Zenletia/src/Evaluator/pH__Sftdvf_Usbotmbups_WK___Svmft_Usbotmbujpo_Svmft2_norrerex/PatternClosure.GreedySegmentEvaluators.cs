/*
 * Matches parts of a list pattern against S-expression lists. Each method returns a Flowable of
 * Frames: KStream.theEmptyStream means failure, and a returned Frame stands for one success.
 * Segment variables are SegmentAtom bindings whose end is moved forward as the list is walked.
 * Greedy loops keep absorbing elements while the element matcher succeeds. Interleaved loops try
 * the shortest segment first and merge any result with a deferred GenericPromise. Numbered
 * GenericInternalFunction or GenericPromise objects carry the current position and environment so
 * matching resumes in another member of PatternClosure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	public partial class PatternClosure:ClosureAtom
	{
		/// <summary>
		/// Greedy segment bound to Blank. Each leading element is absorbed while
		/// MatchOptionalPattern accepts it, and the rest goes to EvaluateTail. It never backtracks:
		/// once an element matches, a shorter segment is not tried.
		/// </summary>
		public   Flowable EvaluateSegments(    Compound exp, Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			Flowable tmp0 = null;
			// The segment starts empty (start and end are both exp). It is bound before the loop,
			// so element matchers already see the growing segment through cframe.
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.Blank,(Flowable)result_binder)));
			// The loop has no step of its own: exp is advanced inside the body, and setEnd then
			// moves the segment end to the new position.
			for (; !Object.Equals(exp, Compound.nil); result_binder.setEnd(exp))
			{
				tmp0 = EvaluateSexp(exp.car,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						exp = exp.cdr;
						// With exactly one resulting frame the loop simply continues in that
						// frame, building no stream.
						if (tmp0.isSingletonStream())
						{
							{
								cframe = (Frame)tmp0.getHead();
							}
						} else {
							// With several frames one cframe cannot carry them all, so each frame
							// is handed to continuation 31 together with the remaining list and
							// the segment start.
							return tmp0.flatmap((InternalFunction)(new GenericInternalFunction(this, 31, exp , iseg , env , globals)));
						}
					}
				} else return EvaluateTail(exp, cframe, env, globals);
			}

			// Reached when every element was absorbed; EvaluateTail on nil fails, so the loop must
			// stop on an unmatched element to succeed.
			return EvaluateTail(exp, cframe, env, globals);
		}

		public   Flowable EvaluateSexp(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return MatchOptionalPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first remaining element with MatchExpression2 and feeds every resulting
		/// frame to continuation 30 with the rest. An empty list fails here, because at least one
		/// element is required.
		/// </summary>
		public   Flowable EvaluateTail(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (!Object.Equals(exp, Compound.nil))
			{
				{
					Flowable tmp0 = MatchExpression2(exp.car,cframe,env,globals);
					return tmp0.flatmap((InternalFunction)(new GenericInternalFunction(this, 30, exp.cdr , env , globals)));
				}
			} else return KStream.theEmptyStream;
		}

		public   Flowable EvaluateCompound(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return EvaluateInterleaved(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Shortest-first segment bound to S2; iseg is where the segment starts. For (a b c) it
		/// tries the remainder at (a b c), then (b c), and so on, with the shared binder's end
		/// tracking each split.
		/// </summary>
		public   Flowable EvaluateInterleaved(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			// Keeps the frame from before the S2 binding, which is what the deferred promise
			// receives.
			Frame tmp = cframe;
			Flowable tmp0 = null;
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.S2,(Flowable)result_binder)));
			for (; !Object.Equals(exp, Compound.nil); exp = exp.cdr, result_binder.setEnd(exp))
			{
				tmp0 = EvaluateHeadSequence(exp,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						// The first split that yields any frame is returned at once, interleaved
						// with promise 29 built from this position, iseg and tmp.
						return tmp0.interleave((Forzable)(new GenericPromise(this, 29, exp , iseg , tmp , env , globals)));
					}
				}
			}

			// Every split before nil failed; only the case where the segment covers the whole list
			// is left.
			return EvaluateHeadSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// The next element must pass CheckFunctorHead, and its frames flow on to continuation 28
		/// with the remaining list; an empty list fails.
		/// </summary>
		public   Flowable EvaluateHeadSequence(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (!Object.Equals(exp, Compound.nil))
			{
				{
					Flowable tmp0 = CheckFunctorHead(exp.car,cframe,env,globals);
					return tmp0.flatmap((InternalFunction)(new GenericInternalFunction(this, 28, exp.cdr , env , globals)));
				}
			} else return KStream.theEmptyStream;
		}

		public   Flowable EvaluateSegmentsFrom(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return EvaluateSegmentsWithEnd(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same greedy scheme as EvaluateSegments, bound to Blank2, except that it finishes with
		/// FinishIfEmpty. The segment must therefore absorb the entire list: for (x y z) where z is
		/// rejected, FinishIfEmpty((z)) returns the empty stream.
		/// </summary>
		public   Flowable EvaluateSegmentsWithEnd(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			Flowable tmp0 = null;
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.Blank2,(Flowable)result_binder)));
			for (; !Object.Equals(exp, Compound.nil); result_binder.setEnd(exp))
			{
				tmp0 = EvaluateSexpFrame(exp.car,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						exp = exp.cdr;
						if (tmp0.isSingletonStream())
						{
							{
								cframe = (Frame)tmp0.getHead();
							}
						} else {
							return tmp0.flatmap((InternalFunction)(new GenericInternalFunction(this, 27, exp , iseg , env , globals)));
						}
					}
				} else return FinishIfEmpty(exp, cframe, env, globals);
			}

			return FinishIfEmpty(exp, cframe, env, globals);
		}

		public   Flowable EvaluateSexpFrame(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return CheckFunctorSexp(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with the current frame only when the list is exhausted.
		/// </summary>
		public   Flowable FinishIfEmpty(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (Object.Equals(exp, Compound.nil))
			{
				{
					return cframe;
				}
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// A result of null from wfeFunctorCheckExpression is treated as no match. Otherwise the
		/// value is cast to Compound and its cdr is matched as the argument list.
		/// </summary>
		public   Flowable CheckFunctorSexp(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
			{
				return EvaluateFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}

		public   Flowable EvaluateFunctorArgs(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			// If Dim2 is already bound in this frame, the arguments must repeat that segment
			// element for element; otherwise Dim2 is bound fresh.
			if (cframe.getValue(TranslatorSymbols.Dim2) != null)
			{
				{
					return MatchSegmentBinding(exp, cframe, env, globals);
				}
			} else return EvaluateBindingSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// FinishEmptyList rejects every non-nil position, so each in-loop try fails and the loop
		/// runs to nil. The final call then succeeds with Dim2 covering all arguments; for (p q)
		/// the segment spans (p q).
		/// </summary>
		public   Flowable EvaluateBindingSegments(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			Frame tmp = cframe;
			Flowable tmp0 = null;
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.Dim2,(Flowable)result_binder)));
			for (; !Object.Equals(exp, Compound.nil); exp = exp.cdr, result_binder.setEnd(exp))
			{
				tmp0 = FinishEmptyList(exp,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						return tmp0.interleave((Forzable)(new GenericPromise(this, 26, exp , iseg , tmp , env , globals)));
					}
				}
			}

			return FinishEmptyList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares exp against the stored Dim2 segment using equalp on each element, then requires
		/// exp to end exactly there. For a stored (a b), (a b) matches while (a b c) and (a) fail.
		/// </summary>
		public   Flowable MatchSegmentBinding(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			Compound start = null;
			Compound end = null;
			// Any non-SegmentAtom value under Dim2 is a broken frame, and matching stops with an
			// exception rather than an empty stream.
			Sexp bind1 = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
			if (bind1 is SegmentAtom)
			{
				{
					SegmentAtom lexical_seg1 = (SegmentAtom)bind1;
					end = lexical_seg1.getEnd();
					start = lexical_seg1.getStart();
				}
			} else throw (new System.Exception("Matcher evaluation error #3055: Invalid binding of segment"));
			// start and end walk the stored list by identity, so the loop stops at the segment's
			// recorded end and not at a list terminator.
			for (; !Object.Equals(start, end); start = start.cdr, exp = exp.cdr)
			{
				{
					if (!Object.Equals(exp, Compound.nil))
					{
						if (!exp.car.equalp(start.car))
						{
							return KStream.theEmptyStream;
						}
					} else return KStream.theEmptyStream;
				}
			}

			return FinishMatch(exp, cframe, env, globals);
		}

		public   Flowable FinishMatch(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (Object.Equals(exp, Compound.nil))
			{
				{
					return cframe;
				}
			} else return KStream.theEmptyStream;
		}

		public   Flowable FinishEmptyList(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (Object.Equals(exp, Compound.nil))
			{
				{
					return cframe;
				}
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The element must pass the functor check against TranslatorSymbols.Case, and its
		/// arguments are matched by InterleaveSequence.
		/// </summary>
		public   Flowable CheckFunctorHead(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
			{
				return EvaluateHeadArgs(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}

		public   Flowable EvaluateHeadArgs(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return InterleaveSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Shortest-first segment bound to Val3 over the Case arguments, followed by a
		/// SeqTransition element; alternatives are deferred through promise 25 with the pre-binding
		/// frame tmp.
		/// </summary>
		public   Flowable InterleaveSequence(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			Frame tmp = cframe;
			Flowable tmp0 = null;
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.Val3,(Flowable)result_binder)));
			for (; !Object.Equals(exp, Compound.nil); exp = exp.cdr, result_binder.setEnd(exp))
			{
				tmp0 = SequenceFlatmap(exp,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						return tmp0.interleave((Forzable)(new GenericPromise(this, 25, exp , iseg , tmp , env , globals)));
					}
				}
			}

			return SequenceFlatmap(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element after the Val3 segment must pass CheckFunctorFirst, and each frame continues
		/// through function 24 with the rest. An empty list fails.
		/// </summary>
		public   Flowable SequenceFlatmap(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (!Object.Equals(exp, Compound.nil))
			{
				{
					Flowable tmp0 = CheckFunctorFirst(exp.car,cframe,env,globals);
					return tmp0.flatmap((InternalFunction)(new GenericInternalFunction(this, 24, exp.cdr , env , globals)));
				}
			} else return KStream.theEmptyStream;
		}

		public   Flowable BindRemainder(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds EmbeddedComments3 to everything from exp to the end of the list and always
		/// succeeds with that single frame.
		/// </summary>
		public   Flowable BindTailSegment(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.EmbeddedComments3,(Flowable)(new SegmentAtom(exp,Compound.nil)))));
			return cframe;
		}

		/// <summary>
		/// Accepts only elements that pass the functor check against SeqTransition, and matches
		/// their arguments through InterleaveFunctorArgs.
		/// </summary>
		public   Flowable CheckFunctorFirst(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
			{
				return EvaluateFunctorTail(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}

		public   Flowable EvaluateFunctorTail(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return InterleaveFunctorArgs(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Shortest-first segment bound to Code3; the remainder after each split must be matched
		/// completely by EvaluateSegmentLeading, with promise 23 deferring the rest.
		/// </summary>
		public   Flowable InterleaveFunctorArgs(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			Frame tmp = cframe;
			Flowable tmp0 = null;
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.Code3,(Flowable)result_binder)));
			for (; !Object.Equals(exp, Compound.nil); exp = exp.cdr, result_binder.setEnd(exp))
			{
				tmp0 = EvaluateLeadingSexp(exp,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						return tmp0.interleave((Forzable)(new GenericPromise(this, 23, exp , iseg , tmp , env , globals)));
					}
				}
			}

			return EvaluateLeadingSexp(exp, cframe, env, globals);
		}

		public   Flowable EvaluateLeadingSexp(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return EvaluateSegmentLeading(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy segment bound to GotoN that must cover the whole remaining list (FinishLeading
		/// requires nil). Multiple frames from one element are passed to continuation 22.
		/// </summary>
		public   Flowable EvaluateSegmentLeading(    Compound exp,    Compound iseg,    Frame cframe,    Environment env,    Globals globals)
		{
			Flowable tmp0 = null;
			SegmentAtom result_binder = (new SegmentAtom(iseg,exp));
			cframe = cframe.addBinding((new Binding(TranslatorSymbols.GotoN,(Flowable)result_binder)));
			for (; !Object.Equals(exp, Compound.nil); result_binder.setEnd(exp))
			{
				tmp0 = EvaluateExpSegment(exp.car,cframe,env,globals);
				if (!Object.Equals(tmp0, KStream.theEmptyStream))
				{
					{
						exp = exp.cdr;
						if (tmp0.isSingletonStream())
						{
							{
								cframe = (Frame)tmp0.getHead();
							}
						} else {
							return tmp0.flatmap((InternalFunction)(new GenericInternalFunction(this, 22, exp , iseg , env , globals)));
						}
					}
				} else return FinishLeading(exp, cframe, env, globals);
			}

			return FinishLeading(exp, cframe, env, globals);
		}

		public   Flowable EvaluateExpSegment(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			return CheckFunctorLast(exp, cframe, env, globals);
		}

		public   Flowable FinishLeading(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (Object.Equals(exp, Compound.nil))
			{
				{
					return cframe;
				}
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only elements that pass the functor check against GotoNext.
		/// </summary>
		public   Flowable CheckFunctorLast(    Sexp exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
			{
				return EvaluateLastArgs(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The GotoNext element matches only when its argument list is empty, returning the frame
		/// unchanged.
		/// </summary>
		public   Flowable EvaluateLastArgs(    Compound exp,    Frame cframe,    Environment env,    Globals globals)
		{
			if (Object.Equals(exp, Compound.nil))
			{
				{
					return cframe;
				}
			} else return KStream.theEmptyStream;
		}

	}
}
