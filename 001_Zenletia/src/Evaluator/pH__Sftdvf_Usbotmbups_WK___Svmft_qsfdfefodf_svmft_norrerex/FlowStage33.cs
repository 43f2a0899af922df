/*
 * Implements four rewrite rules in one closure, and the id passed to the constructor picks which
 * one apply runs: 0 Divide, 1 Modulo, 2 Not, 3 PreIncrement. Each rule scans its argument list for
 * an element that is a list headed by BitOrSymbol. It binds the elements before that element, its
 * head, its remaining items and the elements after it into a frame, then builds a new form around
 * the rule's operator. The four matchers differ only in that operator and in the numeric labels
 * they hand to promises and internal functions. Those labels route deferred work back through
 * call, so they must stay in step with its switch.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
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
    /// The id in closureid picks the rule. The env held by the ClosureAtom base is the environment
    /// that built forms are evaluated against, after the match frame is adjoined to it.
    /// </summary>
    public class FlowStage33 : ClosureAtom
    {
        /// <summary>
        /// Starts a search at the head of the list with an empty frame. exp is passed twice because
        /// the second copy stays fixed as the start of the prefix segment while the first copy
        /// advances.
        /// </summary>
        public Flowable MatchPreIncrement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchPreIncrementFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position of exp in turn as the place of the BitOrSymbol-headed element.
        /// Suppose args is (a b (F x y) c), where F equals BitOrSymbol, and the first two positions
        /// give empty streams. At the third position Slot1 spans (a b), FunctionTwo is F, Slot3 is
        /// (x y) and Slot2 is (c).
        /// </summary>
        public Flowable MatchPreIncrementFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame as it was before Slot1 is bound. A resumed search gets this frame,
            // so it binds Slot1 again with its own segment.
            Frame dframe = cframe;
            Flowable result = null;
            // The segment runs from iseg up to, but not including, exp. At the first position it
            // is empty.
            SegmentAtom tail = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tail));
            // After exp steps to its cdr, setEnd stretches the prefix segment so that it ends at
            // the new current element.
            for (; !(exp == Compound.nil); exp = exp.cdr, tail.setEnd(exp))
            {
                if (!((result = MatchPreIncrementElement(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // Returns the first non-empty match stream at once. The search from the next
                    // position is wrapped in a promise with label 10, which call turns back into
                    // MatchPreIncrementFrom on the cdr, so later matches are produced only on
                    // demand.
                    return result.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, dframe, env, globals }));
                }
            }

            // Reached only when exp is nil, so this returns the empty stream and a list with no
            // match yields no frames.
            return MatchPreIncrementElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// For each frame produced by expanding the current element, label 9 binds Slot2 to the
        /// elements after that element.
        /// </summary>
        public Flowable MatchPreIncrementElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil ? (Flowable)KStream.theEmptyStream : (ExpandPreIncrementClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals })));
        }

        public Flowable MatchPreIncrementRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPreIncrementRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// A Frame is returned as the Flowable, so each successful match contributes that single
        /// frame to the stream.
        /// </summary>
        public Flowable BindPreIncrementRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// WfeHelper.wfeCheckExpression returning null means the element is not a usable list, so
        /// it gives no match.
        /// </summary>
        public Flowable ExpandPreIncrementClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp = WfeHelper.wfeCheckExpression(exp)) == null ? (Flowable)KStream.theEmptyStream : ExpandPreIncrementClauseList((Compound)(object)exp, cframe, env, globals);
        }

        /// <summary>
        /// An empty inner list, or one whose head is not BitOrSymbol, gives the empty stream.
        /// </summary>
        public Flowable ExpandPreIncrementClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The head also qualifies when it is a typed expression wrapping BitOrSymbol.
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol)
                  && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                {
                    return KStream.theEmptyStream;
                }

                // The head is bound as it appears, including any type wrapper, and the build step
                // later applies it as a function.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Everything after the head becomes the Slot3 segment.
            return BindPreIncrementClauseTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindPreIncrementClauseTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Looks up the five bindings from the adjoined frame and combines them with cross over
        /// appendFunc and consFunc. The Slot1 elements come first. Next comes the ParenSymbol value
        /// applied to a one-item list holding the FunctionTwo value applied to Slot3's items, and
        /// then the Slot2 elements. The PreIncrementSymbol value is applied to this list.
        /// </summary>
        public Flowable BuildPreIncrement(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same search as MatchPreIncrement. Its promise uses label 7 and its rest function uses
        /// label 6.
        /// </summary>
        public Flowable MatchNot(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchNotFrom(exp, exp, cframe, env, globals);
        }

        public Flowable MatchNotFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame dframe = cframe;
            Flowable result = null;
            SegmentAtom tail = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tail));
            for (; !(exp == Compound.nil); exp = exp.cdr, tail.setEnd(exp))
            {
                if (!((result = MatchNotElement(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, dframe, env, globals }));
                }
            }

            return MatchNotElement(exp, cframe, env, globals);
        }

        public Flowable MatchNotElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil ? (Flowable)KStream.theEmptyStream : (ExpandNotClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })));
        }

        public Flowable MatchNotRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNotRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindNotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ExpandNotClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp = WfeHelper.wfeCheckExpression(exp)) == null ? (Flowable)KStream.theEmptyStream : ExpandNotClauseList((Compound)(object)exp, cframe, env, globals);
        }

        public Flowable ExpandNotClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol)
                  && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                {
                    return KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindNotClauseTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindNotClauseTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same shape as BuildPreIncrement, with NotSymbol as the outer operator.
        /// </summary>
        public Flowable BuildNot(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same search as MatchPreIncrement. Its promise uses label 4 and its rest function uses
        /// label 3.
        /// </summary>
        public Flowable MatchModulo(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchModuloFrom(exp, exp, cframe, env, globals);
        }

        public Flowable MatchModuloFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame dframe = cframe;
            Flowable result = null;
            SegmentAtom tail = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tail));
            for (; !(exp == Compound.nil); exp = exp.cdr, tail.setEnd(exp))
            {
                if (!((result = MatchModuloElement(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, dframe, env, globals }));
                }
            }

            return MatchModuloElement(exp, cframe, env, globals);
        }

        public Flowable MatchModuloElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil ? (Flowable)KStream.theEmptyStream : (ExpandModuloClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })));
        }

        public Flowable MatchModuloRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindModuloRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindModuloRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ExpandModuloClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp = WfeHelper.wfeCheckExpression(exp)) == null ? (Flowable)KStream.theEmptyStream : ExpandModuloClauseList((Compound)(object)exp, cframe, env, globals);
        }

        public Flowable ExpandModuloClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol)
                  && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                {
                    return KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindModuloClauseTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindModuloClauseTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same shape as BuildPreIncrement, with ModuloSymbol as the outer operator.
        /// </summary>
        public Flowable BuildModulo(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same search as MatchPreIncrement. Its promise uses label 1 and its rest function uses
        /// label 0.
        /// </summary>
        public Flowable MatchDivide(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchDivideFrom(exp, exp, cframe, env, globals);
        }

        public Flowable MatchDivideFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame dframe = cframe;
            Flowable result = null;
            SegmentAtom tail = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tail));
            for (; !(exp == Compound.nil); exp = exp.cdr, tail.setEnd(exp))
            {
                if (!((result = MatchDivideElement(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, dframe, env, globals }));
                }
            }

            return MatchDivideElement(exp, cframe, env, globals);
        }

        public Flowable MatchDivideElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil ? (Flowable)KStream.theEmptyStream : (ExpandDivideClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })));
        }

        public Flowable MatchDivideRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDivideRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindDivideRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ExpandDivideClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp = WfeHelper.wfeCheckExpression(exp)) == null ? (Flowable)KStream.theEmptyStream : ExpandDivideClauseList((Compound)(object)exp, cframe, env, globals);
        }

        public Flowable ExpandDivideClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol)
                  && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                {
                    return KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindDivideClauseTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindDivideClauseTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable BuildDivide(Environment env, Globals globals)
        {
            // Same shape as BuildPreIncrement, with DivideSymbol as the outer operator.
            return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Set only by the constructor. An id outside 0 to 3 matches no case in apply, which then
        /// returns null.
        /// </summary>
        private int closureid = 0;
        public FlowStage33(int cid, Environment env, Globals globals)
          : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the selected rule. When exp is not CallXOperatorSymbol, only the
        /// first frame of the match stream is used to build a single result. When exp is
        /// CallXOperatorSymbol, every frame is built lazily through flatmap.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable parameters = null;
            switch (closureid)
            {
                case 0:
                    parameters = MatchDivide(args, env, globals);
                    if (parameters != KStream.theEmptyStream)
                    {
                        // Uses getHead, so later alternative matches stay unforced and are
                        // dropped.
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                        {
                            result = BuildDivide(env.adjoin((Frame)(object)parameters.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 in call adjoins each frame to env and builds a Divide form
                            // from it. Labels 5, 8 and 11 do the same for the other three rules.
                            result = parameters.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }

                    break;
                case 1:
                    parameters = MatchModulo(args, env, globals);
                    if (parameters != KStream.theEmptyStream)
                    {
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                        {
                            result = BuildModulo(env.adjoin((Frame)(object)parameters.getHead()), globals);
                        }
                        else
                        {
                            result = parameters.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }

                    break;
                case 2:
                    parameters = MatchNot(args, env, globals);
                    if (parameters != KStream.theEmptyStream)
                    {
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                        {
                            result = BuildNot(env.adjoin((Frame)(object)parameters.getHead()), globals);
                        }
                        else
                        {
                            result = parameters.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }

                    break;
                case 3:
                    parameters = MatchPreIncrement(args, env, globals);
                    if (parameters != KStream.theEmptyStream)
                    {
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                        {
                            result = BuildPreIncrement(env.adjoin((Frame)(object)parameters.getHead()), globals);
                        }
                        else
                        {
                            result = parameters.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                        }
                    }

                    break;
            }

            // With no match, the outcome depends on exp. CallXOperatorSymbol yields an empty
            // stream, a symbol is handed back unchanged, and anything else raises an error.
            if (parameters == KStream.theEmptyStream)
            {
                if (exp == OperatorSymbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // A null exp produces the fixed message instead of a ToString call on null.
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }

            return result;
        }
        /// <summary>
        /// Dispatches deferred work by label. Each group of three labels serves one rule: the first
        /// binds Slot2 after an element expands, the second resumes the position search, and the
        /// third builds a result from a matched frame. state holds the array captured when the
        /// promise or function was created.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // arg is the frame produced by ExpandDivideClause. state[0] is the list after the
                // matched element.
                case 0:
                    result = MatchDivideRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // state[0] is the position that already matched, so the search resumes at its cdr
                // with the original start and the pre-Slot1 frame.
                case 1:
                    result = MatchDivideFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // and then passed straight to the builder.
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildDivide(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    result = MatchModuloRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = MatchModuloFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildModulo(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    result = MatchNotRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = MatchNotFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildNot(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 9 to 11 mirror 0 to 2 for the PreIncrement rule.
                case 9:
                    result = MatchPreIncrementRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    result = MatchPreIncrementFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildPreIncrement(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }

            return result;
        }
    }
}
