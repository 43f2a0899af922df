/*
 * Defines two rewrite rules for the %exp-list form and registers them under that symbol. Rule 1
 * matches a list whose only element is (%null-statement) and applies %exp-list to the empty list.
 * Rule 0 finds each element that is a (%temp-block ...) form and applies %exp-list again with that
 * element's arguments spliced in place. Matching produces lazy Flowable streams of Frames binding
 * s1, s2 and s3, and the numbered labels in call resume that matching through
 * GenericInternalFunction and GenericPromise. ExpListLoader.initialize defines %exp-list in the
 * environment these closures later look it up in.
 */
#region Using directives

using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.matcher;

#endregion

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_DTibsq_Svmft_dtibsq_svmft_norrerex {
    /// <summary>
    /// Closure whose rule is chosen by closureid: 0 for the temp-block splice and 1 for the
    /// null-statement rule. Its own methods create continuations with labels 0 to 3, and call
    /// dispatches them.
    /// </summary>
    public class ExpressionClosure: ClosureAtom {

        /// <summary>
        /// Succeeds only for a one-element list, yielding the empty frame PairFrame.nil as its
        /// solution. For example, ((%null-statement)) matches, but ((%null-statement) x) and the
        /// empty list give the empty stream.
        /// </summary>
        public Flowable EvaluateSingleElement(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateNullStatementCheck(exp.car, frame, env, globals);
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// The form must carry no arguments, so (%null-statement x) fails in CheckEndOfList.
        /// </summary>
        public Flowable EvaluateNullStatementCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.NullStatementSymbol)) != null)
                return CheckEndOfList(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// A Frame is itself a Flowable, so returning cframe yields exactly one solution.
        /// </summary>
        public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;

        }

        public Flowable ApplyEmptyExpList(Environment env, Globals globals) {
            return env.lookupVariable(ExpressionSymbols.ExpListSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Starts with iseg equal to exp, so the s1 prefix is empty at first.
        /// </summary>
        public Flowable EvaluateExpList(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            return EvaluateExpListFrom(exp, exp, frame, env, globals);

        }

        /// <summary>
        /// s1 is a SegmentAtom running from iseg to the current position. It is bound once and then
        /// extended by setEnd on each step, so EvaluateHead always sees the prefix before the
        /// element it tests. On the first match, the match's solutions are interleaved with a
        /// label-1 promise that restarts the scan one element later from the original frame, so
        /// every temp-block position is produced lazily.
        /// </summary>
        public Flowable EvaluateExpListFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable streama = null;
            SegmentAtom atomb = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Segment1Symbol, atomb));

            for (; (exp != Compound.nil); exp = exp.cdr, atomb.setEnd(exp))
                if ((streama = EvaluateHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable streamb = streama;
                    ExpressionClosure genericPromise1 = this;
                    int thunkId = 1;
                    Object[] args = new Object[] { exp, iseg, frame, env, globals };
                    return streamb.interleave(new GenericPromise(genericPromise1, thunkId, args));
                }

            // The loop only ends when exp is nil, and EvaluateHead on nil returns the empty
            // stream, so a list with no temp-block yields no solutions.
            return EvaluateHead(exp, cframe, env, globals);

        }

        /// <summary>
        /// Tests the head element as a temp-block. For each frame that produces, label 0 then binds
        /// s3 to the elements after it.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable streama = EvaluateTempBlock(exp.car, cframe, env, globals);
                ExpressionClosure genericInternalFunction0 = this;
                int functionId = 0;
                Object[] args = new Object[] { exp.cdr, env, globals };
                return streama.flatmap(new GenericInternalFunction(genericInternalFunction0, functionId, args));
            }
            else
                return KStream.theEmptyStream;

        }

        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrameFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds s3 to all of exp, from the element after the temp-block to the end of the list.
        /// </summary>
        public Flowable BindSegmentFrameFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Segment3Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateTempBlock(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.TempBlockSymbol)) != null)
                return EvaluateTempBlockBody(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }

        public Flowable EvaluateTempBlockBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTempBlockSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// s2 gets the temp-block's arguments, which are everything after the %temp-block symbol.
        /// </summary>
        public Flowable BindTempBlockSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Segment2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Joins s1, s2 and s3 in that order with Compound.appendFunc and applies %exp-list to the
        /// result. For (a (%temp-block b c) d), s1 is (a), s2 is (b c) and s3 is (d), so %exp-list
        /// is applied to (a b c d).
        /// </summary>
        public Flowable CrossSegments(Environment env, Globals globals) {
            return env.lookupVariable(ExpressionSymbols.ExpListSymbol).apply(
              env.lookupVariable(ExpressionSymbols.Segment1Symbol).cross(Compound.appendFunc,
              env.lookupVariable(ExpressionSymbols.Segment2Symbol).cross(Compound.appendFunc,
              env.lookupVariable(ExpressionSymbols.Segment3Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Label 0 continues EvaluateHead, 1 resumes EvaluateExpListFrom, 2 continues rule 0 and 3
        /// continues rule 1. For labels 2 and 3, arg is a solution stream whose head frame is used.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable ret = null;

            switch (label) {
            case 0:
                ret = BindSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                ret = EvaluateExpListFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                // env is the closure's own environment, inherited from ClosureAtom. The solution
                // frame is adjoined to it and stored in the static InternalFunction.addjoinresult
                // before use.
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                ret = CrossSegments(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 3:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                ret = ApplyEmptyExpList(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }

            return ret;
        }

        private int closureid = 0;

        /// <summary>
        /// cid selects the rule applied in apply; the loader passes 0 or 1.
        /// </summary>
        public ExpressionClosure(int cid, Environment env, Globals globals): base(env) => closureid = cid;


        /// <summary>
        /// exp is the operator context. CallOperatorSymbol asks for every solution, and any other
        /// value takes only the first.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable cs1 = null;

            switch (closureid) {
            case 1:

                cs1 = EvaluateSingleElement(args, env, globals);
                // Outside the call-operator context only the head frame is used. Otherwise flatmap
                // with label 3 rewrites each solution.
                if (cs1 != KStream.theEmptyStream)
                    if (exp != ExpressionSymbols.CallOperatorSymbol)
                        ret = ApplyEmptyExpList(env.adjoin((Frame)(object)cs1.getHead()), globals);
                    else {
                        Flowable streama = cs1;
                        ExpressionClosure genericInternalFunction2 = this;
                        int functionId = 3;
                        Object[] args1 = new Object[] { globals };
                        ret = streama.flatmap(new GenericInternalFunction(genericInternalFunction2, functionId, args1));
                    }
                break;
            case 0:

                cs1 = EvaluateExpList(args, env, globals);
                // Same split as rule 1: the first frame directly, or every frame through label 2.
                if (cs1 != KStream.theEmptyStream)
                    if (exp != ExpressionSymbols.CallOperatorSymbol)
                        ret = CrossSegments(env.adjoin((Frame)(object)cs1.getHead()), globals);
                    else {
                        Flowable streama = cs1;
                        ExpressionClosure genericInternalFunction1 = this;
                        int functionId = 2;
                        Object[] args1 = new Object[] { globals };
                        ret = streama.flatmap(new GenericInternalFunction(genericInternalFunction1, functionId, args1));
                    }
                break;
            }

            // When the rule does not match, a call-operator context gets the empty stream and a
            // symbol operator is returned unchanged. Anything else raises UnknownErrorException
            // with the operator's text, or "Out of the language" when it is null.
            if (cs1 == KStream.theEmptyStream)
                if (exp == ExpressionSymbols.CallOperatorSymbol)
                    ret = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    ret = exp;
                else
                    throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));

            return ret;
        }
    }

    public class PrimitiveRegistry {
        public static void initializeprimitives(Environment env) {
        }

    }

    public class ExpressionSymbols {

        /// <summary>
        /// apply checks exp against this symbol by reference inequality.
        /// </summary>
        public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom ExpListSymbol = SymbolTable.getSymbol("%exp-list");
        public static SymbolAtom NullStatementSymbol = SymbolTable.getSymbol("%null-statement");
        public static SymbolAtom Segment2Symbol = SymbolTable.getSymbol("s2");
        public static SymbolAtom Segment3Symbol = SymbolTable.getSymbol("s3");
        public static SymbolAtom Segment1Symbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom TempBlockSymbol = SymbolTable.getSymbol("%temp-block");

    }

    public class ReservedPlaceholder {

    }

    public class ExpListLoader: FileBase {

        /// <summary>
        /// Defines %exp-list three times, first as its own symbol, then as closure 0, then as
        /// closure 1. It forces all solutions of each definition and returns 1.
        /// </summary>
        public int initialize(Environment env, Globals globals) {

            PrimitiveRegistry.initializeprimitives(env);

            ((Sexp)env.defineVariable(ExpressionSymbols.ExpListSymbol, ExpressionSymbols.ExpListSymbol)).forceAllSolutions();
            ((Sexp)env.defineVariable(ExpressionSymbols.ExpListSymbol, new ExpressionClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(ExpressionSymbols.ExpListSymbol, new ExpressionClosure(1, env, globals))).forceAllSolutions();
            return 1;
        }
    }
}
