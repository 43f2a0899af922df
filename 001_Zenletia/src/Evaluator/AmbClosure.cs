/*
 * Matches a nested s-expression against a fixed shape and records the pieces it captures as symbol
 * bindings in a frame, returning a stream of results where theEmptyStream means no match. Evaluate
 * starts from an empty frame and descends through two alternating kinds of step. The first kind
 * checks an expression against a symbol with wfeFunctorCheckExpression and passes on the accepted
 * expression's list without its head. The second kind is a split search over a list: for each
 * split point in order, the element there is matched and its results are flatmapped through a
 * function holding the elements after it, and the first success is interleaved with a promise that
 * holds the search state at that split. BuildExpansion reads the bound symbols back from an
 * environment and assembles a new term from them.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    using System;
    using streams = Zenletia.Kablok.Runtime.evaluator.streams;

    public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Begins the search with PairFrame.nil, so no bindings exist before the outermost segment
        /// symbol Symbols.m44302 is bound. exp is passed as both the list and the segment start
        /// because the first split begins where the list begins.
        /// </summary>
        public streams::Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            streams::Flowable result__ = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result__ = EvaluateSegment(exp, exp, frame, env, globals);
            return result__;
        }
        /// <summary>
        /// Tries the split points of the list that starts at iseg. The cells from iseg up to exp
        /// are bound to Symbols.m44302, and the remainder at exp must satisfy EvaluateSequence.
        /// Only the first split that gives a non-empty result is returned directly.
        /// </summary>
        public streams::Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // oldframe is the frame from before the m44302 binding, and it is this frame, not
            // cframe, that goes into the promise below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            streams::Flowable first = null;
            // The segment begins empty because its start and end are both iseg. Example with iseg
            // = (a b c): the first try binds an empty prefix and tests a. If that fails, exp
            // becomes (b c) and the prefix becomes (a), and b is tested. Once c has failed, exp is
            // nil, the prefix is all of (a b c) and the loop stops.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom result_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding is added once, before the loop. After that only the segment's end moves
            // through setEnd, and no new binding is added for each split.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44302, result_));
            // The increment runs exp = exp.cdr before setEnd(exp), so the segment end always
            // equals the exp that is tested next.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, result_.setEnd(exp)) {
                // This class detects failure by reference comparison with the shared
                // theEmptyStream instance. A matcher that returned some other empty stream would
                // be taken as a success and would stop the search at that split.
                if ((first = EvaluateSequence(exp, cframe, env, globals)) != streams::KStream.theEmptyStream) {
                    streams::Flowable frst = first;
                    // The promise captures this, the current exp, the segment start iseg,
                    // oldframe, env and globals. The search state at this split is therefore
                    // stored for later, and the loop does not continue now.
                    streams::Forzable nextcall = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 58, new object[] { exp, iseg, oldframe, env, globals });
                    // interleave combines the stream from this split with the deferred promise.
                    // The method returns on the first success and does not run the loop to its
                    // end.
                    return frst.interleave(nextcall);
                }
            }
            // This line runs only after the loop, when exp is nil, so EvaluateSequence takes its
            // nil branch and the result is theEmptyStream.
            return EvaluateSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches exp.car with EvaluateFunctorOperands2 in the current frame. The nil branch is
        /// what makes the final call of a failed split search return theEmptyStream.
        /// </summary>
        public streams::Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                streams::Flowable tmp9276complexexp = EvaluateFunctorOperands2(exp.car, cframe, env, globals);
                // The function captures exp.cdr, env and globals but not cframe. Anything from the
                // frame that a later step needs must therefore come through the stream values it
                // receives.
                streams::InternalFunction tmp9277clo = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 57, new object[] { exp.cdr, env, globals });
                return tmp9276complexexp.flatmap(tmp9277clo);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the whole list from exp to its end under Symbols.z144383. It does this through
        /// ExtendFrameWithSegment, passing exp as both the list and the segment start.
        /// </summary>
        public streams::Flowable EvaluateInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ExtendFrameWithSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// The assignment to the parameter cframe only gives the expression its value. The extended
        /// frame itself is what gets returned as the Flowable. SegmentAtom(exp, nil) covers exp
        /// through its last cell, so a tail (d e) is bound as (d e).
        /// </summary>
        public streams::Flowable ExtendFrameWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144383, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Passes on only expressions that wfeFunctorCheckExpression accepts for Symbols.z144081.
        /// Any other expression, or a non-null result, is handled as shown: rejected gives
        /// theEmptyStream.
        /// </summary>
        public streams::Flowable EvaluateFunctorOperands2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144081)) != null) 
            {
                // The accepted expression is cast to Compound and its head is dropped with cdr, so
                // only the arguments reach the split search. For (h x y) the search receives (x
                // y).
                return EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the operand split search with the segment beginning at the first argument.
        /// </summary>
        public streams::Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => EvaluateOperandsSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Runs the same split search as EvaluateSegment one level deeper. Here the prefix is bound
        /// to Symbols.z144305, and each remainder is tested by EvaluateOperandSequence.
        /// </summary>
        public streams::Flowable EvaluateOperandsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            streams::Flowable first = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom result_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144305, result_));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, result_.setEnd(exp)) {
                if ((first = EvaluateOperandSequence(exp, cframe, env, globals)) != streams::KStream.theEmptyStream) {
                    streams::Flowable frst = first;
                    // This promise also receives oldframe, the frame without the z144305 binding.
                    streams::Forzable nextcall = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 56, new object[] { exp, iseg, oldframe, env, globals });
                    return frst.interleave(nextcall);
                }
            }
            // exp is nil at this point, so the call returns theEmptyStream.
            return EvaluateOperandSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// The element at exp.car must pass EvaluateFunctorTail2. Its results are flatmapped with a
        /// function that holds the operands after it. A nil exp gives theEmptyStream.
        /// </summary>
        public streams::Flowable EvaluateOperandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                streams::Flowable tmp9278complexexp = EvaluateFunctorTail2(exp.car, cframe, env, globals);
                streams::InternalFunction tmp9279clo = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 55, new object[] { exp.cdr, env, globals });
                return tmp9278complexexp.flatmap(tmp9279clo);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the operands from exp onward under Symbols.m44382 and returns the extended frame.
        /// </summary>
        public streams::Flowable EvaluateOperandsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ExtendFrameWithOperands(exp, exp, cframe, env, globals);
        /// <summary>
        /// As in ExtendFrameWithSegment, the returned Flowable is the frame that has the new
        /// binding.
        /// </summary>
        public streams::Flowable ExtendFrameWithOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44382, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Accepts only expressions that pass the check for Symbols.z144793, and hands their
        /// argument list to the next split search.
        /// </summary>
        public streams::Flowable EvaluateFunctorTail2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144793)) != null) 
            {
                return EvaluateFunctorArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// The segment start equals the start of the argument list.
        /// </summary>
        public streams::Flowable EvaluateFunctorArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => EvaluateArgumentsSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Splits the argument list. The prefix is bound to Symbols.m43556, and the remainder must
        /// satisfy EvaluateBindingPair. Because that method needs exactly two elements, only one
        /// split can succeed. For (p q r s) the remainders tried are (p q r s), (q r s), (r s) and
        /// (s). Only (r s) can pass, and in that case m43556 is (p q).
        /// </summary>
        public streams::Flowable EvaluateArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            streams::Flowable first = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom result_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43556, result_));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, result_.setEnd(exp)) {
                if ((first = EvaluateBindingPair(exp, cframe, env, globals)) != streams::KStream.theEmptyStream) {
                    streams::Flowable frst = first;
                    streams::Forzable nextcall = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 54, new object[] { exp, iseg, oldframe, env, globals });
                    return frst.interleave(nextcall);
                }
            }
            // The loop has ended with exp nil, so this call takes the nil branch and returns
            // theEmptyStream.
            return EvaluateBindingPair(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires the remainder to hold exactly two elements. The first is bound unchanged to
        /// Symbols.m44794, and the second must match EvaluateFinalArgument. For (a b), b is passed
        /// on; (a) and (a b c) give theEmptyStream.
        /// </summary>
        public streams::Flowable EvaluateBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The binding is added before the length check. On failure the extended frame is
                // discarded, since theEmptyStream is returned in its place.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44794, exp.car));
                exp = exp.cdr;
            }
            else
                return streams::KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Unlike the flatmap steps, this step passes the frame holding the m44794 binding
                // straight down. The last element is therefore matched in that same frame.
                return EvaluateFinalArgument(exp.car, cframe, env, globals);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// The last element must pass the check for Symbols.z144795, and its arguments go to
        /// EvaluateArgumentChain.
        /// </summary>
        public streams::Flowable EvaluateFinalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144795)) != null) 
            {
                return EvaluateArgumentChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must match EvaluateArgumentHead. Its results are flatmapped with a
        /// function holding the arguments after it. An empty argument list gives theEmptyStream.
        /// </summary>
        public streams::Flowable EvaluateArgumentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                streams::Flowable tmp9280complexexp = EvaluateArgumentHead(exp.car, cframe, env, globals);
                streams::InternalFunction tmp9281clo = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 53, new object[] { exp.cdr, env, globals });
                return tmp9280complexexp.flatmap(tmp9281clo);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the arguments from exp onward under Symbols.m44796 by way of
        /// ExtendFrameWithArguments, with exp as both list and start.
        /// </summary>
        public streams::Flowable EvaluateArgumentsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ExtendFrameWithArguments(exp, exp, cframe, env, globals);
        /// <summary>
        /// Returns the frame extended with a SegmentAtom that runs from exp to the end of the list.
        /// </summary>
        public streams::Flowable ExtendFrameWithArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44796, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Checks the expression against Symbols.m43816 and sends its arguments into one more split
        /// search.
        /// </summary>
        public streams::Flowable EvaluateArgumentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null) 
            {
                return EvaluateArgumentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        public streams::Flowable EvaluateArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => EvaluateChainSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// This split search binds its prefix to Symbols.z144227 and tests each remainder with
        /// EvaluateChainList. As in EvaluateSegment, the promise receives the frame from before
        /// that binding.
        /// </summary>
        public streams::Flowable EvaluateChainSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            streams::Flowable first = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom result_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144227, result_));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, result_.setEnd(exp)) {
                if ((first = EvaluateChainList(exp, cframe, env, globals)) != streams::KStream.theEmptyStream) {
                    streams::Flowable frst = first;
                    streams::Forzable nextcall = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 52, new object[] { exp, iseg, oldframe, env, globals });
                    return frst.interleave(nextcall);
                }
            }
            // exp is nil at this point, so the result is theEmptyStream.
            return EvaluateChainList(exp, cframe, env, globals);
        }
        /// <summary>
        /// The element at the split point must pass EvaluateChainStart. Its results are flatmapped
        /// with a function that holds the elements after it.
        /// </summary>
        public streams::Flowable EvaluateChainList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                streams::Flowable tmp9282complexexp = EvaluateChainStart(exp.car, cframe, env, globals);
                streams::InternalFunction tmp9283clo = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 51, new object[] { exp.cdr, env, globals });
                return tmp9282complexexp.flatmap(tmp9283clo);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the list from exp onward under Symbols.m44228 by way of ExtendFrameWithChain.
        /// </summary>
        public streams::Flowable EvaluateChainInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ExtendFrameWithChain(exp, exp, cframe, env, globals);
        /// <summary>
        /// Returns the frame extended with a SegmentAtom that runs from exp to the end of the list.
        /// </summary>
        public streams::Flowable ExtendFrameWithChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44228, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// This is the innermost check. Expressions headed by Symbols.z144145 have their arguments
        /// bound as a whole by EvaluateChainRest, and no split search happens below this level.
        /// </summary>
        public streams::Flowable EvaluateChainStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null) 
            {
                return EvaluateChainRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return streams::KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes exp as both the list and the segment start, so all arguments of the z144145
        /// expression are bound together.
        /// </summary>
        public streams::Flowable EvaluateChainRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ExtendFrameWithChainRest(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds those arguments under Symbols.z143817 and returns the extended frame. Nothing more
        /// is required of the arguments.
        /// </summary>
        public streams::Flowable ExtendFrameWithChainRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Builds the term from values looked up in env. A cross with appendFunc splices a bound
        /// segment in front, a cross with consFunc puts one element in front, and apply is called
        /// on a looked-up value with the list built so far. Reading from the inside out: m43816
        /// gets z144227 then m44228, and that result, followed by m44796, goes to z144795. m43556,
        /// then m44794, then z144795's result go to z144793. z144305, z144793's result and m44382
        /// go to z144081. Finally m44060 gets m44302, z144081's result and z144383.
        /// </summary>
        public streams::Flowable BuildExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) =>
            env.lookupVariable(Symbols.m44060).apply(
                env.lookupVariable(Symbols.m44302).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                    env.lookupVariable(Symbols.z144081).apply(
                        env.lookupVariable(Symbols.z144305).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                            env.lookupVariable(Symbols.z144793).apply(
                                env.lookupVariable(Symbols.m43556).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                    env.lookupVariable(Symbols.m44794).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                        env.lookupVariable(Symbols.z144795).apply(
                                            env.lookupVariable(Symbols.m43816).apply(
                                                env.lookupVariable(Symbols.z144227).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                                    env.lookupVariable(Symbols.m44228).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (streams::Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                                (streams::Flowable) null, globals)
                                            .cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                                env.lookupVariable(Symbols.m44796).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (streams::Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                            (streams::Flowable) null, globals)
                                        .cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (streams::Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                (streams::Flowable) null, globals)
                            .cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                env.lookupVariable(Symbols.m44382).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (streams::Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                        (streams::Flowable) null, globals)
                    .cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        env.lookupVariable(Symbols.z144383).cross((streams::InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (streams::Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                (streams::Flowable) null, globals);
    }
}
