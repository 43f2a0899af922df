/*
 * Resumes deferred evaluation steps: one call method picks, by integer label, which step to run.
 * It unpacks that step's captured values from the state array and takes the current stream element
 * from arg. The labels take a few shapes. Rest-of-list steps resume a helper on the tail of a
 * stored list. Per-frame steps receive a Frame as arg. Filter pairs keep or drop a frame depending
 * on whether a predicate value is Globals.FALSE. Interleaving steps merge one evaluation with a
 * promised second one. Several cases build GenericInternalFunction or GenericPromise objects that
 * point back at this instance with another label, so control re-enters call later when a stream is
 * mapped or forced, and results travel as Flowable streams with KStream.theEmptyStream meaning no
 * results.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using System.Runtime.CompilerServices;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    public partial class AmbClosure : ClosureAtom
    {

        /// <summary>
        /// Each label expects a fixed layout in state. Rest-of-list cases read five entries (list
        /// cell, second compound, frame, environment, globals), per-frame cases read three and take
        /// the frame from arg, and interleaving cases read four. Storing a different layout under a
        /// label makes the casts throw InvalidCastException.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Stays null for any label the switch does not list, so an unknown label returns null
            // rather than a stream. The filter cases can also return early without assigning it.
            Flowable returnval = null;
            switch (label)
            {
                // Only the rest of the stored list cell is passed on, so the helper resumes one
                // element further along. With (a b c) in state[0] it receives (b c), and the
                // second compound, frame, environment and globals go through unchanged.
                case 0: returnval = EvaluateAlternatives(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                // Second half of the filter started at label 2. Here arg is one value produced by
                // the predicate and state[0] is the frame under test, which becomes the result
                // when the value is anything other than Globals.FALSE.
                case 1:
                {
                    if (arg != Globals.FALSE) returnval = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                }
                // Filters one frame: the predicate runs in an environment that includes the
                // frame's bindings, and the frame survives only for non-false values.
                case 2:
                {
                    Flowable temp_f = null;
                    // state[0] holds the base environment and state[1] the globals. The frame in
                    // arg is layered on top with adjoin so the predicate can see its bindings.
                    temp_f = RunPredicateCheck(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[(1)]);
                    // There are three outcomes. No predicate values drops the frame. A singleton
                    // result is itself compared with Globals.FALSE, returning the frame or the
                    // empty stream directly. Several values are flatmapped through label 1, which
                    // yields the frame once per non-false value, so values true, false, true keep
                    // the frame twice.
                    if (temp_f == KStream.theEmptyStream) returnval = KStream.theEmptyStream; else if (temp_f.isSingletonStream()) {if (temp_f != Globals.FALSE) return arg; else return KStream.theEmptyStream; }
                    else returnval = temp_f.flatmap(new GenericInternalFunction(this, 1, arg));
                    break;
                }
                // Labels 3 to 5 repeat the shape of 0 to 2: a rest-of-list step, then a filter
                // whose test is RunPredicate and whose multi-value continuation is label 4.
                case 3: returnval = EvaluateSegmentInterleaved(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 4:
                {
                    if (arg != Globals.FALSE) returnval = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                }
                case 5:
                {
                    Flowable temp_f = null;
                    temp_f = RunPredicate(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[(1)]);
                    // Same three outcomes as at label 2; the flatmap must target label 4, whose
                    // state layout is the single frame captured here.
                    if (temp_f == KStream.theEmptyStream) returnval = KStream.theEmptyStream; else if (temp_f.isSingletonStream()) {if (temp_f != Globals.FALSE) return arg; else return KStream.theEmptyStream; }
                    else returnval = temp_f.flatmap(new GenericInternalFunction(this, 4, arg));
                    break;
                }
                // Labels 6 to 8 follow the same shape again, with EvaluateCondition as the test
                // and label 7 handling multi-value results.
                case 6: returnval = EvaluateInterleaved2(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 7:
                {
                    if (arg != Globals.FALSE) returnval = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                }
                case 8:
                {
                    Flowable temp_f = null;
                    temp_f = EvaluateCondition(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[(1)]);
                    if (temp_f == KStream.theEmptyStream) returnval = KStream.theEmptyStream; else if (temp_f.isSingletonStream()) {if (temp_f != Globals.FALSE) return arg; else return KStream.theEmptyStream; }
                    else returnval = temp_f.flatmap(new GenericInternalFunction(this, 7, arg));
                    break;
                }
                // Deferred half of the interleave built at label 10. It receives the same
                // expression, frame, environment and globals, and runs only when that promise is
                // forced.
                case 9: returnval = EvaluateMatchedForm((Sexp)state[(0)], (Frame)state[(1)], (Environment)state[(2)], (Globals)state[(3)]); break;
                // Evaluates the first alternative immediately and hands interleave a promise that
                // re-enters call at label 9 on the same four values. The second evaluation is
                // therefore not started here.
                case 10: returnval = EvaluateAlternative((Sexp)state[(0)], (Frame)state[(1)], (Environment)state[(2)], (Globals)state[(3)]).interleave(new GenericPromise(this, 9, (Sexp)state[(0)], (Frame)state[(1)], (Environment)state[(2)], (Globals)state[(3)])); break;
                // Per-frame step: arg is one frame from a stream being mapped, while state
                // supplies the expression, environment and globals captured when the continuation
                // was built.
                case 11: returnval = AddExpressionBinding((Sexp)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 12: returnval = EvaluateSegmentBody((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                // Rest-of-list step like label 0; the labels around it alternate between advancing
                // through a stored list and handling one frame passed in arg.
                case 13: returnval = InterleaveCountRest(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 14: returnval = MatchCountTail((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 15: returnval = MatchAlternatives((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 16: returnval = InterleaveRestTail(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 17: returnval = MatchRestBinding((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 18: returnval = InterleaveFromStart(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 19:
                {
                    // Unlike other cases, the base environment comes from the instance's env
                    // rather than from state, and the frame is the head of arg rather than arg
                    // itself. So arg must be a sequence whose first element is a Frame, and state
                    // holds only the globals.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // The extended environment is staged in the static
                    // InternalFunction.addjoinresult before use. Because that field is shared,
                    // labels 19, 41, 49 and 59 each overwrite it.
                    returnval = ExpandQuasiquote(InternalFunction.addjoinresult, (Globals)state[(0)]);
                    break;
                }
                // Labels 20 to 28 repeat the rest-of-list and filter shapes three more times.
                // Label 22 filters with m44638 and chains to 21, 25 uses z144663 and chains to 24,
                // and 28 uses m44688 and chains to 27.
                case 20: returnval = InterleaveSegmentList(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 21:
                {
                    if (arg != Globals.FALSE) returnval = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                }
                case 22:
                {
                    Flowable temp_f = null;
                    temp_f = m44638(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[(1)]);
                    // A singleton non-false result returns the frame itself; only longer result
                    // streams go through label 21.
                    if (temp_f == KStream.theEmptyStream) returnval = KStream.theEmptyStream; else if (temp_f.isSingletonStream()) {if (temp_f != Globals.FALSE) return arg; else return KStream.theEmptyStream; }
                    else returnval = temp_f.flatmap(new GenericInternalFunction(this, 21, arg));
                    break;
                }
                case 23: returnval = m44642(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 24:
                {
                    if (arg != Globals.FALSE) returnval = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                }
                case 25:
                {
                    Flowable temp_f = null;
                    temp_f = z144663(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[(1)]);
                    if (temp_f == KStream.theEmptyStream) returnval = KStream.theEmptyStream; else if (temp_f.isSingletonStream()) {if (temp_f != Globals.FALSE) return arg; else return KStream.theEmptyStream; }
                    else returnval = temp_f.flatmap(new GenericInternalFunction(this, 24, arg));
                    break;
                }
                // Rest-of-list step between filters, passing the list's tail and the four other
                // values unchanged.
                case 26: returnval = z144667(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 27:
                {
                    if (arg != Globals.FALSE) returnval = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                }
                case 28:
                {
                    Flowable temp_f = null;
                    temp_f = m44688(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[(1)]);
                    // Multi-value predicate results are mapped through label 27, which keeps the
                    // frame for each non-false value.
                    if (temp_f == KStream.theEmptyStream) returnval = KStream.theEmptyStream; else if (temp_f.isSingletonStream()) {if (temp_f != Globals.FALSE) return arg; else return KStream.theEmptyStream; }
                    else returnval = temp_f.flatmap(new GenericInternalFunction(this, 27, arg));
                    break;
                }
                // Labels 29 and 30 mirror 9 and 10. This case is the deferred half and runs only
                // when the promise made at label 30 is forced.
                case 29: returnval = EvaluateSexpDispatch((Sexp)state[(0)], (Frame)state[(1)], (Environment)state[(2)], (Globals)state[(3)]); break;
                // Runs EvaluateSexpWrapper now and interleaves it with a promise for label 29 on
                // the same expression, frame, environment and globals.
                case 30: returnval = EvaluateSexpWrapper((Sexp)state[(0)], (Frame)state[(1)], (Environment)state[(2)], (Globals)state[(3)]).interleave(new GenericPromise(this, 29, (Sexp)state[(0)], (Frame)state[(1)], (Environment)state[(2)], (Globals)state[(3)])); break;
                // From here the per-frame cases take the frame from arg, and the expression or
                // compound in state[0] is the syntax applied to each frame.
                case 31: returnval = BindExpressionValue((Sexp)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 32: returnval = EvaluateSegmentOnlyWrapper((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 33: returnval = EvaluateInterleaved(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 34: returnval = EvaluateSegmentWrapper((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                // Per-frame step with the same three-entry state layout as label 11.
                case 35: returnval = EvaluateAmb((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 36: returnval = MatchClauseOneInnerPrefix(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 37: returnval = MatchClauseOneArgRest((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 38: returnval = MatchClauseOneArgPrefix(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 39: returnval = MatchClauseOneRest((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 40: returnval = MatchClauseOnePrefix(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 41:
                {
                    // Same environment staging as label 19: the instance's env plus the frame at
                    // the head of arg, with only the globals in state.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    returnval = CombineAmbResults(InternalFunction.addjoinresult, (Globals)state[(0)]);
                    break;
                }
                // From label 42 to 58 the cases alternate between rest-of-list steps on even
                // labels and per-frame steps on odd labels. The exception is 49, which stages an
                // environment like label 19; label 59 after them does the same.
                case 42: returnval = MatchClauseTwoPrefix(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 43: returnval = EvaluateAlternativeHead((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 44: returnval = InterleaveTailAlternatives(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 45: returnval = EvaluateTailHead((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 46: returnval = InterleaveSequenceAlternatives(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 47: returnval = EvaluateSequenceHead((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 48: returnval = EvaluateSequenceMatches(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 49:
                {
                    // Third use of the staged-environment pattern, with the head of arg supplying
                    // the frame.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    returnval = EvaluateClauseTwo(InternalFunction.addjoinresult, (Globals)state[(0)]);
                    break;
                }
                case 50: returnval = InterleaveSegmentMatches(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                // Per-frame step; state[0] must be a Compound here, not a general Sexp.
                case 51: returnval = EvaluateChainInFrame((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 52: returnval = EvaluateChainSegment(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 53: returnval = EvaluateArgumentsInFrame((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 54: returnval = EvaluateArgumentsSegment(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 55: returnval = EvaluateOperandsInFrame((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                // Rest-of-list step; as at label 0, the callee sees only the tail of state[0].
                case 56: returnval = EvaluateOperandsSegment(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 57: returnval = EvaluateInFrame((Compound)state[(0)], (Frame)arg, (Environment)state[(1)], (Globals)state[(2)]); break;
                case 58: returnval = EvaluateSegment(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (Environment)state[(3)], (Globals)state[(4)]); break;
                case 59:
                {
                    // Last staged-environment case; the shared static field is written again here.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    returnval = BuildExpansion(InternalFunction.addjoinresult, (Globals)state[(0)]);
                    break;
                }
            }
            // Reached by every case that did not return early. Filter cases whose predicate gives
            // one value or none return directly instead.
            return returnval;
        }
    }
}
