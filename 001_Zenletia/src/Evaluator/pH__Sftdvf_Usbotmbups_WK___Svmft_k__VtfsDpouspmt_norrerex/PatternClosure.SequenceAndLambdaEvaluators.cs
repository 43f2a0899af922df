/*
 * Matches s-expressions against fixed patterns and returns a Flowable stream of binding frames,
 * where the empty stream means no match and a single Frame returned as the Flowable means one
 * match. Most matchers check that an expression passes WfeHelper.wfeFunctorCheckExpression for a
 * given symbol, then test its arguments. Matching a list walks it head first: the head is matched,
 * and the rest is handed to a GenericInternalFunction through flatmap. Segment matchers bind a
 * SegmentAtom prefix and try each split point, interleaving the first success with a
 * GenericPromise for the later splits. EvaluateTopLevel runs these matchers on one computed value
 * and builds its result from the frame they bind.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    
    
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    public partial class PatternClosure : ClosureAtom {
        
        /// <summary>
        /// Tries each split of the list from iseg, binding ParamSlotOne to the prefix and matching
        /// the remainder with EvaluateSequence. For (a b c) the prefix starts empty, then becomes
        /// (a) and (a b), until a remainder yields results.
        /// </summary>
        public Flowable EvaluateSequenceInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept so the deferred continuation starts from the frame as it was before the segment
            // binding.
            var originalCframe = cframe;
            Flowable interl = null;
            // The SegmentAtom covers iseg up to exp and is changed in place as the loop advances,
            // so one binding object tracks the current prefix.
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSlotOne, segment));
            // In the step, exp moves to its cdr before setEnd, so the prefix grows by exactly the
            // element just skipped.
            for ( ; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))  {
                {
                    if ((interl = this.EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)  {
                        {
                            // The first non-empty split is returned at once, interleaved with a
                            // promise that captures the current position, the original frame, env
                            // and globals, so later splits can be produced lazily.
                            return interl.interleave(new GenericPromise(this, 81, new Object[] {
                                        exp,
                                        iseg,
                                        originalCframe,
                                        env,
                                        globals}));
                        }
                    }
                }
            }
            // Here exp is nil, so EvaluateSequence returns the empty stream and no split matched.
            return this.EvaluateSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head with MatchFunctorCall, then flatmaps each resulting frame into a
        /// continuation holding the tail, env and globals; an empty list gives no match.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ((exp != Compound.nil) ? (this.MatchFunctorCall(exp.car, cframe, env, globals)
                        .flatmap(new GenericInternalFunction(this, 80, new Object[] {
                                exp.cdr,
                                env,
                                globals}))) : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Passes exp as both the current position and the segment start, so the bound segment is
        /// the whole list.
        /// </summary>
        public Flowable ApplyClosureBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindArguments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParamSlotTwo to the segment from exp to the end of the list and returns that frame
        /// as the single result; iseg is not read.
        /// </summary>
        public Flowable BindArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolAtoms.ParamSlotTwo, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// A null from the functor check means no match; otherwise the cdr of the returned Compound
        /// is taken as the argument list.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamSymbol)) == null) ? KStream.theEmptyStream
                        : this.EvaluateAppliedArguments(((Compound)exp).cdr, cframe, env, globals));
        }
        
        /// <summary>
        /// Same head-then-flatmap walk as EvaluateSequence, but each element must pass
        /// MatchLambdaTail.
        /// </summary>
        public Flowable EvaluateAppliedArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ((exp != Compound.nil) ? (this.MatchLambdaTail(exp.car, cframe, env, globals)
                        .flatmap(new GenericInternalFunction(this, 79, new Object[] {
                                exp.cdr,
                                env,
                                globals}))) : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Needs at least one element: binds ParamNameSymbol to the first element and
        /// ParamDimensionOptSymbol to the rest, which may be nil. An empty list gives no match.
        /// </summary>
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                {
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamNameSymbol, exp.car));
                    exp = exp.cdr;
                }
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The segment runs from exp to nil, so it holds every remaining element, and an empty
        /// remainder still matches.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolAtoms.ParamDimensionOptSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an IdDeclSymbol form whose arguments pass CheckSingleKeyword.
        /// </summary>
        public Flowable MatchLambdaTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) == null) ? KStream.theEmptyStream
                        : this.CheckSingleKeyword(((Compound)exp).cdr, cframe, env, globals));
        }
        
        /// <summary>
        /// Matches only when there is exactly one argument and it is equalp to
        /// AnalysisConstants.IEventsName; the frame comes back with no new bindings.
        /// </summary>
        public Flowable CheckSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            return (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.IEventsName))) ? (Flowable)cframe : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Accepts a VoidSymbol form only when it has no arguments.
        /// </summary>
        public Flowable MatchEmptyList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VoidSymbol)) == null) ? KStream.theEmptyStream
                        : this.CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals));
        }
        
        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ((exp == Compound.nil) ? (Flowable)cframe : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Accepts a ModifiersSymbol form with exactly one argument, and that argument must itself
        /// pass MatchNilForm.
        /// </summary>
        public Flowable MatchSingleArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ModifiersSymbol)) == null) ? KStream.theEmptyStream
                        : this.CheckSingleArgument2(((Compound)exp).cdr, cframe, env, globals));
        }
        
        public Flowable CheckSingleArgument2(Compound exp, Frame cframe, Environment env, Globals globals) {
            return (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)) ? this.MatchNilForm(exp.car, cframe, env, globals)
                        : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Accepts a PublicDeclSymbol form only when it has no arguments.
        /// </summary>
        public Flowable MatchNilForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PublicDeclSymbol)) == null) ? KStream.theEmptyStream
                        : this.CheckNilList(((Compound)exp).cdr, cframe, env, globals));
        }
        
        public Flowable CheckNilList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ((exp == Compound.nil) ? (Flowable)cframe : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Builds its result from the head of the stream returned by the
        /// SelectPropertyAttributesSymbol function. It tries the segment pattern first and falls
        /// back to binding the whole value to ElseSymbol.
        /// </summary>
        public Flowable EvaluateTopLevel(Environment env, Globals globals) {
            // The EventAttributesSymbol value is combined with nil using consFunc to form the
            // argument list, and only the first element of the result stream is used.
            Sexp conc = env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.EventAttributesSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable outExpr = null;
            Frame frm = PairFrame.nil;
            // The matchers start from the empty PairFrame.nil frame, so every binding read below
            // comes from this match.
            if ((outExpr = this.EvaluateSegmentAtom(conc, frm, env, globals)) != KStream.theEmptyStream)  {
                {
                    // Only the first matching frame is adjoined, so later alternatives from the
                    // interleaved stream are never forced.
                    env = env.adjoin(((Frame)(outExpr.getHead())));
                    // Rebuilds a list from the bound prefix ArgSlotOne, then a PrintWarningSymbol
                    // call on LogEventAttNotValidSymbol and PersistableAttributeName, then
                    // ArgSlotTwo, joined with appendFunc and consFunc, and passes it to the
                    // SegmentSymbol function.
                    return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.ArgSlotOne).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PrintWarningSymbol).apply(env.lookupVariable(SymbolAtoms.LogEventAttNotValidSymbol).cross(Compound.consFunc, AnalysisConstants.PersistableAttributeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgSlotTwo).cross(Compound.appendFunc, Compound.nil))), null, globals);
                }
            }
            else {
                if ((outExpr = this.BindSingleValue(conc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)  {
                    {
                        env = env.adjoin(((Frame)(outExpr.getHead())));
                        // ElseSymbol was just bound to conc, so this lookup returns the computed
                        // value unchanged.
                        return env.lookupVariable(SymbolAtoms.ElseSymbol);
                    }
                }
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Always binds ElseSymbol to expr, whatever its shape, and returns the extended frame.
        /// </summary>
        public Flowable BindSingleValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ElseSymbol, expr));
            return cframe;
        }
        
        /// <summary>
        /// Only a SegmentAtom can match; its segmentValue list is then matched item by item.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ((exp is SegmentAtom) ? this.EvaluateSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals)
                        : KStream.theEmptyStream);
        }
        
        public Flowable EvaluateSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.InterleaveSegmentItems(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search as EvaluateSequenceInterleaved, but the prefix is bound to ArgSlotOne
        /// and the remainder goes to EvaluateItems. The promise captures the original frame, so
        /// retries do not see this binding twice.
        /// </summary>
        public Flowable InterleaveSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame originalCframe = cframe;
            Flowable interl = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgSlotOne, segment));
            for ( ; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))  {
                {
                    if ((interl = this.EvaluateItems(exp, cframe, env, globals)) != KStream.theEmptyStream)  {
                        {
                            return interl.interleave(new GenericPromise(this, 78, new Object[] {
                                        exp,
                                        iseg,
                                        originalCframe,
                                        env,
                                        globals}));
                        }
                    }
                }
            }
            // exp is nil here, so EvaluateItems yields the empty stream.
            return this.EvaluateItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head with MatchTwoElementForm and flatmaps the tail into a continuation; an
        /// empty list gives no match.
        /// </summary>
        public Flowable EvaluateItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ((exp != Compound.nil) ? (this.MatchTwoElementForm(exp.car, cframe, env, globals)
                        .flatmap(new GenericInternalFunction(this, 77, new Object[] {
                                exp.cdr,
                                env,
                                globals}))) : KStream.theEmptyStream);
        }
        
        public Flowable BindSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ArgSlotTwo to every element from exp onward; EvaluateTopLevel reads it as the part
        /// after the matched item.
        /// </summary>
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolAtoms.ArgSlotTwo, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchTwoElementForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol)) == null) ? KStream.theEmptyStream
                        : this.CheckTwoElementKeyword(((Compound)exp).cdr, cframe, env, globals));
        }
        
        /// <summary>
        /// Requires exactly two arguments, with the first equalp to
        /// DesignerSerializationVisibilityAttributeName; the second argument is not checked.
        /// </summary>
        public Flowable CheckTwoElementKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2))  {
                {
                    return ((!exp.car.equalp(AnalysisConstants.DesignerSerializationVisibilityAttributeName)) ? KStream.theEmptyStream
                                : (Flowable)cframe);
                }
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a BagSymbol form and matches its arguments through EvaluateOperandsFlat.
        /// </summary>
        public Flowable MatchOperandList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.BagSymbol)) == null) ? KStream.theEmptyStream
                        : this.EvaluateOperandsFlat(((Compound)exp).cdr, cframe, env, globals));
        }
        
        /// <summary>
        /// Each operand goes to Evaluate, and the resulting frames flatmap into a continuation over
        /// the remaining operands.
        /// </summary>
        public Flowable EvaluateOperandsFlat(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ((exp != Compound.nil) ? (this.Evaluate(exp.car, cframe, env, globals)
                        .flatmap(new GenericInternalFunction(this, 76, new Object[] {
                                exp.cdr,
                                env,
                                globals}))) : KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Matches only a one-element list whose element is a SegmentAtom.
        /// </summary>
        public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            return (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)) ? this.EvaluateSegmentOperand(exp.car, cframe, env, globals)
                        : KStream.theEmptyStream);
        }
        
        public Flowable EvaluateSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ((exp is SegmentAtom) ? this.EvaluateSingleSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals)
                        : KStream.theEmptyStream);
        }
        
        public Flowable EvaluateSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to the whole segment value, from its start to nil, and returns the
        /// frame as the single result.
        /// </summary>
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
    }
}
