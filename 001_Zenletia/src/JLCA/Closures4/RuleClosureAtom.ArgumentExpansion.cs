/*
 * Matches a rule's argument expression against nested functor patterns and returns a stream of
 * binding frames, one for each way the match succeeds. Each pattern-check method asks
 * WfeHelper.wfeFunctorCheckExpression whether an expression has a given head symbol, then passes
 * its tail to a step that either binds a value into the frame or tests that the tail is empty. A
 * returned Frame counts as one successful result, and KStream.theEmptyStream counts as failure.
 * Multi-step matches chain through flatmap and interleave, using GenericInternalFunction and
 * GenericPromise continuations that carry the remaining list, the environment and the globals.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Closures4
{
    public partial class RuleClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a DollarCall-headed expression and expands its argument tail. The
        /// helper's return value replaces exp, so the cdr is read from the checked expression; any
        /// other shape yields no frames.
        /// </summary>
        public Flowable ExpandFirstArgument(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarCall)) != null) { return ExpandArgumentList((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        /// <summary>
        /// Matches the first argument, then flatmaps continuation 12 with the remaining arguments
        /// (cdr), so each frame from the head is extended by matching the rest. An empty argument
        /// list yields the empty stream rather than the incoming frame, so a call with no arguments
        /// never matches here.
        /// </summary>
        public Flowable ExpandArgumentList(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) { return EvaluateThenFlatten(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals })); } else { return (KStream.theEmptyStream); }
        }

        public Flowable BindRemainingSegment(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds the entire remaining list as one segment, passing the same list as both
            // segment arguments.
            return BindSegmentToFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentToFrame(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // addBinding returns a frame, and that result is returned as the single match. Rest2
            // holds a SegmentAtom over exp that is closed by Compound.nil.
            cframe = cframe.addBinding(new Binding(SymbolNames.Rest2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable EvaluateThenFlatten(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable t = null;
            // The DollarDot match runs first, and continuation 11 then runs once per frame it
            // yields, carrying the original expression rather than its tail.
            t = MatchExpressionOperand(exp, cframe, env, globals);
            return t.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, env, globals }));
        }

        public Flowable BindExpressionToFrame(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Records the whole expression under RightSide in a new frame and returns it as the
            // single result.
            cframe = cframe.addBinding(new Binding(SymbolNames.RightSide, exp));
            return cframe;
        }

        public Flowable MatchExpressionOperand(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Same shape as the DollarCall check, but for DollarDot; the tail goes to
            // ExpandOperandList, which binds it as a segment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDot)) != null) { return ExpandOperandList((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ExpandOperandList(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentToFrameAlt(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentToFrameAlt(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Uses Rest1, unlike the Rest2 and Rest bindings made by the other segment binders, so
            // one frame can hold several segments without overwriting them.
            cframe = cframe.addBinding(new Binding(SymbolNames.Rest1, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable EvaluateThenFlattenAlt(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable t = null;
            // The results of the DollarShort test, interleaved with its promised alternative, are
            // flatmapped through continuation 10 with the original expression.
            t = InterleaveWithPromise2(exp, cframe, env, globals);
            return t.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
        }

        public Flowable BindExpressionAlt(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds the expression under DestType; BindExpressionFrame makes the same binding on
            // the operand path.
            cframe = cframe.addBinding(new Binding(SymbolNames.DestType, exp));
            return cframe;
        }

        public Flowable InterleaveWithPromise2(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise captures the frame as it was on entry, so the deferred alternative
            // starts from the same bindings as the DollarShort attempt.
            Frame cf = cframe;
            Flowable t = null;
            t = MatchSingleRule(exp, cframe, env, globals);
            // interleave merges the first attempt's stream with the promised one, so frames from
            // both alternatives reach the caller.
            return t.interleave(new Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, cf, env, globals }));
        }

        /// <summary>
        /// Forwards to the DollarLong test.
        /// </summary>
        public Flowable DelegateToNestedMatch(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchTerminalTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Forwards to the DollarInteger test.
        /// </summary>
        public Flowable DelegateToSecondMatch(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAdditionalRule(exp, cframe, env, globals);
        }

        public Flowable MatchTerminalTail(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only a bare DollarLong form. For example, (DollarLong) has a nil tail and
            // returns cframe unchanged, while (DollarLong x) has tail (x) and fails.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null) { return ReturnFrameIfNil((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Pure test: on success the frame is returned unchanged and nothing is bound.
            if (exp == Compound.nil) { return cframe; } else { return (KStream.theEmptyStream); }
        }

        public Flowable MatchAdditionalRule(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only a bare DollarInteger form, under the same nil-tail rule as the
            // DollarLong check.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null) { return ReturnFrameIfEmptyTail((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ReturnFrameIfEmptyTail(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the incoming frame only when no arguments follow the head symbol.
            if (exp == Compound.nil) { return cframe; } else { return (KStream.theEmptyStream); }
        }

        public Flowable MatchSingleRule(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only a bare DollarShort form; this is the first alternative tried by
            // InterleaveWithPromise2.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort)) != null) { return ReturnFrameIfEndOfList((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ReturnFrameIfEndOfList(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty tail means success with the frame untouched; any trailing element means no
            // match.
            if (exp == Compound.nil) { return cframe; } else { return (KStream.theEmptyStream); }
        }

        public Flowable MatchCallOperand(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Entry point of the second path, which accepts Epair-headed expressions and walks
            // their operand list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null) { return EvaluateOperandSequence((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable EvaluateOperandSequence(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches the head operand with interleaved alternatives, then flatmaps continuation 7
            // over the rest of the list. As in ExpandArgumentList, an empty list gives no frames.
            if (exp != Compound.nil) { return EvaluateInterleavedOperand(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals })); } else { return (KStream.theEmptyStream); }
        }

        public Flowable EvaluateSingleOperand3(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires a list of exactly one element. For example, (a) is matched through
            // EvaluateOperandOrNil, while () and (a b) both yield the empty stream. Continuation 6
            // carries only the environment and globals, not an expression.
            if (exp != Compound.nil && exp.cdr == Compound.nil) { return EvaluateOperandOrNil(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { env, globals })); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ExecuteIfBranch(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds a call form headed by GetHandle and combines it with the value bound to
            // RightSide through MUtils.theexecuting. It applies that to an empty argument list,
            // crosses the results with consFunc and nil into argument lists, and passes them to
            // the function bound to StIsActivex. Each result then goes to an ifinternalfunction
            // that picks one of two continuations. RightSide must already be bound in env.
            return env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.RightSide)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Kablok.Runtime.utils.ifinternalfunction(1902, 1901, this, env, globals));
        }

        public Flowable EvaluateOperandOrNil(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards without changes to the flattening step.
            return EvaluateFlattenedOperand(exp, cframe, env, globals);
        }

        public Flowable EvaluateFlattenedOperand(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable t = null;
            // The DollarDot match binds Rest, and continuation 4 then runs for each resulting
            // frame with the original expression.
            t = MatchOperandRule(exp, cframe, env, globals);
            return t.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
        }

        public Flowable BindExpressionBinding(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds the expression under RightSide, the same key that ExecuteIfBranch later looks
            // up in its environment.
            cframe = cframe.addBinding(new Binding(SymbolNames.RightSide, exp));
            return cframe;
        }

        public Flowable MatchOperandRule(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // DollarDot check for the operand path; the tail is handed to BindOperandSegment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDot)) != null) { return BindOperandSegment((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable BindOperandSegment(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindOperandSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindOperandSegmentFrame(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds the tail under Rest, which keeps it apart from the Rest1 segment on the
            // argument path.
            cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable EvaluateInterleavedOperand(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable t = null;
            // The interleaved operand attempt produces frames, and continuation 3 then runs for
            // each of them with the original expression.
            t = InterleaveOperandPromise(exp, cframe, env, globals);
            return t.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }

        public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.DestType, exp));
            return cframe;
        }

        public Flowable InterleaveOperandPromise(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise keeps the entry frame, so the alternative is tried from the same state
            // as EvaluateArguments.
            Frame cf = cframe;
            Flowable t = null;
            t = EvaluateArguments(exp, cframe, env, globals);
            // Results from EvaluateArguments and from the promised alternative are merged by
            // interleave instead of being run one after the other.
            return t.interleave(new Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, cf, env, globals }));
        }

        public Flowable DelegateOperandMatch(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards to the operand-path DollarLong test.
            return MatchOperandTerminal(exp, cframe, env, globals);
        }

        public Flowable DelegateOperandTail(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards to the operand-path DollarInteger test.
            return MatchOperandTail(exp, cframe, env, globals);
        }

        public Flowable MatchOperandTerminal(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only a bare DollarLong operand; any argument after the head makes it fail.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null) { return ReturnFrameIfNilOperand((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ReturnFrameIfNilOperand(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the unchanged frame as one result only when the tail is nil.
            if (exp == Compound.nil) { return cframe; } else { return (KStream.theEmptyStream); }
        }

        public Flowable MatchOperandTail(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only a bare DollarInteger operand and otherwise gives no frames.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null) { return ReturnFrameIfNilTail((exp as Compound).cdr, cframe, env, globals); } else { return (KStream.theEmptyStream); }
        }

        public Flowable ReturnFrameIfNilTail(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Ends the operand chain: success returns cframe with no added binding, and any
            // trailing element gives the empty stream.
            if (exp == Compound.nil) { return cframe; } else { return (KStream.theEmptyStream); }
        }
    }
}
