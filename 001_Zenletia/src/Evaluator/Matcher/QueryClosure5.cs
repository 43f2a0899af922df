using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Matcher
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// Each frame binds Slot1 to the elements before the matched one, FunctionTwo to its head,
    /// Slot3 to the head's arguments and Slot2 to the elements after it.
    /// </summary>
    public class QueryClosure5 : ClosureAtom
    {
        /// <summary>
        /// Continuation dispatcher: label picks the step, and state holds the values packed when
        /// the continuation was created, in the order each case casts them back. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 0, 3, 6 and 9 are the flatmap steps after an element matched: arg is the
                // frame that element produced and state[0] is the rest of the list, which becomes
                // Slot2.
                case 0:
                    result = EnterStageSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Labels 1, 4, 7 and 10 are the interleave promises: they resume the scan one
                // position past the matched element (state[0].cdr), keeping the list start iseg
                // and the frame from before Slot1 was bound.
                case 1:
                    result = InterleaveStages(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Labels 2, 5, 8 and 11 serve the CallX path of apply. The frame is taken from the
                // head of arg and adjoined to env, and the result is parked in
                // InternalFunction.addjoinresult, which is read back on the next line.
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
                    result = ApplyStageResult(InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 3:
                    result = EnterAlternativeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 4:
                    result = InterleaveAlternatives(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
                    result = ApplyAlternativeResult(InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 6:
                    result = EnterClauseSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 7:
                    result = InterleaveClauses(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
                    result = ApplyClauseResult(InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 9:
                    result = EnterConjunctSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 10:
                    result = InterleaveConjuncts(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
                    result = ApplyConjunctionResult(InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the family apply runs: 0 stages, 1 alternatives, 2 clauses, 3 conjunction.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// cid is stored as closureid. env goes to ClosureAtom and is the env that every match
        /// frame is adjoined to.
        /// </summary>
        public QueryClosure5(int cid, Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// When exp is not OperatorSymbols.CallXOperatorSymbol, only the first match frame is
        /// rewritten and returned. When it is, every match frame is rewritten through flatmap. If
        /// there is no match, the check after the switch decides the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable expCur = null;
            switch (closureid)
            {
                // Conjunction family; on the CallX path, label 11 rewrites each frame with
                // ApplyConjunctionResult.
                case 3:
                    expCur = EvaluateConjunction(args, env, globals);
                    // getHead takes the first frame of the match stream; the remaining frames are
                    // used only on the CallX path.
                    if (expCur != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyConjunctionResult(env.adjoin((Frame) (expCur.getHead())), globals);
                        else
                            result = expCur.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
                    break;
                // Clause family; label 8 rewrites each frame with ApplyClauseResult.
                case 2:
                    expCur = EvaluateClauses(args, env, globals);
                    if (expCur != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyClauseResult(env.adjoin((Frame) (expCur.getHead())), globals);
                        else
                            result = expCur.flatmap(new GenericInternalFunction(this, 8, new object[] {globals}));
                    break;
                // Alternative family; label 5 rewrites each frame with ApplyAlternativeResult.
                case 1:
                    expCur = EvaluateAlternatives(args, env, globals);
                    if (expCur != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyAlternativeResult(env.adjoin((Frame) (expCur.getHead())), globals);
                        else
                            result = expCur.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
                    break;
                // Stage family; label 2 rewrites each frame with ApplyStageResult. A closureid
                // outside 0–3 matches no case and leaves expCur and result null.
                case 0:
                    expCur = EvaluateStages(args, env, globals);
                    if (expCur != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = ApplyStageResult(env.adjoin((Frame) (expCur.getHead())), globals);
                        else
                            result = expCur.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
                    break;
            }
            // No match: under CallX the empty stream is returned; a SymbolAtom exp is returned
            // unchanged; any other exp raises UnknownErrorException carrying exp's text, or "Out
            // of the language" when exp is null.
            if (expCur == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == OperatorSymbols.CallXOperatorSymbol)
                    result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
            return result;
        }

        /// <summary>
        /// Starts the conjunction scan at the first argument with PairFrame.nil, so every binding
        /// comes from this match.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame nil = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return InterleaveConjuncts(exp, exp, nil, env, globals);
        }

        /// <summary>
        /// Tries each position from exp onward. At the first position that yields frames, it
        /// returns them interleaved with a label-10 promise that continues from the next position.
        /// node keeps the incoming frame, so the resumed scan starts without this call's Slot1
        /// binding.
        /// </summary>
        public Flowable InterleaveConjuncts(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame node = cframe;
            Flowable cur = null;
            // pp is one mutable segment from iseg up to exp, and the frame binds Slot1 to this
            // same object. For args (a b (OR x y) c), with OR being LogicalOrSymbol and no match
            // at a or b, pp spans (a b) when the third element is tried.
            SegmentAtom pp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, pp));
            // The comma expression advances exp first and then passes the new exp to setEnd, so pp
            // always ends just before the element about to be tried.
            for (; exp != Compound.nil; exp = exp.cdr, pp.setEnd(exp))
                if ((cur = EvaluateConjunctList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return cur.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, node, env, globals }));
            // Reached only when no position matched; exp is nil here, so the empty stream is
            // returned.
            return EvaluateConjunctList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car. For each frame that match yields, label 9 binds the elements after it,
        /// carried as exp.cdr, to Slot2.
        /// </summary>
        public Flowable EvaluateConjunctList(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateConjunct(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 9 target; the segment starts at the given rest of the list.
        /// </summary>
        public Flowable EnterConjunctSegment(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindConjunctSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot2 is the segment from exp to the list end. In the example it is (c); it is empty
        /// when the matched element is last.
        /// </summary>
        public Flowable BindConjunctSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The value returned by WfeHelper.wfeCheckExpression, not the original element, is cast to
        /// Compound and examined. A null return means this element yields no frames.
        /// </summary>
        public Flowable EvaluateConjunct(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateHeadedConjunct((Compound) exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a non-empty list whose head equals LogicalOrSymbol or is a typed expression
        /// whose inner expression equals it. Any other head, or nil, gives the empty stream.
        /// </summary>
        public Flowable EvaluateHeadedConjunct(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
                        return KStream.theEmptyStream;
                // FunctionTwo keeps the head exactly as written, typed wrapper included; its
                // looked-up value is what Apply*Result applies.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindConjunctTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot3 is the segment of the head's arguments up to the list end; for (OR x y) it is (x
        /// y), and for (OR) it is empty.
        /// </summary>
        public Flowable BindConjunctTail(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Slot3's elements are appended onto nil and passed to FunctionTwo's value, and that
        /// result, as a one-element list, goes to ParenSymbol's value. The Paren result is consed
        /// onto Slot2's elements, Slot1's elements are put in front, and DotSymbol's value is
        /// applied to the whole list. The example thus yields a, b, Paren(OR x y), c under
        /// DotSymbol.
        /// </summary>
        public Flowable ApplyConjunctionResult(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, 
              env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(
                        Compound.consFunc, Compound.nil), null, globals).cross(
              Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil)))
            , null, globals);
        }

        /// <summary>
        /// Same matching as the conjunction family, with continuation labels 6, 7 and 8.
        /// </summary>
        public Flowable EvaluateClauses(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame nil = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return InterleaveClauses(exp, exp, nil, env, globals);
        }

        /// <summary>
        /// Same scan as InterleaveConjuncts; its resume promise uses label 7 and restarts from
        /// node.
        /// </summary>
        public Flowable InterleaveClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame node = cframe;
            Flowable cur = null;
            // Shared with the frame as Slot1 and moved by setEnd as the loop advances.
            SegmentAtom pp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, pp));
            for (; exp != Compound.nil; exp = exp.cdr, pp.setEnd(exp))
                if ((cur = EvaluateClauseList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return cur.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, node, env, globals }));
            // No position matched, so exp is nil and the empty stream comes back.
            return EvaluateClauseList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 6 binds the elements after the matched one to Slot2.
        /// </summary>
        public Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 6 target, reached once per frame the matched element produced.
        /// </summary>
        public Flowable EnterClauseSegment(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot2 runs from exp to the list end and is empty when the match was the last element.
        /// </summary>
        public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Elements that WfeHelper.wfeCheckExpression rejects with null contribute no frames.
        /// </summary>
        public Flowable EvaluateClause(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateHeadedClause((Compound) exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head test as EvaluateHeadedConjunct: LogicalOrSymbol, plain or typed; otherwise
        /// empty.
        /// </summary>
        public Flowable EvaluateHeadedClause(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
                        return KStream.theEmptyStream;
                // The original head, typed or not, is bound so ApplyClauseResult can apply it.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindClauseTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot3 holds the arguments after the head.
        /// </summary>
        public Flowable BindClauseTail(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same construction as ApplyConjunctionResult, but CastSymbol's value receives the rebuilt
        /// list.
        /// </summary>
        public Flowable ApplyClauseResult(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, 
              env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(
                        Compound.consFunc, Compound.nil), null, globals).cross(
              Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil)))
            , null, globals);
        }

        /// <summary>
        /// Alternative family entry; its continuations use labels 3, 4 and 5.
        /// </summary>
        public Flowable EvaluateAlternatives(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame nil = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return InterleaveAlternatives(exp, exp, nil, env, globals);
        }

        /// <summary>
        /// Same scan as InterleaveConjuncts, resuming through label 4 from the incoming frame.
        /// </summary>
        public Flowable InterleaveAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame node = cframe;
            Flowable cur = null;
            // Slot1 is bound to this same object, so each setEnd extends the prefix seen by the
            // next attempt.
            SegmentAtom pp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, pp));
            for (; exp != Compound.nil; exp = exp.cdr, pp.setEnd(exp))
                if ((cur = EvaluateAlternativeList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return cur.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, node, env, globals }));
            // No position matched; with exp nil the result is the empty stream.
            return EvaluateAlternativeList(exp, cframe, env, globals);
        }

        /// <summary>
        /// For each frame from exp.car, label 3 binds the remaining elements to Slot2.
        /// </summary>
        public Flowable EvaluateAlternativeList(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateAlternativeExpr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 3 target; exp is the list after the matched element.
        /// </summary>
        public Flowable EnterAlternativeSegment(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAlternativeSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot2 covers exp through the list end.
        /// </summary>
        public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// A null from WfeHelper.wfeCheckExpression leaves this element without frames.
        /// </summary>
        public Flowable EvaluateAlternativeExpr(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateHeadedAlternative((Compound) exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Head must be LogicalOrSymbol, directly or inside a typed expression; nil or any other
        /// head gives the empty stream.
        /// </summary>
        public Flowable EvaluateHeadedAlternative(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
                        return KStream.theEmptyStream;
                // FunctionTwo is the head as written, later applied to Slot3's elements.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindAlternativeTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot3 spans the arguments after the head.
        /// </summary>
        public Flowable BindAlternativeTail(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same construction as ApplyConjunctionResult, with PreDecrementSymbol's value as the
        /// outer operator.
        /// </summary>
        public Flowable ApplyAlternativeResult(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, 
              env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(
                        Compound.consFunc, Compound.nil), null, globals).cross(
              Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil)))
            , null, globals);
        }

        /// <summary>
        /// Stage family entry; its continuations use labels 0, 1 and 2.
        /// </summary>
        public Flowable EvaluateStages(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame nil = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return InterleaveStages(exp, exp, nil, env, globals);
        }

        /// <summary>
        /// Same scan as InterleaveConjuncts; label 1 resumes it one position past each match.
        /// </summary>
        public Flowable InterleaveStages(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Frame node = cframe;
            Flowable cur = null;
            // Mutable prefix segment, bound as Slot1 and extended by setEnd in the loop.
            SegmentAtom pp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, pp));
            for (; exp != Compound.nil; exp = exp.cdr, pp.setEnd(exp))
                if ((cur = EvaluateStageList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return cur.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, node, env, globals }));
            // No position matched; exp is nil, so the empty stream is returned.
            return EvaluateStageList(exp, cframe, env, globals);
        }

        /// <summary>
        /// For each frame from exp.car, label 0 carries exp.cdr to bind Slot2.
        /// </summary>
        public Flowable EvaluateStageList(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateStageExpr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 target, once per frame of the matched element.
        /// </summary>
        public Flowable EnterStageSegment(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindStageSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot2 is exp through the list end, empty when the matched element was last.
        /// </summary>
        public Flowable BindStageSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The checked value from WfeHelper.wfeCheckExpression is what gets cast and matched; null
        /// yields no frames.
        /// </summary>
        public Flowable EvaluateStageExpr(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateHeadedStage((Compound) exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Head must be LogicalOrSymbol, plain or typed; otherwise empty.
        /// </summary>
        public Flowable EvaluateHeadedStage(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
                        return KStream.theEmptyStream;
                // The head is bound unchanged as FunctionTwo for ApplyStageResult.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindStageTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot3 spans the head's arguments.
        /// </summary>
        public Flowable BindStageTail(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same construction as ApplyConjunctionResult, with PreIncrementSymbol's value applied to
        /// the rebuilt list.
        /// </summary>
        public Flowable ApplyStageResult(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, 
              env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(
                        Compound.consFunc, Compound.nil), null, globals).cross(
              Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil)))
            , null, globals);
        }
    }
}
