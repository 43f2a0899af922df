/*
 * Searches the closure's argument list for an element that is a compound whose head is the
 * Multiply, Divide or Modulo symbol, either bare or as the inner expression of a typed expression.
 * It then rebuilds the list around that element. closureid picks one of four parallel pipelines;
 * they match the same way and differ only in the variable applied to the rebuilt list. Each
 * pipeline works in layers. A sequence scan binds Slot1 to the prefix before the element. An
 * element step binds Slot2 to the elements after it. An operand step binds Slot3 to the element's
 * operands and FunctionTwo to its head. The resulting frames are adjoined to the closure's
 * environment and handed to an Execute method. Deferred steps are GenericPromise and
 * GenericInternalFunction objects that carry a label and a state array, and call routes each label
 * back to its method.
 */
using System;

using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    
    
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed at construction by closureid. Matching state never
    /// lives on the instance: it is carried in Frame objects that pass from method to method and
    /// through the state arrays of the deferred steps.
    /// </summary>
    public class QueryClosure30 : ClosureAtom {
        
        /// <summary>
        /// Entry point for closureid 3. It starts from the empty PairFrame.nil and passes the list
        /// twice: once as the current position, and once as iseg. iseg is the fixed start that
        /// every Slot1 prefix is measured from, including after resumption.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateSequenceFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Returns the frames for the first matching position, interleaved with a promise (label
        /// 26) that resumes the scan one element further on, so later matches are computed only
        /// when the stream is forced. Example: for (a (* 2 3) b) where only the middle element
        /// matches, the frames carry Slot1 = the segment covering (a), FunctionTwo = *, Slot3 = (2
        /// 3) and Slot2 = (b).
        /// </summary>
        public Flowable EvaluateSequenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept as received, before the Slot1 binding, so that the resumed scan builds and
            // binds its own fresh segment instead of reusing this one.
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            // The segment starts with start and end both at the current position, so it is empty
            // on the first pass. The loop moves its end forward with setEnd, which keeps the
            // single Slot1 binding made below current for every position tried.
            SegmentAtom tempseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempseg));
            // The increment advances exp first and then sets the segment end to it. As a result,
            // the prefix always stops just before the element being tested.
            for (; exp!=Compound.nil; exp=exp.cdr, tempseg.setEnd(exp)) {
                // Emptiness is tested by reference against KStream.theEmptyStream, which every
                // failing path in this class returns. Because the method returns at the first hit,
                // tempseg in the returned frames keeps the end it had at the matched position.
                if ((tempgens=EvaluateEachForm(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    // The promise captures exp itself, not exp.cdr. Label 26 takes the cdr when it
                    // is forced, and it restarts with the same iseg and the saved frame.
                    return tempgens.interleave(new GenericPromise(this, 26, new object[] {exp, iseg, storedcframe, env, globals}));
                }
            }
            // Reached only after the loop ran past the last element, so exp is nil here and this
            // always yields the empty stream.
            return EvaluateEachForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp.car. For each frame that test yields, label 25 binds Slot2 to
        /// exp.cdr, the elements after the matched one. A nil position yields no frames.
        /// </summary>
        public Flowable EvaluateEachForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Callback target of label 25. It receives the matched element's frame as cframe and the
        /// tail after that element as exp.
        /// </summary>
        public Flowable EvaluateSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot2 to the segment from exp through the end of the list, then returns the
        /// extended frame itself as the result stream.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Only elements accepted by WfeHelper.wfeCheckExpression go on to operand matching, and
        /// the value it returns replaces exp. That value is then cast to Compound. A rejected
        /// element gives the empty stream, which makes the scan move on to the next position.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateOperands((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head of the compound. For each frame that yields, label 24 binds Slot3 to
        /// the operands after the head. An empty compound yields nothing.
        /// </summary>
        public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateOperandHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Callback target of label 24. The frame it receives already holds the FunctionTwo binding
        /// for the head.
        /// </summary>
        public Flowable EvaluateRestFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3 to the operand tail, for example (2 3) for (* 2 3), running through the end
        /// of that list.
        /// </summary>
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Runs the keyword alternatives on the head. For each frame they yield, label 23 binds
        /// FunctionTwo to the head exactly as written, so a typed expression is bound in its
        /// wrapped form.
        /// </summary>
        public Flowable EvaluateOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nextgens = null;
            nextgens = EvaluateWithAlternatives(exp, cframe, env, globals);
            return nextgens.flatmap(new GenericInternalFunction(this, 23, new object[] {exp, env, globals}));
        }
        
        /// <summary>
        /// Target of label 23. It binds FunctionTwo to the matched head.
        /// </summary>
        public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Builds a three-way choice. Multiply is tested now, Divide is deferred to label 22, and
        /// Modulo is deferred to label 21, which label 22 creates. Each alternative returns either
        /// the frame unchanged or the empty stream, so the alternatives filter and add no bindings
        /// of their own.
        /// </summary>
        public Flowable EvaluateWithAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            tempgens = MatchFirstKeywordFrame(exp, cframe, env, globals);
            return tempgens.interleave(new GenericPromise(this, 22, new object[] {exp, storedcframe, env, globals}));
        }
        
        /// <summary>
        /// Last alternative, reached through label 21. It accepts the Modulo symbol itself, or a
        /// typed expression whose inner expression equals it. The check on typedExpressionp comes
        /// first, so getExpression is only called on typed expressions.
        /// </summary>
        public Flowable MatchKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.ModuloSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.ModuloSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Middle alternative, run by label 22. It applies the same bare-or-typed test against the
        /// Divide symbol.
        /// </summary>
        public Flowable MatchSecondKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.DivideSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.DivideSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// First alternative, tested eagerly. It applies the same bare-or-typed test against the
        /// Multiply symbol.
        /// </summary>
        public Flowable MatchFirstKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.MultiplySymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.MultiplySymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Rebuilds the list from one match's bindings, looked up in env after the caller adjoined
        /// that match's frame. FunctionTwo's value is applied to the Slot3 operands, and Paren's
        /// value to a list built with consFunc from that result. The Slot1 prefix is then crossed
        /// through appendFunc with the Paren result consed onto the Slot2 rest. The PostIncrement
        /// value is applied to the outcome. Every apply passes null as its second argument.
        /// </summary>
        public Flowable ExecuteRuleJoin(Environment env, Globals globals) {
            return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point for closureid 2. The scan is the same as in EvaluateSequence, but its
        /// deferred steps use labels 14 to 19 and successful results end in ExecuteClauseJoin.
        /// </summary>
        public Flowable EvaluateClauses(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateClauseSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Clause scan. Its resumption promise is label 19, which continues from exp.cdr with the
        /// saved frame and the unchanged iseg.
        /// </summary>
        public Flowable EvaluateClauseSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            SegmentAtom tempseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempseg));
            // As in the other scans, the end of the Slot1 segment follows exp, so the prefix stops
            // before the tested element.
            for (; exp!=Compound.nil; exp=exp.cdr, tempseg.setEnd(exp)) {
                if ((tempgens=EvaluateClauseList(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return tempgens.interleave(new GenericPromise(this, 19, new object[] {exp, iseg, storedcframe, env, globals}));
                }
            }
            // exp is nil here, so this always yields the empty stream.
            return EvaluateClauseList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp.car. Label 18 then binds Slot2 to exp.cdr for every frame the
        /// test yields.
        /// </summary>
        public Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateClauseExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 18. It binds Slot2, the tail after the matched element, through
        /// BindClauseSegment.
        /// </summary>
        public Flowable BindClauseRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindClauseSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot2 covers exp through the end of the list.
        /// </summary>
        public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The same gate as EvaluateExpression: an element rejected by wfeCheckExpression gives the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateClauseOperands((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the compound's head. Through label 17 it then binds Slot3 to the operands after
        /// the head.
        /// </summary>
        public Flowable EvaluateClauseOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateClauseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 17. It binds Slot3 through BindClauseSegmentFrame.
        /// </summary>
        public Flowable BindClauseRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindClauseSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot3 holds the matched element's operand tail, running through the end of that list.
        /// </summary>
        public Flowable BindClauseSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Runs the keyword alternatives on the head. Label 16 then binds FunctionTwo to the head.
        /// </summary>
        public Flowable EvaluateClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nextgens = null;
            nextgens = EvaluateClauseAlternatives(exp, cframe, env, globals);
            return nextgens.flatmap(new GenericInternalFunction(this, 16, new object[] {exp, env, globals}));
        }
        
        /// <summary>
        /// Target of label 16. It binds FunctionTwo to the head as written.
        /// </summary>
        public Flowable BindClauseSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Tests Multiply now, defers Divide to label 15, and defers Modulo to label 14, which
        /// label 15 creates.
        /// </summary>
        public Flowable EvaluateClauseAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            tempgens = MatchClauseFirstKeyword(exp, cframe, env, globals);
            return tempgens.interleave(new GenericPromise(this, 15, new object[] {exp, storedcframe, env, globals}));
        }
        
        /// <summary>
        /// Alternative run by label 14. It accepts Modulo, either bare or as the inner expression
        /// of a typed expression.
        /// </summary>
        public Flowable MatchClauseKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.ModuloSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.ModuloSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Alternative run by label 15. It accepts Divide, either bare or typed.
        /// </summary>
        public Flowable MatchClauseSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.DivideSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.DivideSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Eager alternative. It accepts Multiply, either bare or typed.
        /// </summary>
        public Flowable MatchClauseFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.MultiplySymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.MultiplySymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// The same rebuild as ExecuteRuleJoin, except that the Dot variable's value is applied to
        /// the final list.
        /// </summary>
        public Flowable ExecuteClauseJoin(Environment env, Globals globals) {
            return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point for closureid 1. Its deferred steps use labels 7 to 13, and successful
        /// results end in ExecuteRuleQuery.
        /// </summary>
        public Flowable EvaluateRules(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateRuleSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rule scan. Its resumption promise is label 12.
        /// </summary>
        public Flowable EvaluateRuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            SegmentAtom tempseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempseg));
            for (; exp!=Compound.nil; exp=exp.cdr, tempseg.setEnd(exp)) {
                if ((tempgens=EvaluateRuleList(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return tempgens.interleave(new GenericPromise(this, 12, new object[] {exp, iseg, storedcframe, env, globals}));
                }
            }
            // exp is nil here, so this yields the empty stream.
            return EvaluateRuleList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp.car. Label 11 then binds Slot2 to exp.cdr.
        /// </summary>
        public Flowable EvaluateRuleList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateRuleExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 11. It binds Slot2 through BindRuleSegmentFrame.
        /// </summary>
        public Flowable BindRuleRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRuleSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot2 covers exp through the end of the list.
        /// </summary>
        public Flowable BindRuleSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// An element rejected by wfeCheckExpression gives the empty stream.
        /// </summary>
        public Flowable EvaluateRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateRuleOperands((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head. Label 10 then binds Slot3 to the operands.
        /// </summary>
        public Flowable EvaluateRuleOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateRuleHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 10. It binds Slot3 through BindRuleOperandSegment.
        /// </summary>
        public Flowable BindRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRuleOperandSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot3 holds the operand tail of the matched element.
        /// </summary>
        public Flowable BindRuleOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Runs the keyword alternatives on the head. Label 9 then binds FunctionTwo to the head.
        /// </summary>
        public Flowable EvaluateRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nextgens = null;
            nextgens = EvaluateRuleAlternatives(exp, cframe, env, globals);
            return nextgens.flatmap(new GenericInternalFunction(this, 9, new object[] {exp, env, globals}));
        }
        
        /// <summary>
        /// Target of label 9.
        /// </summary>
        public Flowable BindRuleSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Tests Multiply now, defers Divide to label 8, and defers Modulo to label 7.
        /// </summary>
        public Flowable EvaluateRuleAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            tempgens = MatchRuleFirstKeyword(exp, cframe, env, globals);
            return tempgens.interleave(new GenericPromise(this, 8, new object[] {exp, storedcframe, env, globals}));
        }
        
        /// <summary>
        /// Alternative run by label 7. It accepts Modulo, bare or typed.
        /// </summary>
        public Flowable MatchRuleKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.ModuloSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.ModuloSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Alternative run by label 8. It accepts Divide, bare or typed.
        /// </summary>
        public Flowable MatchRuleSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.DivideSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.DivideSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Eager alternative. It accepts Multiply, bare or typed.
        /// </summary>
        public Flowable MatchRuleFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.MultiplySymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.MultiplySymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// The same rebuild as ExecuteRuleJoin, except that the Cast variable's value is applied to
        /// the final list.
        /// </summary>
        public Flowable ExecuteRuleQuery(Environment env, Globals globals) {
            return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point for closureid 0. Its deferred steps use labels 0 to 6, and successful
        /// results end in ExecuteFactQuery.
        /// </summary>
        public Flowable EvaluateFacts(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateFactSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Fact scan. Its resumption promise is label 5.
        /// </summary>
        public Flowable EvaluateFactSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            SegmentAtom tempseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempseg));
            for (; exp!=Compound.nil; exp=exp.cdr, tempseg.setEnd(exp)) {
                if ((tempgens=EvaluateFactList(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return tempgens.interleave(new GenericPromise(this, 5, new object[] {exp, iseg, storedcframe, env, globals}));
                }
            }
            // exp is nil here, so this yields the empty stream.
            return EvaluateFactList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp.car. Label 4 then binds Slot2 to exp.cdr.
        /// </summary>
        public Flowable EvaluateFactList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateFactExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 4. It binds Slot2 through BindFactSegmentFrame.
        /// </summary>
        public Flowable BindFactRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFactSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindFactSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// An element rejected by wfeCheckExpression gives the empty stream.
        /// </summary>
        public Flowable EvaluateFactExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateFactOperands((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head. Label 3 then binds Slot3 to the operands.
        /// </summary>
        public Flowable EvaluateFactOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return EvaluateFactHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 3. It binds Slot3 through BindFactOperandSegment.
        /// </summary>
        public Flowable BindFactSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFactOperandSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindFactOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Runs the keyword alternatives on the head. Label 2 then binds FunctionTwo to the head.
        /// </summary>
        public Flowable EvaluateFactHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nextgens = null;
            nextgens = EvaluateFactAlternatives(exp, cframe, env, globals);
            return nextgens.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
        }
        
        /// <summary>
        /// Target of label 2.
        /// </summary>
        public Flowable BindFactSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// The eager test here is MatchFactKeywordC, which checks Multiply. Label 1 runs B, which
        /// checks Divide, and label 0 runs A, which checks Modulo.
        /// </summary>
        public Flowable EvaluateFactAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame storedcframe = cframe;
            Flowable tempgens = null;
            tempgens = MatchFactKeywordC(exp, cframe, env, globals);
            return tempgens.interleave(new GenericPromise(this, 1, new object[] {exp, storedcframe, env, globals}));
        }
        
        /// <summary>
        /// Alternative run by label 0. It accepts Modulo, bare or typed.
        /// </summary>
        public Flowable MatchFactKeywordA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.ModuloSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.ModuloSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Alternative run by label 1. It accepts Divide, bare or typed.
        /// </summary>
        public Flowable MatchFactKeywordB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.DivideSymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.DivideSymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Eager alternative. It accepts Multiply, bare or typed.
        /// </summary>
        public Flowable MatchFactKeywordC(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(OperatorSymbols.MultiplySymbol)) {
                if (!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.MultiplySymbol)) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// The same rebuild as ExecuteRuleJoin, except that the PreDecrement variable's value is
        /// applied to the final list.
        /// </summary>
        public Flowable ExecuteFactQuery(Environment env, Globals globals) {
            return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Runs every deferred step created in this class. Promise labels (0, 1, 5, 7, 8, 12, 14,
        /// 15, 19, 21, 22, 26) take their frame from state and do not read arg. Function labels
        /// (2–4, 9–11, 16–18, 23–25) extend the frame passed in arg and take the other values from
        /// state. Labels 6, 13, 20 and 27 run an Execute method for one match. A label with no case
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            object[] temp;
            switch (label) {
                // Each pipeline's labels appear in the same order: last alternative, middle
                // alternative, FunctionTwo, Slot3, Slot2, resume scan, execute.
                case 0:
                    result = MatchFactKeywordA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 1:
                    Flowable temp4 = MatchFactKeywordB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    // Label 1 yields the Divide result now and defers Modulo (label 0). The
                    // deferred step gets the same expression and the original frame.
                    temp = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                    result = temp4.interleave((Forzable) new GenericPromise(this, 0, temp));
                    break;
                
                case 2:
                    // For function labels, state[0] is the captured head or tail and arg is the
                    // frame being extended.
                    result = BindFactSingle((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 3:
                    result = BindFactSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 4:
                    result = BindFactRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 5:
                    // state[0] is the position where the previous match was found, so the scan
                    // continues from its cdr.
                    result = EvaluateFactSequence((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                
                case 6:
                    // env is the closure's own environment from the base class. The frame taken
                    // from arg by getHead is adjoined to it and stored in the static
                    // InternalFunction.addjoinresult, and the result serves as the lookup
                    // environment for the Execute method.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExecuteFactQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
                case 7:
                    result = MatchRuleKeywordFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 8:
                    Flowable temp5 = MatchRuleSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    temp = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                    // Label 8 does the same chaining for the rule pipeline, deferring Modulo to
                    // label 7.
                    result = temp5.interleave((Forzable) new GenericPromise(this, 7, temp));
                    break;
                
                case 9:
                    result = BindRuleSingle((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 10:
                    result = BindRuleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 11:
                    result = BindRuleRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 12:
                    result = EvaluateRuleSequence((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExecuteRuleQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
                case 14:
                    result = MatchClauseKeywordFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 15:
                    Flowable temp6 = MatchClauseSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    temp = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                    // Label 15 does the same chaining for the clause pipeline, deferring Modulo to
                    // label 14.
                    result = temp6.interleave((Forzable) new GenericPromise(this, 14, temp));
                    break;
                
                case 16:
                    result = BindClauseSingle((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 17:
                    result = BindClauseRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 18:
                    result = BindClauseRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 19:
                    result = EvaluateClauseSequence((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                
                case 20:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExecuteClauseJoin(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
                case 21:
                    result = MatchKeywordFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 22:
                    Flowable temp7 = MatchSecondKeywordFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    temp = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                    // Label 22 does the same chaining for the pipeline that starts at
                    // EvaluateSequence, deferring Modulo to label 21.
                    result = temp7.interleave((Forzable) new GenericPromise(this, 21, temp));
                    break;
                
                case 23:
                    result = BindSingleExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 24:
                    result = EvaluateRestFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 25:
                    result = EvaluateSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 26:
                    // The resume step for the closureid 3 scan, with the same state layout as
                    // labels 5, 12 and 19.
                    result = EvaluateSequenceFrame((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                
                case 27:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // The per-match execute step for closureid 3, used only when apply receives
                    // CallXOperatorSymbol.
                    result = ExecuteRuleJoin(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
            }
            return result;
        }
        
        /// <summary>
        /// Selects the pipeline in apply: 0 uses PreDecrement, 1 Cast, 2 Dot and 3 PostIncrement.
        /// Any other value matches no case.
        /// </summary>
        private int closureid=0;
        
        /// <summary>
        /// Only cid and env are kept. env goes to the base class and becomes the environment every
        /// Execute path adjoins match frames to.
        /// </summary>
        public QueryClosure30(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the chosen pipeline over args. When exp is not CallXOperatorSymbol, only the first
        /// match is used: its frame is adjoined and one Execute result is returned. When exp is
        /// CallXOperatorSymbol, every match is mapped lazily through the pipeline's execute label.
        /// When nothing matches, exp alone decides the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable gens = null;
            Flowable tempgens = null;
            switch (closureid) {
                case 3:
                    tempgens = EvaluateSequence(args, env, globals);
                    // Only a non-empty result goes on from here. The no-match case is handled
                    // after the switch.
                    if (tempgens!=KStream.theEmptyStream) {
                        if (exp!=OperatorSymbols.CallXOperatorSymbol) {
                            // getHead takes the first frame only, so further matches are never
                            // forced on this path.
                            gens = ExecuteRuleJoin(env.adjoin((Frame)tempgens.getHead()), globals);
                        }
                        else {
                            // Label 27 adjoins each frame in turn and runs ExecuteRuleJoin for it.
                            gens = tempgens.flatmap(new GenericInternalFunction(this, 27, new object[] {globals}));
                        }
                    }
                    break;
                
                case 2:
                    tempgens = EvaluateClauses(args, env, globals);
                    if (tempgens!=KStream.theEmptyStream) {
                        if (exp!=OperatorSymbols.CallXOperatorSymbol) {
                            gens = ExecuteClauseJoin(env.adjoin((Frame)tempgens.getHead()), globals);
                        }
                        else {
                            gens = tempgens.flatmap(new GenericInternalFunction(this, 20, new object[] {globals}));
                        }
                    }
                    break;
                
                case 1:
                    tempgens = EvaluateRules(args, env, globals);
                    if (tempgens!=KStream.theEmptyStream) {
                        if (exp!=OperatorSymbols.CallXOperatorSymbol) {
                            gens = ExecuteRuleQuery(env.adjoin((Frame)tempgens.getHead()), globals);
                        }
                        else {
                            gens = tempgens.flatmap(new GenericInternalFunction(this, 13, new object[] {globals}));
                        }
                    }
                    break;
                
                case 0:
                    tempgens = EvaluateFacts(args, env, globals);
                    if (tempgens!=KStream.theEmptyStream) {
                        if (exp!=OperatorSymbols.CallXOperatorSymbol) {
                            gens = ExecuteFactQuery(env.adjoin((Frame)tempgens.getHead()), globals);
                        }
                        else {
                            gens = tempgens.flatmap(new GenericInternalFunction(this, 6, new object[] {globals}));
                        }
                    }
                    break;
                
            }
            // This test is also false when closureid matched no case, because tempgens is then
            // null; gens stays null in that case and null is returned.
            if (tempgens==KStream.theEmptyStream) {
                if (exp==OperatorSymbols.CallXOperatorSymbol) {
                    // With CallX, a failed match simply produces no results.
                    gens = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    // A symbol exp is returned unchanged as the result stream.
                    gens = exp;
                }
                else {
                    // Any other exp raises UnknownErrorException. A null exp gets the fixed
                    // message, and any other value gets its ToString text.
                    throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
                }
            }
            return gens;
        }
    }
}
