/*
 * Applies one of four pattern rules to an argument list, picked by closureid in apply. Each rule
 * matches the list against a pattern that has segment variables. The match yields a stream of
 * Frames of bindings, and a body is then evaluated in the closure's environment adjoined with a
 * match. Matching is split into small methods that each consume one element or one segment. When a
 * step can go on in several ways, it passes the rest of the work to call through a
 * GenericInternalFunction (flatmap over frames) or a GenericPromise (later split points), tagged
 * with an integer label and a state array whose order must match the casts for that label in call.
 * Pattern methods bind values under SymbolCatalog names and the bodies look up the same names, so
 * a pattern and its body must agree on each name.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex {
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
    using System;
    
    
    /// <summary>
    /// Closure whose matching state lives in Frames and state arrays. The only field it declares is
    /// closureid.
    /// </summary>
    public class StreamClosure2 : ClosureAtom {
        /// <summary>
        /// Entry for rule 3: starts from an empty PairFrame and lets Slot1 range over each prefix
        /// of the arguments.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateSequenceFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries split points from left to right. Slot1 is bound to the segment from iseg up to
        /// exp; it starts empty and grows by one element per pass through setEnd. At the first
        /// split where the rest matches, the method returns those frames interleaved with a label
        /// 21 promise that restarts at exp.cdr from initFrame, so later splits are only reached
        /// through that promise. Example with args (a (V) b (O) c), where (V) and (O) are the
        /// no-argument VirtualKeyword and OverrideKeyword forms: pass one has Slot1 empty and fails
        /// on a; pass two has Slot1 = (a) and matches.
        /// </summary>
        public Flowable EvaluateSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            // Each call builds its own SegmentAtom, and this method stops calling setEnd on it
            // once it returns. A frame already handed out therefore keeps its Slot1 end while the
            // resumed search works on a new segment.
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            // initFrame holds the frame from before this binding, so the promise can bind Slot1
            // again from scratch.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateFirstThenRest(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    return result.interleave(new GenericPromise(this, 21, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            // Reached only with exp equal to nil, where EvaluateFirstThenRest gives the empty
            // stream, so running off the list means no match.
            return EvaluateFirstThenRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the current element to be a VirtualKeyword form with no arguments. Label 20
        /// then sends each resulting frame on to match Slot2, the OverrideKeyword form and Slot3
        /// against the elements after it.
        /// </summary>
        public Flowable EvaluateFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateAltTaggedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second half of rule 3: the same split-point search on the remainder, binding Slot2 and
        /// looking for an OverrideKeyword form.
        /// </summary>
        public Flowable EvaluateSegmentsWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        public Flowable EvaluateSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateFirstSegment(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    // Label 19 resumes with the next Slot2 split from initFrame, which already
                    // carries the Slot1 binding from the first half.
                    return result.interleave(new GenericPromise(this, 19, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return EvaluateFirstSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// On a matching OverrideKeyword element, label 18 binds everything after it to Slot3,
        /// which completes a rule 3 match.
        /// </summary>
        public Flowable EvaluateFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateTaggedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Slot3 to the whole remaining list, nil included, so the trailing segment may be
        /// empty. This step has no failing branch.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRestSegmentInFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegmentInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// A null from wfeFunctorCheckExpression means exp is not an OverrideKeyword form.
        /// Otherwise the cdr of the returned Compound is the form's argument list, which
        /// FinishIfNil checks.
        /// </summary>
        public Flowable EvaluateTaggedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword))) != ((object)(null))) {
                return FinishIfNil(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only for an empty argument list. A bare
        /// (OverrideKeyword) passes; a form with one argument yields the empty stream.
        /// </summary>
        public Flowable FinishIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) == ((object)(Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same check as EvaluateTaggedHead but for VirtualKeyword. Rule 3 uses it for its first
        /// marker.
        /// </summary>
        public Flowable EvaluateAltTaggedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VirtualKeyword))) != ((object)(null))) {
                return FinishIfNilAlt(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a VirtualKeyword form with no arguments and adds no binding.
        /// </summary>
        public Flowable FinishIfNilAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) == ((object)(Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 3, run in an environment adjoined with one match. It builds a list right to
        /// left with cross and applies the MethodKeyword value to it: Slot1, then Slot2, then the
        /// value of calling the OverrideKeyword binding with no arguments, then Slot3. The
        /// VirtualKeyword element is dropped and the override element is moved after Slot2. For (a
        /// (V) b (O) c) the list is (a b o c), where o is that call's value.
        /// </summary>
        public Flowable ApplyLookupJoin(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.MethodKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.OverrideKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 2, the same shape as rule 3 with the two markers in the opposite order.
        /// </summary>
        public Flowable EvaluateAltSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateAltSequenceFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point search for Slot1, resumed through label 16 from initFrame.
        /// </summary>
        public Flowable EvaluateAltSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateAltFirst(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    return result.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return EvaluateAltFirst(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// In rule 2 the first marker must be the no-argument OverrideKeyword form
        /// (EvaluateAltTaggedFirst). Label 15 then searches for the VirtualKeyword form after a
        /// Slot2 segment.
        /// </summary>
        public Flowable EvaluateAltFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateAltTaggedFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second half of rule 2: Slot2 split search over what follows the OverrideKeyword form.
        /// </summary>
        public Flowable EvaluateAltSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateAltSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        public Flowable EvaluateAltSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateAltNext(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    // Label 14 resumes with a longer Slot2 from initFrame.
                    return result.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return EvaluateAltNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A VirtualKeyword element ends Slot2, and label 13 binds the rest of the list to Slot3.
        /// </summary>
        public Flowable EvaluateAltNext(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateAltTagged(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Slot3 takes the whole remaining list, which may be nil.
        /// </summary>
        public Flowable BindAltRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAltRestInFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindAltRestInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches only a VirtualKeyword form and hands its argument list to FinishAltNil.
        /// </summary>
        public Flowable EvaluateAltTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VirtualKeyword))) != ((object)(null))) {
                return FinishAltNil(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only when the VirtualKeyword form has no arguments.
        /// </summary>
        public Flowable FinishAltNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) == ((object)(Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches only an OverrideKeyword form and hands its argument list to FinishAltSimple.
        /// </summary>
        public Flowable EvaluateAltTaggedFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword))) != ((object)(null))) {
                return FinishAltSimple(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only when the OverrideKeyword form has no arguments.
        /// </summary>
        public Flowable FinishAltSimple(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) == ((object)(Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 2: the MethodKeyword value is applied to Slot1, then the value of calling
        /// the OverrideKeyword binding with no arguments, then Slot2 and Slot3. The override
        /// element keeps its place and the VirtualKeyword element is dropped, so (a (O) b (V) c)
        /// becomes (a o b c).
        /// </summary>
        public Flowable ApplyAltJoin(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.MethodKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.OverrideKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 1: looks for a modifier that occurs twice in the argument list.
        /// </summary>
        public Flowable EvaluateBindingSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateBindingSequenceFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point search for Slot1, resumed through label 11 from initFrame.
        /// </summary>
        public Flowable EvaluateBindingSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateBindingPair(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    return result.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return EvaluateBindingPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element is tested with AMHelper.isType against NetModifier instead of a form check,
        /// and it is bound under RepeatedModifier so a later step can compare against it. No
        /// flatmap is needed here, because this step yields at most one frame and passes it
        /// straight to EvaluateBindingRest.
        /// </summary>
        public Flowable EvaluateBindingPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                if (AMHelper.isType(SymbolCatalog.NetModifier, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.RepeatedModifier, exp.car));
                }
                else {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return EvaluateBindingRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot2 split search after the first modifier, resumed through label 10 from initFrame.
        /// </summary>
        public Flowable EvaluateBindingRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateBindingTail(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    return result.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return EvaluateBindingTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The next element must be equalp to the first value bound to RepeatedModifier in the
        /// frame. Example: for (x m y m z) where only m passes isType, the first match has Slot1
        /// (x), Slot2 (y) and Slot3 (z).
        /// </summary>
        public Flowable EvaluateBindingTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && cframe.getBinding(SymbolCatalog.RepeatedModifier).firstValue().equalp(exp.car)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindBindingRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot3 takes everything after the second copy of the modifier.
        /// </summary>
        public Flowable BindBindingRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Body of rule 1: the MethodKeyword value is applied to Slot1, then RepeatedModifier
        /// consed in front of Slot2, then Slot3. Only the second copy of the modifier is dropped,
        /// so (x m y m z) becomes (x m y z).
        /// </summary>
        public Flowable ApplyBindingJoin(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.MethodKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.RepeatedModifier).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 0: two ErrorKeyword forms with a run of SameLine or BlankLines items
        /// between them.
        /// </summary>
        public Flowable EvaluateGroup(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateGroupFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point search for Slot1 before the opening ErrorKeyword form, resumed through label
        /// 8 from initFrame.
        /// </summary>
        public Flowable EvaluateGroupFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateGroupNext(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    return result.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return EvaluateGroupNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The opening element must be an ErrorKeyword form with any number of arguments, and its
        /// argument list becomes Errors1. Label 7 then scans the run that follows.
        /// </summary>
        public Flowable EvaluateGroupNext(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateGroupFirstTagged(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the VoidLines scan with an empty segment at exp.
        /// </summary>
        public Flowable EvaluateGroupSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateGroupSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedy scan, unlike the split-point loops. VoidLines covers the run of consecutive
        /// elements that each match EvaluateGroupItem, and the first element that does not match
        /// must be the closing ErrorKeyword form; shorter runs are not retried. A frame from a
        /// single item match already holds this same SegmentAtom, so each setEnd lengthens the
        /// VoidLines it sees. When an item yields more than one frame, label 6 continues the scan
        /// once per frame, each with a new segment from iseg to the position after that item.
        /// </summary>
        public Flowable EvaluateGroupSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.VoidLines, exprSegment));
            // The update clause only calls setEnd, and exp moves forward inside the body. setEnd
            // therefore receives the position after the item just matched.
            for (; ((object)(exp)) != ((object)(Compound.nil)); exprSegment.setEnd(exp)) {
                if (((object)(result = EvaluateGroupItem(exp.car, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    exp = exp.cdr;
                    if (result.isSingletonStream()) {
                        cframe = ((Frame)(result.getHead()));
                    }
                    else {
                        return result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    // A non-item element ends the run here. If it is not the closing ErrorKeyword
                    // form, this Slot1 split fails.
                    return EvaluateGroupTail(exp, cframe, env, globals);
                }
            }
            // Reached when the list ends inside the run; EvaluateGroupTail on nil gives the empty
            // stream.
            return EvaluateGroupTail(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateGroupItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateGroupHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The closing element must be an ErrorKeyword form, whose argument list becomes Errors2.
        /// Label 5 binds the rest of the list.
        /// </summary>
        public Flowable EvaluateGroupTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateGroupTagged(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// In rule 0, Slot2 is the trailing segment, whereas in rules 1 to 3 it is the middle
        /// segment. ApplyJoinResult relies on this.
        /// </summary>
        public Flowable BindGroupRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGroupRestInFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindGroupRestInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches an ErrorKeyword form with any arguments and passes its argument list on for
        /// binding.
        /// </summary>
        public Flowable EvaluateGroupTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ErrorKeyword))) != ((object)(null))) {
                return FinishGroupTagged(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishGroupTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGroupSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Errors2 is bound to the closing form's full argument list as a segment.
        /// </summary>
        public Flowable BindGroupSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Errors2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// An item is either a no-argument SameLine form, or, through the label 4 promise started
        /// from the same frame, a BlankLines form with exactly one argument. interleave merges the
        /// two alternatives.
        /// </summary>
        public Flowable EvaluateGroupHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            result = EvaluateGroupFirst(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 4, new object[] { exp, initFrame, env, globals }));
        }
        
        public Flowable EvaluateGroupSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateGroupSingleTagged(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a BlankLines form and passes its arguments to FinishGroupSingle.
        /// </summary>
        public Flowable EvaluateGroupSingleTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlankLines))) != ((object)(null))) {
                return FinishGroupSingle(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument: a non-nil list whose cdr is nil. (BlankLines 2) passes;
        /// (BlankLines) and (BlankLines 1 2) fail. The argument is not bound here.
        /// </summary>
        public Flowable FinishGroupSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a SameLine form and passes its arguments to FinishGroupFirst.
        /// </summary>
        public Flowable EvaluateGroupFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLine))) != ((object)(null))) {
                return FinishGroupFirst(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only for a SameLine form with no arguments and adds no binding.
        /// </summary>
        public Flowable FinishGroupFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) == ((object)(Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the opening ErrorKeyword form of rule 0.
        /// </summary>
        public Flowable EvaluateGroupFirstTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ErrorKeyword))) != ((object)(null))) {
                return EvaluateGroupFirstRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateGroupFirstRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGroupFirstRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Errors1 is bound to the opening form's full argument list as a segment.
        /// </summary>
        public Flowable BindGroupFirstRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Errors1, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Body of rule 0: the SeqKeyword value is applied to Slot1, then the one element produced
        /// by ResolveJoinEnvironment, then Slot2. The two ErrorKeyword forms and the run between
        /// them collapse into a single element.
        /// </summary>
        public Flowable ApplyJoinResult(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, ResolveJoinEnvironment(env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Applies the Bag value to Errors1, VoidLines and Errors2, consed as three separate
        /// elements, and takes the head of the result as expr. It then tries three shapes in order.
        /// The first shape that matches adjoins its first frame and evaluates the ErrorKeyword
        /// value on a list built from that frame's bindings.
        /// </summary>
        public Flowable ResolveJoinEnvironment(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Errors1).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.VoidLines).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Errors2).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Shape one: the middle part holds exactly one SameLine form. The last entry of the
            // first part and the first entry of the second are joined with StringAppend, giving
            // FirstErrors1, then the joined value, then RestErrors2. For parts (e1 e2), (SameLine)
            // and (e3 e4), the list is e1, then e2 joined with e3, then e4.
            if (((object)(result = EvaluateJoinHead(expr, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(result.getHead())));
                return env.lookupVariable(SymbolCatalog.ErrorKeyword).apply(env.lookupVariable(SymbolCatalog.FirstErrors1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.LastError1).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.FirstError2).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RestErrors2).cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            else {
                // Shape two: the middle is a BlankLines form with one argument, bound to N. The
                // list is Errors1, then the value of ReturnNEmptyStrings on N, then Errors2. Here
                // this match binds Errors1 and Errors2 again, from the first and third Bag
                // elements.
                if (((object)(result = EvaluateJoinTagged(expr, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    env = env.adjoin(((Frame)(result.getHead())));
                    return env.lookupVariable(SymbolCatalog.ErrorKeyword).apply(env.lookupVariable(SymbolCatalog.Errors1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ReturnNEmptyStrings).apply(env.lookupVariable(SymbolCatalog.N).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Errors2).cross(Compound.appendFunc, Compound.nil))), null, globals);
                }
                else {
                    // Shape three: ReturnFrame makes no check and returns the empty PairFrame it
                    // is given. The list is Errors1 followed by Errors2, with the middle dropped.
                    if (((object)(result = ReturnFrame(expr, PairFrame.nil, env, globals))) != ((object)(KStream.theEmptyStream))) {
                        env = env.adjoin(((Frame)(result.getHead())));
                        return env.lookupVariable(SymbolCatalog.ErrorKeyword).apply(env.lookupVariable(SymbolCatalog.Errors1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Errors2).cross(Compound.appendFunc, Compound.nil)), null, globals);
                    }
                    else {
                        // Returned only if that frame is the same object as the empty stream.
                        return Globals.FALSE;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns cframe unchanged whatever expr is.
        /// </summary>
        public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Matches a Bag expression for shape two and hands over its element list.
        /// </summary>
        public Flowable EvaluateJoinTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag))) != ((object)(null))) {
                return EvaluateJoinBinding(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Errors1 to the first Bag element as it is, with no SegmentAtom check. It then
        /// requires a second element that is a one-argument BlankLines form, and label 3 requires
        /// exactly one more element.
        /// </summary>
        public Flowable EvaluateJoinBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Errors1, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateJoinSingleTagged(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must remain; it is bound to Errors2. A longer or empty list fails.
        /// </summary>
        public Flowable BindJoinSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Errors2, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a BlankLines form and passes its arguments to BindJoinSingleTail.
        /// </summary>
        public Flowable EvaluateJoinSingleTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlankLines))) != ((object)(null))) {
                return BindJoinSingleTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The single BlankLines argument becomes N, the count later given to ReturnNEmptyStrings.
        /// </summary>
        public Flowable BindJoinSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.N, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a Bag expression for shape one and hands over its element list.
        /// </summary>
        public Flowable EvaluateJoinHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag))) != ((object)(null))) {
                return EvaluateJoinRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Bag element must be a SegmentAtom. Its contents are split into FirstErrors1
        /// and LastError1, and label 2 checks the second element.
        /// </summary>
        public Flowable EvaluateJoinRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateSegmentHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second Bag element must be a SegmentAtom holding only a SameLine form. Label 1
        /// checks the last element.
        /// </summary>
        public Flowable EvaluateJoinSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                return EvaluateSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element may remain, and it must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateJoinPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                return EvaluateJoinAtom(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateJoinAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) is SegmentAtom)) {
                return BindJoinAtom(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment must be non-empty. Its first entry becomes FirstError2 and the possibly
        /// empty rest becomes RestErrors2. For (e3 e4) that gives e3 and (e4).
        /// </summary>
        public Flowable BindJoinAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) != ((object)(Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstError2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindJoinRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindJoinRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.RestErrors2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Requires a SegmentAtom and checks its contents.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) is SegmentAtom)) {
                return EvaluateSegmentAtomRest(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateSegmentAtomRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                return EvaluateSegmentAtomTagged(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That element must be a SameLine form.
        /// </summary>
        public Flowable EvaluateSegmentAtomTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLine))) != ((object)(null))) {
                return FinishSegmentAtom(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The SameLine form must have no arguments.
        /// </summary>
        public Flowable FinishSegmentAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp)) == ((object)(Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a SegmentAtom and splits its contents.
        /// </summary>
        public Flowable EvaluateSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) is SegmentAtom)) {
                return EvaluateSegmentValue(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point search whose tail must be exactly one element, so only the last split can
        /// match. For (e1 e2 e3), passes with FirstErrors1 empty and (e1) fail, and FirstErrors1
        /// (e1 e2) with LastError1 e3 succeeds. An empty segment yields no match.
        /// </summary>
        public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initFrame = cframe;
            Flowable result = null;
            SegmentAtom exprSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstErrors1, exprSegment));
            for (; ((object)(exp)) != ((object)(Compound.nil)); exp = exp.cdr, exprSegment.setEnd(exp)) {
                if (((object)(result = BindSegmentSequence(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))) {
                    return result.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, initFrame, env, globals }));
                }
            }
            return BindSegmentSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches only when exactly one element remains, binding it to LastError1.
        /// </summary>
        public Flowable BindSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((!(((object)(exp)) == ((object)(Compound.nil)))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LastError1, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatcher for each GenericPromise and GenericInternalFunction created in this class.
        /// For flatmap labels, arg is the frame to extend and state holds the remaining list, env
        /// and globals. For promise labels (0, 4, 8, 10, 11, 14, 16, 19 and 21), state holds the
        /// position, iseg where present, and the starting frame, and arg is not read.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:
                {
                    // Labels that resume a split-point loop pass state[0].cdr, the element after
                    // the split that already matched, together with the saved starting frame.
                    result = EvaluateSegmentSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 1:
                {
                    result = EvaluateJoinPair(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 2:
                {
                    result = EvaluateJoinSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 3:
                {
                    result = BindJoinSingle(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 4:
                {
                    result = EvaluateGroupSingle(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
                case 5:
                {
                    result = BindGroupRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 6:
                {
                    // Continues the greedy VoidLines scan from the saved position, using one of
                    // the frames the previous item produced.
                    result = EvaluateGroupSegmentsFrom(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
                case 7:
                {
                    result = EvaluateGroupSegments(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 8:
                {
                    result = EvaluateGroupFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 9:
                {
                    // Labels 9, 12, 17 and 22 run a rule body once per matching frame when apply
                    // was called with CallXOperator. The closure's env adjoined with that frame is
                    // stored in InternalFunction.addjoinresult and then passed to the body.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ApplyJoinResult(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
                case 10:
                {
                    result = EvaluateBindingRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 11:
                {
                    result = EvaluateBindingSequenceFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 12:
                {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ApplyBindingJoin(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
                case 13:
                {
                    result = BindAltRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 14:
                {
                    result = EvaluateAltSegmentsFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 15:
                {
                    result = EvaluateAltSegments(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 16:
                {
                    result = EvaluateAltSequenceFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 17:
                {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ApplyAltJoin(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
                case 18:
                {
                    result = BindRestSegment(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 19:
                {
                    result = EvaluateSegmentsFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 20:
                {
                    result = EvaluateSegmentsWithFrame(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 21:
                {
                    result = EvaluateSequenceFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 22:
                {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ApplyLookupJoin(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Selects which rule apply runs: 3, 2, 1 or 0. It is set only in the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// env is handed to the base ClosureAtom; the constructor does not store globals.
        /// </summary>
        public StreamClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. When exp is not CallXOperator, only
        /// r.getHead() is used, which is the match with the shortest Slot1, and the body runs once.
        /// When exp is CallXOperator, each frame in r goes through the body's label via flatmap.
        /// Both comparisons with exp are by reference.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable r = null;
            switch (closureid) {
                case 3:
                {
                    r = EvaluateSequence(args, env, globals);
                    if (((object)(r)) != ((object)(KStream.theEmptyStream))) {
                        if (((object)(exp)) != ((object)(SymbolCatalog.CallXOperator))) {
                            // The body runs directly in env adjoined with the first match's frame.
                            result = ApplyLookupJoin(env.adjoin(((Frame)(r.getHead()))), globals);
                        }
                        else {
                            result = r.flatmap(new GenericInternalFunction(this, 22, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 2:
                {
                    r = EvaluateAltSequence(args, env, globals);
                    if (((object)(r)) != ((object)(KStream.theEmptyStream))) {
                        if (((object)(exp)) != ((object)(SymbolCatalog.CallXOperator))) {
                            result = ApplyAltJoin(env.adjoin(((Frame)(r.getHead()))), globals);
                        }
                        else {
                            result = r.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 1:
                {
                    r = EvaluateBindingSequence(args, env, globals);
                    if (((object)(r)) != ((object)(KStream.theEmptyStream))) {
                        if (((object)(exp)) != ((object)(SymbolCatalog.CallXOperator))) {
                            result = ApplyBindingJoin(env.adjoin(((Frame)(r.getHead()))), globals);
                        }
                        else {
                            result = r.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 0:
                {
                    r = EvaluateGroup(args, env, globals);
                    if (((object)(r)) != ((object)(KStream.theEmptyStream))) {
                        if (((object)(exp)) != ((object)(SymbolCatalog.CallXOperator))) {
                            result = ApplyJoinResult(env.adjoin(((Frame)(r.getHead()))), globals);
                        }
                        else {
                            result = r.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
                        }
                    }
                    break;
                }
            }
            // No match. With CallXOperator the caller gets the empty stream. Otherwise a
            // SymbolAtom exp is returned unchanged, and anything else raises UnknownErrorException
            // with exp's text, or with the fixed message when exp is null.
            if (((object)(r)) == ((object)(KStream.theEmptyStream))) {
                if (((object)(exp)) == ((object)(SymbolCatalog.CallXOperator))) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if (((exp) is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new UnknownErrorException(((((exp) == (null)) 
                                        ? "Out of the language"
                                        : ((exp).ToString()))));
                    }
                }
            }
            return result;
        }
    }
}
