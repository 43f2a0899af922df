/*
 * Routes each deferred step of ConjunctionClosure to the matcher, binder or evaluator it stands
 * for. call takes an integer label, an untyped state array and an argument, casts the array slots
 * to the types that label expects, and returns the Flowable stream the chosen method produces. The
 * labels come in a few shapes: chains that interleave one matcher's stream with a GenericPromise
 * for the next lower label; per-frame steps that take their Frame from arg; steps that move one
 * cell along a Compound with cdr; filters that keep a frame only when a test is not Globals.FALSE;
 * and steps that adjoin a frame to env before running a builder. Whoever builds a GenericPromise
 * or GenericInternalFunction naming this closure must pack state in exactly the order the matching
 * case reads, because a mismatched slot throws InvalidCastException at its cast. Labels with no
 * case fall to default and return null.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// label selects the step, state holds the values stored for that step, and arg is the
        /// value passed in when it runs. Depending on the label, arg is unused, cast to a Frame,
        /// compared with Globals.FALSE as a truth value, or treated as a list whose head is a
        /// Frame. Four-slot labels read Sexp, Frame, Environment, Globals. Three-slot per-frame
        /// labels read a target, Environment, Globals and take the Frame from arg. Five-slot labels
        /// read a Compound whose cdr is taken, a second Compound, Frame, Environment, Globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Starts as null and is only set inside a case, so a label with no case makes call
            // return null rather than a stream or an exception.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnOut = null;
            // A label only means something together with the state built for it. Renumbering a
            // case means updating every GenericPromise or GenericInternalFunction that names it,
            // including those built in this switch: labels 0 to 3, 34 to 37, 42, 44 to 47 and 52.
            switch (label)
            {
                // Bottom of the typed-symbol chain: label 0 runs MatchTypedSymbolA on its own and
                // schedules no further promise, so each chain that reaches it ends here.
                case 0:
                    // In this chain arg is ignored and state must be exactly Sexp, Frame,
                    // Environment, Globals in that order; the same four slots are handed unchanged
                    // to each matcher down the chain.
                    returnOut = MatchTypedSymbolA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Runs MatchTypedSymbolB now and interleaves its stream with a promise built with
                // label 0 and a new four-slot array, so A's matches come from a deferred step.
                // Example: label 4 gives E interleaved with a promise for 3; label 3 gives D with
                // a promise for 2; then C with 1 and B with 0; label 0 gives A. That is five
                // matchers in all.
                case 1:
                    returnOut = MatchTypedSymbolB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 0, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Same pattern one step up. The promise array is a new object[] filled with the
                // same four slot values, cast again to their types, so every matcher in the chain
                // receives the same symbol, frame, environment and globals.
                case 2:
                    returnOut = MatchTypedSymbolC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 1, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Label 3 schedules label 2. Keep the label passed to GenericPromise exactly one
                // below the case label, or the chain will skip or repeat a matcher.
                case 3:
                    returnOut = MatchTypedSymbolD((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 2, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Top of the typed-symbol chain. No code in this switch builds a promise with
                // label 4, so any use of it comes from outside this method, and it starts the full
                // E-to-A interleaving.
                case 4:
                    returnOut = MatchTypedSymbolE((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 3, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Per-frame step: the Frame comes from arg, not from state, so state holds only
                // three slots (Compound, Environment, Globals) and the same state can serve for
                // any number of frames.
                case 5:
                    // (Frame)arg throws InvalidCastException when arg is some other kind of Sexp,
                    // so these labels work only where the value passed in is always a Frame.
                    returnOut = BindExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // MatchPairSequence, MatchWholeSegment and BindRestBinding at labels 6 to 8 share
                // label 5's per-frame layout; only the called method differs.
                case 6:
                    returnOut = MatchPairSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    returnOut = MatchWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 8:
                    returnOut = BindRestBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Advances one element. state[0] must be a Compound, and MatchTailItems receives
                // its cdr rather than the Compound itself, so the stored state can hold the
                // current cell and this case steps past it. state[1] is a second Compound passed
                // through unchanged, followed by Frame, Environment and Globals. arg is ignored
                // here.
                case 9:
                    // A non-Compound value in state[0] throws InvalidCastException before cdr is
                    // read, so the end of a list must be detected before this label is scheduled.
                    returnOut = MatchTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Same five-slot cdr step as label 9, feeding MatchSegmentItems with the rest of
                // the list after the stored cell.
                case 10:
                    returnOut = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Three-slot per-frame layout. Label 32 also calls BindFirstAssertedGoal with the
                // same layout, so labels 11 and 32 give the same result for the same state and
                // arg.
                case 11:
                    returnOut = BindFirstAssertedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels 12 and 13 pair a cdr step over negated goals with a per-frame evaluation
                // of one segment. They read different layouts (five slots, versus three slots plus
                // a Frame in arg), so state packed for one cannot be reused for the other.
                case 12:
                    returnOut = InterleaveNegatedGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // EvaluateNegatedGoalSegment gets the Compound from state and the Frame from arg,
                // so it runs once for each frame it is applied to.
                case 13:
                    returnOut = EvaluateNegatedGoalSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels 14 and 15 follow the same pairing as 12 and 13: InterleaveGoalSegment
                // steps along the list with cdr, and EvaluateSegmentPairClause works on one frame.
                case 14:
                    returnOut = InterleaveGoalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 15:
                    returnOut = EvaluateSegmentPairClause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // CollectTail and CollectSegment at labels 16 and 17 use the per-frame layout;
                // their first slot is cast to Compound, so storing a plain atom there throws.
                case 16:
                    returnOut = CollectTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 17:
                    returnOut = CollectSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for ScanAllSegments; like the other cdr steps, it always
                // skips the cell stored in state[0].
                case 18:
                    returnOut = ScanAllSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Labels 19 to 21 are per-frame steps for MatchDoTail, MatchComments and
                // EvaluateSequence2, each reading a Compound, an Environment and Globals from
                // state.
                case 19:
                    returnOut = MatchDoTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 20:
                    returnOut = MatchComments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 21:
                    returnOut = EvaluateSequence2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for EvaluateAssertionSegments.
                case 22:
                    returnOut = EvaluateAssertionSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Labels 23, 28 and 30 all call EvaluateQuotedConjunction with the same three-slot
                // layout, so they are interchangeable for a given state and frame.
                case 23:
                    returnOut = EvaluateQuotedConjunction((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels 24 and 31 both call EvaluateConjunctionFrom with the cdr of state[0], so
                // either one steps one cell along the same conjunction.
                case 24:
                    returnOut = EvaluateConjunctionFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Five-slot cdr step for InterleaveOperands; label 26 below is the per-frame
                // counterpart that calls ExpandCheckedOperands.
                case 25:
                    returnOut = InterleaveOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 26:
                    returnOut = ExpandCheckedOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for InterleaveAlternatives.
                case 27:
                    returnOut = InterleaveAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 28:
                    returnOut = EvaluateQuotedConjunction((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for InterleaveClauses.
                case 29:
                    returnOut = InterleaveClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 30:
                    returnOut = EvaluateQuotedConjunction((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 31:
                    returnOut = EvaluateConjunctionFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Duplicate of label 11: both read the same layout and call BindFirstAssertedGoal.
                case 32:
                    returnOut = BindFirstAssertedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Truth filter: arg is a test result. Any value other than Globals.FALSE returns
                // the Flowable stored in state[0]; FALSE gives the empty stream. The FALSE branch
                // returns at once instead of breaking, with the same effect. No code in this
                // switch builds label 33.
                case 33:
                    if (arg != Globals.FALSE)
                      returnOut = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                      return KStream.theEmptyStream;
                    break;
                // Bottom of the seventh-to-eleventh keyword chain: label 34 runs
                // MatchSeventhKeyword alone, with no further promise.
                case 34:
                    returnOut = MatchSeventhKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Keyword chain with the same shape as labels 0 to 4. Label 38 runs
                // MatchEleventhKeyword interleaved with a promise for 37; 37 runs Tenth with a
                // promise for 36; then Ninth and Eighth; Seventh at 34 ends it. That is five
                // matchers in all.
                case 35:
                    returnOut = MatchEighthKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 34, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                case 36:
                    returnOut = MatchNinthKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 35, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                case 37:
                    returnOut = MatchTenthKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 36, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Top of the keyword chain; no code in this switch builds label 38, so the full
                // interleaving starts from outside this method.
                case 38:
                    returnOut = MatchEleventhKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 37, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Per-frame step for EvaluateSegmentWrapper, reading a Compound, an Environment
                // and Globals from state.
                case 39:
                    returnOut = EvaluateSegmentWrapper((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // BindHead, and BindExpression2 at label 41, cast state[0] to Sexp rather than
                // Compound, so any expression can be stored there. They still take the Frame from
                // arg.
                case 40:
                    returnOut = BindHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 41:
                    returnOut = BindExpression2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Filter paired with label 43. The GenericInternalFunction built there stores that
                // case's arg in state[0], so each non-FALSE element of the test stream yields that
                // stored value again, and each FALSE element yields nothing.
                case 42:
                    if (arg != Globals.FALSE)
                      returnOut = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                      return KStream.theEmptyStream;
                    break;
                // Keeps or drops the frame in arg depending on the outcome of
                // ApplyCombinedStreamsAlternate, run in the stored environment extended with that
                // frame. With several results, flatmap applies label 42 to each, so a test
                // yielding three non-FALSE values emits the frame three times.
                case 43:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ansqjoin_4w = null;
                    // state[0] is the Environment to extend and state[1] the Globals. adjoin
                    // receives the frame from arg, so the test runs in an environment that
                    // includes it.
                    ansqjoin_4w = ApplyCombinedStreamsAlternate(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    // An empty result means no answer, so the frame is dropped. This path sets
                    // returnOut and breaks, whereas the two paths below return directly.
                    if (ansqjoin_4w == KStream.theEmptyStream)
                      returnOut = KStream.theEmptyStream;
                    else {
                        // A single result is tested directly: the stream object itself is compared
                        // with Globals.FALSE, and when it differs the frame in arg is returned as
                        // its own result. Example: a test yielding one non-FALSE value returns arg
                        // unchanged; one yielding FALSE returns the empty stream.
                        if (ansqjoin_4w.isSingletonStream())
                          if (ansqjoin_4w != Globals.FALSE)
                            return arg;
                          else
                            return KStream.theEmptyStream;
                        else
                          return ansqjoin_4w.flatmap(new GenericInternalFunction(this, 
                                              42, 
                                              new object[]{arg}));
                    }
                    break;
                // Bottom of the first-to-fifth keyword chain: MatchFirstKeyword runs alone with
                // the four-slot state, and no promise follows it.
                case 44:
                    returnOut = MatchFirstKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Same chain shape again. Label 48 interleaves MatchFifthKeyword with a promise
                // for 47; 47 does Fourth with 46; then Third and Second; label 44 ends with First.
                case 45:
                    returnOut = MatchSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 44, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                case 46:
                    returnOut = MatchThirdKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 45, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                case 47:
                    returnOut = MatchFourthKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 46, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Top of the first-to-fifth keyword chain; no code in this switch builds label 48.
                case 48:
                    returnOut = MatchFifthKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 47, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                                   ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                    break;
                // Per-frame step for EvaluateSegmentArguments, reading a Compound, an Environment
                // and Globals from state.
                case 49:
                    returnOut = EvaluateSegmentArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // AddCallBinding reads its first slot as a plain Sexp, like labels 40 and 41, and
                // takes the Frame from arg.
                case 50:
                    returnOut = AddCallBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for EvaluateSequenceInterleaved.
                case 51:
                    returnOut = EvaluateSequenceInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Filter paired with label 53: the stored value in state[0] comes through once for
                // each non-FALSE test element.
                case 52:
                    if (arg != Globals.FALSE)
                      returnOut = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                      return KStream.theEmptyStream;
                    break;
                // Same keep-or-drop logic as label 43, but the test is ApplyCombinedStreams and
                // the multi-result path goes through label 52 instead of 42. The state layout is
                // again Environment, then Globals.
                case 53:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ansqjoin_5w = null;
                    ansqjoin_5w = ApplyCombinedStreams(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    // No answers means the frame is dropped.
                    if (ansqjoin_5w == KStream.theEmptyStream)
                      returnOut = KStream.theEmptyStream;
                    else {
                        // For a single result, the stream object itself is the value compared with
                        // Globals.FALSE; any other value keeps arg.
                        if (ansqjoin_5w.isSingletonStream())
                          if (ansqjoin_5w != Globals.FALSE)
                            return arg;
                          else
                            return KStream.theEmptyStream;
                        else
                          return ansqjoin_5w.flatmap(new GenericInternalFunction(this, 
                                              52, 
                                              new object[]{arg}));
                    }
                    break;
                // Uses the four-slot layout of the matcher chains but no interleave, so
                // ResolveSequence's stream is returned as is. No code in this switch builds label
                // 54.
                case 54:
                    returnOut = ResolveSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Per-frame step for BindSoleAlternative.
                case 55:
                    returnOut = BindSoleAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for AlternateGoalsFrom; label 57 below is the per-frame
                // StartAlternatives step.
                case 56:
                    returnOut = AlternateGoalsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 57:
                    returnOut = StartAlternatives((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for DisjoinGoalsFrom.
                case 58:
                    returnOut = DisjoinGoalsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is treated as a list whose head is a Frame. That frame is adjoined to env
                // rather than to an Environment from state, so state holds only one slot, the
                // Globals.
                case 59:
                    // The cast applies to the result of getHead, not to arg, so arg may be any
                    // list-shaped Sexp as long as its head is a Frame. The extended environment is
                    // stored in InternalFunction.addjoinresult and passed from there to
                    // ExecuteRule.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnOut = ExecuteRule(InternalFunction.addjoinresult, 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Per-frame step for BindSoleItem.
                case 60:
                    returnOut = BindSoleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                                     ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Five-slot cdr step for ConjoinGoalsFrom.
                case 61:
                    returnOut = ConjoinGoalsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                                     (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Same as label 59: it adjoins the Frame at the head of arg to env, then calls
                // BuildCallExpression with the Globals from state[0].
                case 62:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnOut = BuildCallExpression(InternalFunction.addjoinresult, 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Truth filter with the same rule as labels 33, 42 and 52. No code in this switch
                // builds label 63.
                case 63:
                    if (arg != Globals.FALSE)
                      returnOut = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                      return KStream.theEmptyStream;
                    break;
                // Same as labels 59 and 62: it adjoins the head Frame to env, then calls
                // BuildHeadGoal with the one-slot Globals state.
                case 64:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnOut = BuildHeadGoal(InternalFunction.addjoinresult, 
                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Any label outside 0 to 64 lands here and leaves returnOut null.
                default:
                    break;
            }
            // Reached by every case that breaks, including the empty-stream path of labels 43 and
            // 53.
            return returnOut;
        }
    }
}
