/*
 * Matches an s-expression as a sequence form. The head must equal one of twenty-five keyword
 * constants, either directly or as the inner expression of a typed expression, and each later
 * element must pass AMHelper.isType against Keywords.m24400, the type the constructor binds to
 * this object. Results travel as Flowable streams of frames: KStream.theEmptyStream means no
 * match, and each surviving frame is one way to succeed. smatch seeds the empty PairFrame.nil
 * frame, EvaluateExpression checks the shape, and EvaluateBody matches the head and then flatmaps
 * each resulting frame into EvaluateSequence and EvaluateRemaining for the tail. Deferred steps
 * are packed into GenericInternalFunction or GenericPromise objects that carry a label and a state
 * array, and the call switch unpacks them, so each label and its array layout must stay in step
 * between the code that builds it and call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Property matcher whose results are streams of frames. In the shown code every successful
    /// path hands back the frame it was given, unchanged, so the stream's length counts the matches
    /// and adds no bindings.
    /// </summary>
    public class SequenceForm : Property {
        /// <summary>
        /// Entry for a whole expression. A null from WfeHelper.wfeCheckExpression means the
        /// expression is not well formed, and it becomes the empty stream instead of an exception.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // The checked value replaces exp, and the cast to Compound in the next line relies on
            // that checked value being a list.
            if ((object) (exp = WfeHelper.wfeCheckExpression((Sexp) exp)) != null)
            {
                return EvaluateBody((Compound) exp,cframe,env,globals);
            }
            else
            {
                 // The empty stream is the failure value throughout this class, and callers
                 // compare against it by reference.
                 return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the list into its head and tail. The head goes through the keyword matchers, and
        /// the tail is matched once for each frame the head yields. An empty list fails, because a
        /// form needs a head.
        /// </summary>
        public Flowable EvaluateBody(Compound exp,Frame cframe,Environment env,Globals globals) {
            if (exp != Compound.nil)
            {
                // flatmap runs label 25 once for each head frame, with that frame as arg. The
                // state array is {tail, env, globals}, the layout that case 25 in call reads.
                return EvaluateInterleaved((Sexp) exp.car,cframe,env,globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this,25, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                 return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the tail walk with the whole tail given as both the list still to check and the
        /// iseg argument. For the list (K a b), this is called with (a b).
        /// </summary>
        public Flowable EvaluateSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
            return EvaluateRemaining((Compound) exp,(Compound) exp,(Frame) cframe,env,globals);
        }
        /// <summary>
        /// Checks the elements of exp one at a time while threading cframe through them. Returns
        /// the final frame once the list is used up, or the empty stream as soon as one element
        /// fails.
        /// </summary>
        public Flowable EvaluateRemaining(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Flowable result = null;
            // Elements whose result is a single frame are handled in this loop, so a long tail of
            // such elements uses no recursion and no extra stream objects.
            while (exp != Compound.nil)
                if ((object) (result = RequireSequenceType((Sexp) exp.car,cframe,env,globals)) != (object) KStream.theEmptyStream)
                {
                    // The list advances before the branch, so the continuation built below starts
                    // from the element after the one just checked.
                    exp = exp.cdr;
                    // A single-frame result needs no fan-out: its frame becomes the current one
                    // and the loop goes on. For (a b), if a yields one frame, then b is checked
                    // with that frame.
                    if (result.isSingletonStream())
                    {
                        cframe = (Frame) result.getHead();
                    }
                    else
                    {
                        // With more than one frame, or a stream not yet known, each frame resumes
                        // the walk through label 24. The state array is {rest, iseg, env,
                        // globals}, and the frame arrives as arg.
                        return result.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this,24, new object[] {exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // This branch is reached only while exp is non-nil, so ResultIfEndOfList
                    // returns the empty stream here: one failing element fails the whole sequence.
                    return ResultIfEndOfList((Compound) exp,cframe,env,globals);
                }
            // The loop has ended because exp is nil, so this returns the last cframe. An empty
            // tail therefore succeeds with the frame unchanged.
            return ResultIfEndOfList((Compound) exp,cframe,env,globals);
        }
        /// <summary>
        /// Element test. The element must satisfy the Keywords.m24400 type in env, the same key the
        /// constructor binds this object to, so nested elements can be checked against that type as
        /// well.
        /// </summary>
        public Flowable RequireSequenceType(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // The test is a yes-or-no check. On success the incoming frame is returned as the
            // stream, with no new bindings.
            if (!AMHelper.isType((Sexp) Keywords.m24400,(Sexp) exp,(Environment) env,(Globals) globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Turns the position in the list into the final answer: the frame when the list is used
        /// up, and failure otherwise.
        /// </summary>
        public Flowable ResultIfEndOfList(Compound exp,Frame cframe,Environment env,Globals globals) {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                 return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the stream of frames from testing exp against all twenty-five keyword matchers.
        /// Only the MatchKeyword25 test runs now. The rest sit behind a promise, so the later
        /// matchers run only when a consumer pulls past the first result.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Frame tcframe = cframe;
            Flowable s1 = null;
            s1 = MatchKeyword25((Sexp) exp,(Frame) cframe,(Environment) env,(Globals) globals);
            // Label 23 starts the chain in call: each label k runs MatchKeyword(k+1) and
            // interleaves it with a promise for label k-1, down to label 0. The order of tests is
            // therefore MatchKeyword25, then 24, and so on to 01.
            return s1.interleave((Forzable) new GenericPromise((DelayedCallInterface) this,23, new object[] {exp, tcframe, env, globals}));
        }
        /// <summary>
        /// The last matcher in the chain, reached through label 0. Every MatchKeyword method has
        /// the same form and differs only in its constant.
        /// </summary>
        public Flowable MatchKeyword01(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // The two ifs are nested with no braces, so failure needs both a plain mismatch and a
            // failed typed-expression check. A plain match, or a typed expression whose inner
            // expression matches, falls through and returns cframe.
            if (!exp.equalp((Sexp) Keywords.z124369))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124369))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword02(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24368))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24368))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword03(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124367))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124367))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword04(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24366))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24366))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword05(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124365))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124365))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword06(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24364))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24364))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword07(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124363))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124363))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword08(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24362))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24362))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword09(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124361))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124361))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword10(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24360))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24360))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword11(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124359))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124359))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword12(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24358))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24358))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword13(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124357))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124357))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword14(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24356))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24356))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword15(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124355))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124355))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword16(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24354))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24354))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword17(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124353))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124353))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword18(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24352))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24352))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword19(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124351))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124351))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword20(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24350))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24350))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword21(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124349))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124349))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword22(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24348))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24348))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword23(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124347))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124347))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeyword24(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.m24346))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.m24346))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The first matcher tried, called directly from EvaluateInterleaved rather than through a
        /// promise.
        /// </summary>
        public Flowable MatchKeyword25(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (!exp.equalp((Sexp) Keywords.z124345))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) Keywords.z124345))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Dispatcher for every deferred step this class creates. The label picks the step and the
        /// state array supplies its arguments. For labels 24 and 25 the current frame arrives in
        /// arg, and for the others it is inside the state array.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) {
            Flowable result = null;
            switch (label)
            {
                // Ends the keyword chain. Label 0 runs MatchKeyword01 alone and has no further
                // promise.
                case 0:
                    result = MatchKeyword01((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]);
                    break;
                case 1:
                    // Labels 1 to 23 each reuse their state array {exp, frame, env, globals}
                    // unchanged for the next lower label, so every matcher sees the same
                    // expression and the same starting frame.
                    result = MatchKeyword02((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,0, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 2:
                    result = MatchKeyword03((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,1, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 3:
                    result = MatchKeyword04((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,2, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 4:
                    result = MatchKeyword05((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,3, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 5:
                    result = MatchKeyword06((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,4, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 6:
                    result = MatchKeyword07((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,5, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 7:
                    result = MatchKeyword08((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,6, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 8:
                    result = MatchKeyword09((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,7, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 9:
                    result = MatchKeyword10((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,8, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 10:
                    result = MatchKeyword11((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,9, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 11:
                    result = MatchKeyword12((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,10, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 12:
                    result = MatchKeyword13((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,11, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 13:
                    result = MatchKeyword14((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,12, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 14:
                    result = MatchKeyword15((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,13, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 15:
                    result = MatchKeyword16((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,14, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 16:
                    result = MatchKeyword17((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,15, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 17:
                    result = MatchKeyword18((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,16, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 18:
                    result = MatchKeyword19((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,17, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 19:
                    result = MatchKeyword20((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,18, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 20:
                    result = MatchKeyword21((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,19, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 21:
                    result = MatchKeyword22((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,20, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 22:
                    result = MatchKeyword23((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,21, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 23:
                    result = MatchKeyword24((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this,22, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 24:
                    // Resumes EvaluateRemaining for one frame produced by a multi-frame element
                    // result. state[0] is the unchecked rest of the list, not the element just
                    // checked.
                    result = EvaluateRemaining((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);
                    break;
                case 25:
                    // Moves from a matched head to its tail. This state array has only three
                    // entries, so env and globals sit at indices 1 and 2, unlike the other labels.
                    result = EvaluateSequence((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
                    break;
            }
            // A label not listed above leaves result null.
            return result;
        }
        /// <summary>
        /// Binds this matcher in the given environment under Keywords.m24400. This lets the isType
        /// checks in RequireSequenceType find the same type the form registers.
        /// </summary>
        public SequenceForm(Environment e,Globals g) {
            this.env = e;
            this.globals = g;
            // type is set before the binding below, so the object is fully set up by the time it
            // becomes reachable through env.
            this.type = Keywords.m24400;
            env.defineVariable((Sexp) Keywords.m24400,(Flowable) this);
        }
        /// <summary>
        /// Public matching entry point. It starts from the empty PairFrame.nil frame, and the
        /// returned stream is empty when exp is not a sequence form of this type.
        /// </summary>
        public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
            Flowable result = null;
            // The matching code shown adds no bindings, so on success this same empty frame is
            // what comes back.
            Frame cframe = PairFrame.nil;
            result = EvaluateExpression(exp,cframe,env,globals);
            return result;
        }
    }
}
