/*
 * Rewrites an argument list by finding an element whose head is BitOrSymbol, either bare or
 * wrapped as a typed expression, and regrouping the list around that element. closureid picks one
 * of four method families: Sequence, Group, Batch or Pairs. The families differ only in their
 * continuation labels and in the operator symbol their join applies. A scan walks the list left to
 * right and builds a frame with these bindings: Slot1 for the elements before the match,
 * FunctionTwoSymbol for the matched head, Slot3 for that element's operands and Slot2 for the
 * elements after it. Later match positions are chained lazily through interleave. apply adjoins a
 * resulting frame to the closure environment and runs the join, and every continuation reaches
 * back into the class through call, whose switch labels must agree with those passed to
 * GenericPromise and GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.PrecedenceRules
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// Closure whose behaviour is fixed at construction by closureid. It is also the callback
    /// target for its own promises and internal functions, through the call override.
    /// </summary>
    public class SequenceClosure : ClosureAtom
    {
        /// <summary>
        /// Entry point for closure id 3. It starts the scan with an empty PairFrame, so the only
        /// bindings in a result frame are those the scan adds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp is passed as both the scan position and the segment start, so the Slot1 prefix
            // begins empty because its start and end are the same cell.
            return EvaluateSequenceFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans exp for the first element that EvaluateSequenceItem accepts. iseg stays at the
        /// head of the list while exp advances, so Slot1 always covers iseg up to the current
        /// element. On a hit, that element's frames are interleaved with a promise labelled 10,
        /// which case 10 of call turns into a fresh scan from the next cell. A list with no
        /// matching element gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFrom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before the Slot1 binding, so the resumed scan binds its own new
            // segment instead of stacking a second Slot1 on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Spans iseg up to exp. setEnd mutates this object in place as the loop advances, so
            // the Slot1 binding made next follows the scan position without being rebound.
            SegmentAtom segment = new SegmentAtom(iseg, (Compound) exp);
            // addBinding returns the extended frame, and only cframe holds it; outerframe still
            // has the frame without this binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            while (((Compound) exp) != Compound.nil)
            {
                // A non-empty stream means the element at exp matched. The promise captures exp
                // itself rather than exp.cdr, because case 10 of call takes the cdr when it
                // resumes.
                if ((result = EvaluateSequenceItem(((Compound) exp), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new Object[]{((Compound) exp), (Compound) iseg, outerframe, env, globals}));
                // Example: for args (p q r) with no match at p, exp becomes (q r) and the segment
                // end moves there, so Slot1 now covers just p.
                exp = exp.cdr;
                segment.setEnd((Compound) exp);
            }
            // exp is nil once the loop ends, so this call always yields theEmptyStream.
            return EvaluateSequenceItem(((Compound) exp), cframe, env, globals);
        }

        /// <summary>
        /// Tests the element at the head of exp. For each frame it yields, the flatmap with label 9
        /// runs BindRestSegment through call with exp.cdr as saved state, which binds Slot2 to the
        /// elements after the match. An empty list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                // The state array order (rest of list, environment, globals) is the order case 9
                // of call reads it back.
                return EvaluateElement(((Sexp) exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 9. cframe is the frame produced for the matched element, which
        /// arrives as the flatmap argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Slot2 to a segment from exp to the end of the list, that is, everything after
            // the matched element. The extended frame itself is the returned value, so each match
            // contributes one frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs the element through WfeHelper.wfeCheckExpression. A null result rejects the element
        /// with theEmptyStream; any other result is treated as a Compound and its head is tested
        /// next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned, so the head test sees the checked value, not the raw element.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateTypedElement(((Compound) exp), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an element whose car is BitOrSymbol, or whose car is a typed expression with
        /// BitOrSymbol inside. Anything else, including nil, gives theEmptyStream. On a match,
        /// FunctionTwoSymbol is bound to the car as written, typed wrapper included, and the
        /// operands after it go on to Slot3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                // The element is rejected only when both tests fail. typedExpressionp is checked
                // before getExpression, so getExpression is reached only on a typed expression.
                if (!exp.car.equalp((Sexp) OperatorSymbols.BitOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // The car is bound before exp moves past it, because the next step drops it from
                // exp.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp now holds only the matched element's operands, which become Slot3.
            return BindTypedRest(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Slot3 to every operand of the matched element, from exp through to the end of
            // that element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the list from the frame's bindings, so env must already hold the chosen frame;
        /// apply and call arrange this by adjoining it. The value of FunctionTwoSymbol is applied
        /// to the Slot3 operands, that result is wrapped as a one-element list and passed to
        /// ParenSymbol's value, and the parenthesised value is consed onto Slot2. The Slot1
        /// elements are appended in front, and PostDecrementSymbol's value is applied to the whole
        /// list. Example: Slot1 (p), a matched element with operands (x y), and Slot2 (r) give the
        /// list p, Paren of the FunctionTwo result for (x y), r.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClosureJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point for closure id 2. It matches the Sequence scan but resumes through label 7
        /// and binds Slot2 through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroup(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateGroupFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as EvaluateSequenceFrom. Slot1 grows from iseg as exp advances, the first hit
        /// is interleaved with a label-7 promise that resumes one cell later, and no match gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupFrom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved before Slot1 is bound, so case 7 of call resumes with a frame free of this
            // scan's segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, (Compound) exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            while (((Compound) exp) != Compound.nil)
            {
                // The promise stores the current cell, and case 7 of call advances to its cdr.
                if ((result = EvaluateGroupElement(((Compound) exp), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new Object[]{((Compound) exp), (Compound) iseg, outerframe, env, globals}));
                exp = exp.cdr;
                segment.setEnd((Compound) exp);
            }
            // exp is nil here, so this always returns theEmptyStream.
            return EvaluateGroupElement(((Compound) exp), cframe, env, globals);
        }

        /// <summary>
        /// Tests the head element with EvaluateGroupItem and maps each resulting frame through
        /// label 6, which binds Slot2 to exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                return EvaluateGroupItem(((Sexp) exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label-6 continuation. The frame comes from the flatmap argument, and exp is the list
        /// after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindGroupRestFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupRestFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Slot2 runs from exp to the end of the list, and the extended frame is returned as
            // the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// A null result from wfeCheckExpression rejects the element; otherwise the checked value
        /// goes on to the head test as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateTypedGroupItem(((Compound) exp), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same acceptance rule as EvaluateTypedElement: a bare BitOrSymbol head or a typed
        /// expression wrapping it. Nil and all other heads give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedGroupItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                if (!exp.car.equalp((Sexp) OperatorSymbols.BitOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // FunctionTwoSymbol holds the head as written, so a typed wrapper reaches the join
                // unchanged.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindTypedGroupRest(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedGroupRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Slot3 receives every operand of the matched element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as ApplyClosureJoin: Slot1, then Paren of FunctionTwo applied to Slot3,
        /// then Slot2. The final operator here is PostIncrementSymbol's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGroupJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point for closure id 1. It uses labels 4 and 3 for its continuations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateBatchFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as EvaluateSequenceFrom. The first hit is interleaved with a label-4 promise
        /// that restarts one cell further on, using the same iseg and the frame without Slot1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBatchFrom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, (Compound) exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            while (((Compound) exp) != Compound.nil)
            {
                // A non-empty stream marks a match at exp; earlier cells were skipped and are now
                // in the Slot1 segment.
                if ((result = EvaluateBatchElement(((Compound) exp), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new Object[]{((Compound) exp), (Compound) iseg, outerframe, env, globals}));
                exp = exp.cdr;
                segment.setEnd((Compound) exp);
            }
            // Reached only with exp nil, so the result is theEmptyStream.
            return EvaluateBatchElement(((Compound) exp), cframe, env, globals);
        }

        /// <summary>
        /// Maps each frame for the head element through label 3, which binds Slot2 to the elements
        /// after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBatchElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                return EvaluateBatchItem(((Sexp) exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label-3 continuation. cframe is the matched element's frame, passed as the flatmap
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBatchRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindBatchRestFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBatchRestFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Slot2 to everything from exp to the end of the list and returns the extended
            // frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Elements that wfeCheckExpression maps to null are rejected with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateTypedBatchItem(((Compound) exp), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a head equal to BitOrSymbol, or a typed expression wrapping it. Nil and any
        /// other head give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedBatchItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                if (!exp.car.equalp((Sexp) OperatorSymbols.BitOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // The head is bound as written, and only its operands are passed on.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindTypedBatchRest(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedBatchRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Slot3 covers all operands of the matched element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as ApplyClosureJoin, with DotSymbol's value as the operator applied to
        /// the rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBatchJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point for closure id 0. It uses labels 1 and 0 for its continuations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluatePairsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as EvaluateSequenceFrom, resuming through label 1. Each resumed scan keeps the
        /// original iseg, so Slot1 in a later match still starts at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairsFrom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, (Compound) exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            while (((Compound) exp) != Compound.nil)
            {
                // Example: in (p q r s) with matches at q and s, the first frame has Slot1 (p),
                // and the label-1 promise later yields a frame with Slot1 (p q r).
                if ((result = EvaluatePairItem(((Compound) exp), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{((Compound) exp), (Compound) iseg, outerframe, env, globals}));
                exp = exp.cdr;
                segment.setEnd((Compound) exp);
            }
            // exp is nil after the loop, so this gives theEmptyStream.
            return EvaluatePairItem(((Compound) exp), cframe, env, globals);
        }

        /// <summary>
        /// Maps each frame for the head element through label 0, which binds Slot2 to exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                return EvaluatePairElement(((Sexp) exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label-0 continuation. The frame arrives as the flatmap argument, and exp is the list
        /// after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairsRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindPairsRestFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairsRestFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Slot2 runs from exp to the end of the list, and the extended frame is the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// A null result from wfeCheckExpression rejects the element with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateTypedPairElement(((Compound) exp), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same acceptance rule as the other families: a bare BitOrSymbol head or a typed
        /// expression wrapping it. Nil and other heads give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedPairElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((Compound) exp) != Compound.nil)
            {
                if (!exp.car.equalp((Sexp) OperatorSymbols.BitOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // The matched head is bound before exp steps past it to the operands.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindTypedPairRest(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPairRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Slot3 covers every operand of the matched element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as ApplyClosureJoin, with CastSymbol's value as the operator applied to
        /// the rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairsJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Dispatch for every continuation this class creates. Labels 0, 3, 6 and 9 finish a match
        /// by binding Slot2; state holds the rest of the list, the environment and globals, and arg
        /// is the frame. Labels 1, 4, 7 and 10 resume a scan one cell past the saved position, with
        /// the original segment start and the outer frame. Labels 2, 5, 8 and 11 adjoin a frame to
        /// the closure's own env and run the join. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Pairs family: binds Slot2 to the saved rest of the list in the frame passed as
                // arg.
                case 0:
                    result = BindPairsRest(((Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                // Pairs family: resumes the scan at the cdr of the saved cell.
                case 1:
                    result = EvaluatePairsFrom(((Compound) state[0]).cdr, ((Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
                    break;
                // Pairs family: joins each frame when apply was given CallXOperatorSymbol.
                case 2:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult before the join reads it, so that field holds
                    // the last environment built by any such case.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead()));
                    result = ApplyPairsJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                // Batch family: cases 3, 4 and 5 mirror cases 0, 1 and 2.
                case 3:
                    result = BindBatchRest(((Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 4:
                    result = EvaluateBatchFrom(((Compound) state[0]).cdr, ((Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
                    break;
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead()));
                    result = ApplyBatchJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                // Group family: cases 6, 7 and 8 mirror cases 0, 1 and 2.
                case 6:
                    result = BindGroupRest(((Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 7:
                    result = EvaluateGroupFrom(((Compound) state[0]).cdr, ((Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
                    break;
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead()));
                    result = ApplyGroupJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                // Sequence family: cases 9, 10 and 11 mirror cases 0, 1 and 2.
                case 9:
                    result = BindRestSegment(((Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 10:
                    result = EvaluateSequenceFrom(((Compound) state[0]).cdr, ((Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
                    break;
                // Joins with the closure's own env plus the frame from arg, not with the
                // environment saved by the scan.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead()));
                    result = ApplyClosureJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the family apply runs: 3 Sequence, 2 Group, 1 Batch, 0 Pairs. Only the
        /// constructor sets it.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The environment goes to the base ClosureAtom, which apply and call then read as env.
        /// </summary>
        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the scan that closureid selects on args. If exp is not CallXOperatorSymbol, only
        /// the first frame (tmp.getHead()) is joined, giving a single rewrite. If it is, every
        /// frame is joined lazily through flatmap with the family's label. When nothing matches,
        /// the result depends on exp, as handled at the end.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // An id outside 0 to 3 matches no case and leaves tmp and result null; the final test
            // then fails, so null is returned.
            switch (closureid)
            {
                case 3:
                    tmp = EvaluateSequence(args, env, globals);
                    // The non-CallX path adjoins the head frame directly. The CallX path defers
                    // each join to call, which also adjoins to env.
                    if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp) != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyClosureJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp.getHead())), globals);
                        else
                            result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{globals}));
                    break;
                case 2:
                    tmp = EvaluateGroup(args, env, globals);
                    if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp) != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyGroupJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp.getHead())), globals);
                        else
                            result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{globals}));
                    break;
                case 1:
                    tmp = EvaluateBatch(args, env, globals);
                    if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp) != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyBatchJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp.getHead())), globals);
                        else
                            result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{globals}));
                    break;
                case 0:
                    tmp = EvaluatePairs(args, env, globals);
                    if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp) != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyPairsJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp.getHead())), globals);
                        else
                            result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{globals}));
                    break;
            }
            // tmp is theEmptyStream only when the scan found no matching element.
            if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp) == OperatorSymbols.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp) == null ? "Out of the language" : (exp).ToString());
            return result;
        }
    }
}
