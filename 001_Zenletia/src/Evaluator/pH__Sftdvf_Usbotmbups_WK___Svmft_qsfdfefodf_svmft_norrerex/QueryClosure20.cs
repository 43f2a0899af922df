/*
 * Rewrites an argument list by finding an element that is a compound headed by the and-operator
 * symbol (plain or typed), then rebuilding the list around that element and applying an operator
 * looked up in the environment. apply picks one of four parallel method families by closureid.
 * Each family scans the list position by position, records the prefix, operator, arguments and
 * remainder as frame bindings under slot symbols, and returns a lazy stream of such frames.
 * Continuations are GenericPromise and GenericInternalFunction objects holding a label and a state
 * array, which call later dispatches back into this class.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// This closure class implements the internal closures for the Join-Filter-Map algorithm.
    /// </summary>
    /// <remarks>
    /// This closure class implements the internal closures for the Join-Filter-Map algorithm.
    /// </remarks>
    public class QueryClosure20 : ClosureAtom
    {
        /// <summary>
        /// Starts the clause scan from PairFrame.nil with iseg equal to exp, so the prefix segment
        /// always begins at the head of the whole argument list.
        /// </summary>
        public Flowable EvaluateAllClauses(Compound exp, Environment env, Globals globals)
        {
            Frame initialFrame;
            initialFrame = PairFrame.nil;
            return EvaluateClauseSequence(exp, exp, initialFrame, env, globals);
        }

        /// <summary>
        /// Tries each position of exp in turn as the place of the and-form, while iseg stays fixed
        /// at the list head so Slot1 names the elements before the current position. At the first
        /// position whose element yields frames, it returns those frames interleaved with a promise
        /// (label 10) that resumes the scan one position further, so later matches are produced
        /// lazily. For (x (and p q) y): position 0 yields nothing, the segment end moves to ((and p
        /// q) y), and the second element matches with Slot1 covering (x).
        /// </summary>
        public Flowable EvaluateClauseSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame from before Slot1 is bound is kept, so a resumed scan binds its own Slot1
            // on top of this frame rather than on top of this call's binding.
            Frame startFrame;
            startFrame = cframe;
            Flowable result;
            result = null;
            SegmentAtom segment;
            // The segment runs from iseg up to exp; setEnd moves its end in place as the loop
            // advances, so the frame bound below sees the current prefix without being rebuilt.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
            // The increment moves exp first and then sets the segment end to the new exp; a
            // failing position falls through to the next pass, and a matching one leaves through
            // return.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((result = EvaluateFirstClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 10, new object[] { exp, iseg, startFrame, env, globals }));
            // Reached only once exp is nil, so EvaluateFirstClause returns the empty stream; this
            // is the result when no element matched.
            return EvaluateFirstClause(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluates the element at the current position and, through flatmap with label 9, hands
        /// each resulting frame together with exp.cdr to EvaluateRemainingClauses, which binds the
        /// remainder; a nil position yields the empty stream.
        /// </summary>
        public Flowable EvaluateFirstClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateClauseTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of the label 9 continuation: the frame arrives as cframe and exp is the list after
        /// the matched element.
        /// </summary>
        public Flowable EvaluateRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddRemainderBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddRemainderBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment from exp to nil is the whole rest of the list and becomes Slot2; the
            // extended frame itself is returned as the result.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Only an element accepted by WfeHelper.wfeCheckExpression is examined further, and the
        /// checked value is cast to Compound; a null from the check means this position does not
        /// match.
        /// </summary>
        public Flowable EvaluateClauseTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateClauseBody((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateClauseBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // A match needs the head to be the and-operator symbol, either directly or as the
                // expression inside a typed expression; any other head gives the empty stream.
                if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))) return KStream.theEmptyStream;
                // The head itself is bound rather than the bare symbol, so a typed head keeps its
                // type when the join later applies it as the function.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                // From here on exp holds only the arguments of the and-form.
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // An empty compound never reaches this point: it already returned the empty stream in
            // the else branch.
            return AddClauseBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddClauseBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds the arguments as Slot3; for (and p q) Slot3 covers (p q).
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the list from one frame adjoined into env: the Slot3 arguments go to the
        /// FunctionTwo value, that result is wrapped through consFunc with nil and passed to the
        /// Paren value, the Paren result is consed in front of the Slot2 remainder, and the Slot1
        /// prefix is appended before it. The LessThan value is then applied to the rebuilt list.
        /// For (x (and p q) y) the pieces are (x), the Paren result, and (y), in that order.
        /// </summary>
        public Flowable JoinClauseResults(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply
            (
                env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                (
                env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                (
                    env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil))
                ),
                null,
                globals);
        }

        /// <summary>
        /// Same scan as EvaluateAllClauses for the goal family, which apply runs when closureid is
        /// 2.
        /// </summary>
        public Flowable EvaluateAllGoals(Compound exp, Environment env, Globals globals)
        {
            Frame initialFrame;
            initialFrame = PairFrame.nil;
            return EvaluateGoalSequence(exp, exp, initialFrame, env, globals);
        }

        /// <summary>
        /// Same position-by-position scan as EvaluateClauseSequence; here the resume promise
        /// carries label 7, which call maps back to this method one element further on.
        /// </summary>
        public Flowable EvaluateGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame;
            startFrame = cframe;
            Flowable result;
            result = null;
            SegmentAtom segment;
            segment = new SegmentAtom(iseg, exp);
            // Slot1 is bound once per call; later positions in this call update the same segment
            // object through setEnd instead of adding bindings.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((result = EvaluateFirstGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 7, new object[] { exp, iseg, startFrame, env, globals }));
            // Only reached with exp equal to nil, giving the empty stream.
            return EvaluateFirstGoal(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matching frames flow through label 6 into EvaluateRemainingGoals together with the
        /// elements after the current one.
        /// </summary>
        public Flowable EvaluateFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateGoalTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddGoalsBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Slot2 to everything after the matched goal element.
        /// </summary>
        public Flowable AddGoalsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// An element rejected by wfeCheckExpression makes this position produce no frames, and the
        /// scan moves on.
        /// </summary>
        public Flowable EvaluateGoalTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateGoalBody((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateGoalBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Same head test as for clauses: a plain or typed and-operator symbol.
                if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))) return KStream.theEmptyStream;
                // The possibly typed head is kept as the FunctionTwo binding used by
                // JoinGoalResults.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return AddGoalBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddGoalBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 receives the arguments after the head.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as JoinClauseResults, except that the outer operator applied to the
        /// rebuilt list is the NotEqual value.
        /// </summary>
        public Flowable JoinGoalResults(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply
            (
                env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                (
                env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                (
                    env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil))
                ),
                null,
                globals);
        }

        /// <summary>
        /// Rule family entry, run by apply when closureid is 1; it starts the scan from
        /// PairFrame.nil.
        /// </summary>
        public Flowable EvaluateAllRules(Compound exp, Environment env, Globals globals)
        {
            Frame initialFrame;
            initialFrame = PairFrame.nil;
            return EvaluateRuleSequence(exp, exp, initialFrame, env, globals);
        }

        /// <summary>
        /// Same scan as the clause family; the resume promise uses label 4, and the saved
        /// startFrame lets the resumed call rebind Slot1 freshly.
        /// </summary>
        public Flowable EvaluateRuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame;
            startFrame = cframe;
            Flowable result;
            result = null;
            SegmentAtom segment;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((result = EvaluateFirstRule(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 4, new object[] { exp, iseg, startFrame, env, globals }));
            return EvaluateFirstRule(exp, cframe, env, globals);
        }

        public Flowable EvaluateFirstRule(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateRuleTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateRemainingRules(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddRulesBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddRulesBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 covers the rest of the list after the matched rule element.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateRuleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A failed check returns the empty stream, which the sequence loop treats as no match
            // at this position.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateRuleBody((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The head must be the and-operator symbol, plain or inside a typed expression.
                if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))) return KStream.theEmptyStream;
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return AddRuleBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddRuleBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 receives the arguments of the matched and-form.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as JoinClauseResults, but the outer operator is the Equal value.
        /// </summary>
        public Flowable JoinRuleResults(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.EqualSymbol).apply
            (
                env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                (
                env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                (
                    env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil))
                ),
                null,
                globals);
        }

        /// <summary>
        /// Query family entry, run by apply when closureid is 0.
        /// </summary>
        public Flowable EvaluateAllQueries(Compound exp, Environment env, Globals globals)
        {
            Frame initialFrame;
            initialFrame = PairFrame.nil;
            return EvaluateQuerySequence(exp, exp, initialFrame, env, globals);
        }

        /// <summary>
        /// Same scan as the clause family; the resume promise uses label 1.
        /// </summary>
        public Flowable EvaluateQuerySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame;
            startFrame = cframe;
            Flowable result;
            result = null;
            SegmentAtom segment;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((result = EvaluateFirstQuery(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 1, new object[] { exp, iseg, startFrame, env, globals }));
            return EvaluateFirstQuery(exp, cframe, env, globals);
        }

        public Flowable EvaluateFirstQuery(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateQueryTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateRemainingQueries(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddQueriesBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddQueriesBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 covers the elements after the matched query element.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateQueryTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateQueryBody((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateQueryBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The head must be the and-operator symbol, plain or inside a typed expression.
                if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))) return KStream.theEmptyStream;
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return AddQueryBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddQueryBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 receives the arguments of the matched and-form.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as JoinClauseResults, but the outer operator is the BitAnd value.
        /// </summary>
        public Flowable JoinQueryResults(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.BitAndSymbol).apply
            (
                env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                (
                env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                (
                    env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                    null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, Compound.nil))
                ),
                null,
                globals);
        }


        /// <summary>
        /// Chooses the family apply runs: 0 queries, 1 rules, 2 goals, 3 clauses.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Only cid is stored here; env is handed to the ClosureAtom base, and the env read in call
        /// and apply is that base member.
        /// </summary>
        public QueryClosure20(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches delayed callbacks by label, three kinds per family. Flatmap steps (0, 3, 6,
        /// 9) get state {rest, env, globals} and a frame as arg. Scan resumptions (1, 4, 7, 10) get
        /// state {position, iseg, startFrame, env, globals}. Per-frame joins (2, 5, 8, 11) get
        /// state {globals}. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = EvaluateRemainingQueries((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // state[0] is the position that already matched; taking its cdr keeps the
                    // resumed scan from yielding the same match again.
                    result = EvaluateQuerySequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    // The head of arg is the frame, adjoined into this closure's env; the result
                    // goes into the static InternalFunction.addjoinresult, which the next such
                    // join overwrites, and is read straight back.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = JoinQueryResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    result = EvaluateRemainingRules((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = EvaluateRuleSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = JoinRuleResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    result = EvaluateRemainingGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = EvaluateGoalSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = JoinGoalResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 9:
                    result = EvaluateRemainingClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    result = EvaluateClauseSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = JoinClauseResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Finds match frames for args with the family chosen by closureid. When exp is not
        /// CallXOperatorSymbol only the first frame is joined, giving a single rewrite. When it is,
        /// every frame is joined lazily through the label 2, 5, 8 or 11 continuation.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // Both stay null for a closureid outside 0 to 3; null is not the empty stream, so the
            // tail below is skipped and null is returned.
            Flowable bindings = null;
            switch (closureid)
            {
                case 3:
                    // The scan runs against the closure's own env, and the join adjoins the first
                    // frame into that same env.
                    bindings = EvaluateAllClauses(args, env, globals);
                    // The test compares references, so only the shared empty-stream instance
                    // counts as no match.
                    if (bindings != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = JoinClauseResults(env.adjoin((Frame)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] { globals }));
                    break;
                case 2:
                    bindings = EvaluateAllGoals(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = JoinGoalResults(env.adjoin((Frame)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { globals }));
                    break;
                case 1:
                    bindings = EvaluateAllRules(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = JoinRuleResults(env.adjoin((Frame)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { globals }));
                    break;
                case 0:
                    bindings = EvaluateAllQueries(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = JoinQueryResults(env.adjoin((Frame)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { globals }));
                    break;
            }
            // With no frame, CallX yields the empty stream, a symbol exp is returned unchanged,
            // and anything else throws; a null exp is not a SymbolAtom, so it reaches the throw
            // with the message "Out of the language".
            if (bindings == KStream.theEmptyStream)
                if (exp == OperatorSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return result;
        }
    }
}
