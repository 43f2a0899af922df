/*
 * Matches lists of s-expressions against a fixed chain of pattern steps. Each step returns a lazy
 * stream of binding frames: the empty stream means no match, and a bare frame means exactly one
 * match. Segment variables are bound once per step to a SegmentAtom that starts where the step
 * began; the loop then advances the list and moves that atom's end in place. Two loop shapes
 * recur. One consumes elements while each matches and passes the rest on. The other tries the
 * following step at each split point, starting with an empty segment, and defers further splits
 * through a numbered promise. Element steps check a functor head with WfeHelper and then match its
 * arguments; multi-frame results continue through numbered delayed calls on this closure.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

	public partial class SegmentMatchClosure:ClosureAtom
	{

		/// <summary>
		/// Matches the first element with MatchCaseNegation, then matches the cdr through delayed
		/// call 51 for every frame that yields. An empty list gives the empty stream, so at least
		/// one element is required.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				if (!(exp == Compound.nil))
				{
					return MatchCaseNegation(exp.car,cframe,env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this,51,new System.Object[]{exp.cdr,env,globals})));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchSequenceEntry(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// The binding is added once, before the loop. Later setEnd calls change the same
				// SegmentAtom object, so the bound segment grows without any new binding.
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, seg));
				while (exp != Compound.nil)
				{
					// A single resulting frame is threaded into the next iteration. With several
					// frames, the already advanced list goes to delayed call 50 for each of them.
					if ((value = MatchSexpression(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (value.isSingletonStream())
						{
							cframe = (Frame) value.getHead();
						}
						else
						{
							return value.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 50, new System.Object[]{exp, iseg, env, globals})));
						}
					}
					else
					{
						// The first element that fails ends the Blank segment. For example, with
						// (b1 b2 x y), where only b1 and b2 match, Blank covers (b1 b2) and
						// MatchSequenceTail gets (x y).
						return MatchSequenceTail(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				// Here every element matched, so exp is nil and MatchSequenceTail yields the empty
				// stream.
				return MatchSequenceTail(exp, cframe, env, globals);
		}
		public Flowable MatchSexpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchBlankLine(exp,cframe,env,globals);
		}
		/// <summary>
		/// Needs a non-empty list: the first element through MatchCaseValue, the rest through
		/// delayed call 49.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				if (!(exp == Compound.nil))
				{
					return MatchCaseValue(exp.car, cframe, env, globals).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 49, new System.Object[]{exp.cdr, env, globals})));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchSequenceRest2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchSegmentRest(exp,exp,cframe,env,globals);
		}
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				// si keeps the frame from before S2 is bound; the deferred promise starts from it.
				Frame si = cframe;
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.S2, seg));
				while (exp != Compound.nil)
				{
					// The first split whose tail gives any frame is returned at once, interleaved
					// with promise 48. That promise carries the split position, the segment start
					// and si.
					if ((value = MatchTailCompound(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return value.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 48, new System.Object[]{exp, iseg, si, env, globals})));
					}
					exp = exp.cdr;
					// This moves the split one element on and stretches S2 over the skipped
					// element. For example, with (p q r), where only r can start the tail, S2 ends
					// as (p q).
					seg.setEnd(exp);
				}
				// exp is nil here, so MatchTailCompound yields the empty stream: a split with an
				// empty tail never matches.
				return MatchTailCompound(exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element must pass MatchFunctorHead; the rest continues through delayed call
		/// 47. Nil fails.
		/// </summary>
		public Flowable MatchTailCompound(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				if (!(exp == Compound.nil))
				{
					return MatchFunctorHead(exp.car, cframe, env, globals).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 47, new System.Object[]{exp.cdr, env, globals})));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchTailEntry(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchTailSegment(exp,exp,cframe,env,globals);
		}
		public Flowable MatchTailSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// Blank2 is bound once and extended in place by setEnd, like the other segment
				// loops.
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank2, seg));
				while (exp != Compound.nil)
				{
					if ((value = MatchTailSexpression(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (value.isSingletonStream())
						{
							cframe = (Frame) value.getHead();
						}
						else
						{
							return value.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 46, new System.Object[]{exp, iseg, env, globals})));
						}
					}
					else
					{
						// A failing element leaves exp non-nil, so MatchTailEnd fails. The whole
						// list must be consumed for the step to succeed.
						return MatchTailEnd(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchTailEnd(exp, cframe, env, globals);
		}
		public Flowable MatchTailSexpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchFunctorTail(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds, returning the frame itself as the single result, only when the list is used
		/// up.
		/// </summary>
		public Flowable MatchTailEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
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
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				// A null result rejects the element. A non-null result is used as a compound whose
				// cdr holds the arguments to match.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
				{
					return MatchFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				// If an earlier match already bound Dim2, the arguments must repeat that segment
				// exactly. Otherwise a new Dim2 segment is bound here.
				if (cframe.getValue(TranslatorSymbols.Dim2) != null)
				{
					return MatchBoundSegment(exp,cframe,env,globals);
				}
				else
				{
					return MatchFunctorSegment(exp,exp,cframe,env,globals);
				}
		}
		public Flowable MatchFunctorSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Frame si = cframe;
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim2, seg));
				while (exp != Compound.nil)
				{
					// MatchEnd2 succeeds only on nil, so every non-empty position fails. For (a b
					// c), three tries fail and Dim2 ends up covering (a b c); empty arguments bind
					// an empty segment.
					if ((value = MatchEnd2(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return value.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 45, new System.Object[]{exp, iseg, si, env, globals})));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchEnd2(exp, cframe, env, globals);
		}
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Compound end = default(Compound);
				Compound start = default(Compound);
				// Only a SegmentAtom binding is accepted; any other value throws.
				Sexp bound = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
                if (bound is SegmentAtom)
                {
                    SegmentAtom bb = (SegmentAtom)bound;
                    end = bb.getEnd();
                    start = bb.getStart();
                }
                else
                {
					throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
                // The bound cells are walked from start to end, and each element is compared to
                // the next argument with equalp. For example, with Dim2 = (x y), the arguments (x
                // y) match, (x) runs out and fails, and (x y z) passes the loop but fails
                // MatchBoundEnd.
                while (start != end)
                {
                    if (exp != Compound.nil)
                    {
						if (!exp.car.equalp(start.car))
						{
							return KStream.theEmptyStream;
						}
                        start = start.cdr;
                        exp = exp.cdr;
                    }
                    else
                    {
						return KStream.theEmptyStream;
                    }
                }
                return MatchBoundEnd(exp, cframe, env, globals);
		}
		public Flowable MatchBoundEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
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
		}
		/// <summary>
		/// Succeeds only at nil; MatchFunctorSegment relies on this to make Dim2 take every
		/// argument.
		/// </summary>
		public Flowable MatchEnd2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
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
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				// Accepts only elements that the helper recognises for Case; their arguments go
				// through the Val3 split loop.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
				{
					return MatchFunctorHeadArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchFunctorHeadArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchSegmentRun(exp,exp,cframe,env,globals);
		}
		public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Frame si = cframe;
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// Val3 starts empty and grows over arguments skipped before the first position
				// where MatchSingleCompound succeeds.
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val3, seg));
				while (exp != Compound.nil)
				{
					if ((value = MatchSingleCompound(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						// The first successful split is returned with promise 44, built from the
						// split position, segment start and the frame before Val3.
						return value.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 44, new System.Object[]{exp, iseg, si, env, globals})));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// With exp nil, MatchSingleCompound yields the empty stream, so Val3 never takes
				// every argument.
				return MatchSingleCompound(exp, cframe, env, globals);
		}
		public Flowable MatchSingleCompound(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				if (!(exp == Compound.nil))
				{
					// The first element must pass MatchFunctorCall; the rest continues through
					// delayed call 43.
					return MatchFunctorCall(exp.car, cframe, env, globals).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 43, new System.Object[]{exp.cdr, env, globals})));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable BindSegmentRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return BindSegment2(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				// Binds EmbeddedComments3 to everything from exp to the end of the list and
				// returns the frame as the single result. This step succeeds for any list,
				// including nil.
				return cframe = cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments3, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				// Accepts only elements that the helper recognises for SeqTransition; their
				// arguments go through the Code3 split loop.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				{
					return MatchFunctorCallArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchFunctorCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchPatternRun(exp,exp,cframe,env,globals);
		}
		public Flowable MatchPatternRun(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Frame si = cframe;
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// Code3 grows over the arguments before the first position from which all
				// remaining arguments match MatchGotoNext.
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code3, seg));
				while (exp != Compound.nil)
				{
					if ((value = MatchPatternItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						// The first good split is returned with promise 42, built from the split
						// position, segment start and the frame before Code3.
						return value.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 42, new System.Object[]{exp, iseg, si, env, globals})));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// Unlike the other split loops, this final call can succeed. For example, with (a
				// b), where b fails MatchGotoNext, both earlier splits fail; Code3 then takes (a
				// b), and GotoN is bound to an empty segment that MatchPatternEnd accepts.
				return MatchPatternItem(exp, cframe, env, globals);
		}
		public Flowable MatchPatternItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchPatternSequence(exp,exp,cframe,env,globals);
		}
		public Flowable MatchPatternSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				Flowable value = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// GotoN covers the prefix of elements that each match MatchGotoNext, extended in
				// place by setEnd.
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.GotoN, seg));
				while (exp != Compound.nil)
				{
					if ((value = MatchPatternSexpression(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (value.isSingletonStream())
						{
							cframe = (Frame) value.getHead();
						}
						else
						{
							// With several frames, the advanced list goes to delayed call 41 for
							// each of them.
							return value.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 41, new System.Object[]{exp, iseg, env, globals})));
						}
					}
					else
					{
						// A failing element leaves exp non-nil, so MatchPatternEnd rejects the
						// split; every remaining element must match.
						return MatchPatternEnd(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchPatternEnd(exp, cframe, env, globals);
		}
		public Flowable MatchPatternSexpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
				return MatchGotoNext(exp,cframe,env,globals);
		}
		public Flowable MatchPatternEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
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
		}
	}
}
