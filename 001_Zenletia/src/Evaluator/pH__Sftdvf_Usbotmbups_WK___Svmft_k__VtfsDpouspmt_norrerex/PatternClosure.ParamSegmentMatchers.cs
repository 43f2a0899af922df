/*
 * Matches parsed s-expression trees against a fixed nesting of functor forms and produces a stream
 * of binding frames, one for each way the input can match. Each method takes the expression at one
 * position and the frame built so far. It returns the extended frame on success or
 * KStream.theEmptyStream on failure. Functor checks pass the form's argument list to a method that
 * checks those arguments. List walkers match the first element and flatmap a numbered
 * GenericInternalFunction, which carries the remaining elements, over the frames that match
 * yields. Segment methods bind a symbol to a SegmentAtom over a run of elements, and two of them
 * try every split point of a list.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Binds ParamSlotTwo to a segment from exp to the end of the list (end marker
        /// Compound.nil), so it captures every remaining element. An empty exp gives an empty
        /// segment, not a failure. The extended frame is returned as the success.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
        {
            cframe = cframe.addBinding(
                new Binding(SymbolAtoms.ParamSlotTwo, 
                    new SegmentAtom(
                            exp,
                            Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only for a form headed by ParamSymbol. A non-null result from the functor check
        /// is cast to Compound, and its cdr, the argument list, is matched.
        /// </summary>
        public Flowable MatchFunctorThenRest(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.ParamSymbol)) != null)
            {
                return MatchHeadThenFlatmapRest(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must match as an IdDeclSymbol form. Continuation 23 then receives the
        /// remaining arguments for every frame that match yields. An empty list fails rather than
        /// matching nothing.
        /// </summary>
        public Flowable MatchHeadThenFlatmapRest(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorHead2(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 23, exp.cdr, env, 
                        globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// ParamNameSymbol takes the first element whatever it is, and the elements after it become
        /// one segment. Example: for (x a b) the name is x and the segment covers (a b). An empty
        /// list fails.
        /// </summary>
        public Flowable BindFirstThenMatchRest(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(
                    new Binding(SymbolAtoms.ParamNameSymbol, 
                        exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindSegmentRemainder2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same shape as BindWholeSegment, but the segment over the rest of the list is bound to
        /// ParamDimensionOptSymbol.
        /// </summary>
        public Flowable BindSegmentRemainder2(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
        {
            cframe = cframe.addBinding(
                new Binding(SymbolAtoms.ParamDimensionOptSymbol, 
                    new SegmentAtom(
                            exp,
                            Compound.nil)));
            return cframe;
        }
        
        public Flowable MatchFunctorHead2(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.IdDeclSymbol)) != null)
            {
                return MatchSingleSymbolTail(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one argument, compared with equalp against
        /// AnalysisConstants.IPropertiesName. It adds no binding, so the incoming frame is the
        /// success. Zero arguments or two or more arguments fail.
        /// </summary>
        public Flowable MatchSingleSymbolTail(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil &&
                exp.car.equalp(AnalysisConstants.IPropertiesName))
            return cframe;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a VoidSymbol form that has no arguments.
        /// </summary>
        public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.VoidSymbol)) != null)
            {
                return MatchEmptyTail(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Success only on an empty argument list, leaving the frame unchanged.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            return cframe;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a ModifiersSymbol form whose single argument is itself a PublicDeclSymbol form
        /// with no arguments.
        /// </summary>
        public Flowable MatchFunctorSingleArg(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.ModifiersSymbol)) != null)
            {
                return MatchSingleElement(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSingleElement(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            // Exactly one element is required. Its value is checked by MatchFunctorGeneric.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchFunctorGeneric(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFunctorGeneric(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.PublicDeclSymbol)) != null)
            {
                return MatchEmptyEnd(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchEmptyEnd(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            return cframe;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a BagSymbol form. Its arguments are walked by MatchSequenceFlatmapped.
        /// </summary>
        public Flowable MatchFunctorExpression2(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.BagSymbol)) != null)
            {
                return MatchSequenceFlatmapped(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must be a SegmentAtom whose contents are searched by
        /// MatchSegmentPattern. Continuation 22 then takes the arguments after it.
        /// </summary>
        public Flowable MatchSequenceFlatmapped(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchSegmentAtom(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 22, exp.cdr, env, 
                        globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one element is required, and it must be a SegmentAtom. Its whole contents are
        /// then bound to RestSymbol.
        /// </summary>
        public Flowable MatchSingleElementPair(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchSegmentValue(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            // The type test with is makes plain atoms and compounds fail here.
            if (exp is SegmentAtom)
            {
                return BindSegmentValue(((SegmentAtom)exp).segmentValue(),
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSegmentValue(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            return BindSegmentAtom2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a segment covering all of exp. Two of the calls pass the same list
        /// as exp and iseg.
        /// </summary>
        public Flowable BindSegmentAtom2(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
        {
            cframe = cframe.addBinding(
                new Binding(SymbolAtoms.RestSymbol, 
                    new SegmentAtom(
                            exp,
                            Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Only a SegmentAtom passes. Its contents become the list that is split by
        /// MatchSegmentPattern.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentCompound(((SegmentAtom)exp).segmentValue(),
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentCompound(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            return MatchSegmentPattern(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries every split of the list into a leading segment bound to MethodSlotOne and a
        /// remainder matched by MatchFlatmapHead. It stops at the first split whose remainder
        /// yields frames.
        /// </summary>
        public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
        {
            Frame mframe = cframe;
            Flowable m = null;
            // Called from MatchSegmentCompound with exp equal to iseg, so the segment starts
            // empty, with its start and end at the same cell.
            SegmentAtom at = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodSlotOne, at));
            // The increment moves exp one cell and then sets the segment end to the new exp, so
            // the segment grows by one element per pass. Example: for (a b c) the passes try
            // remainder (a b c) with segment (), then (b c) with (a), then (c) with (a b).
            for (; exp != Compound.nil; exp=exp.cdr, at.setEnd(exp))
            {
                // The successful stream is interleaved with a promise holding this split position,
                // the segment start and mframe. mframe is the frame from before the MethodSlotOne
                // binding was added.
                if((m = MatchFlatmapHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                return m.interleave(
                    new GenericPromise(this, 21, exp, iseg, mframe, env, 
                        globals));
                }
            }
            // Reached only when no split matched. exp is Compound.nil here, so MatchFlatmapHead
            // returns the empty stream.
            return MatchFlatmapHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head element must be a MethodDeclSymbol form. Continuation 20 receives the elements
        /// after it for each frame produced.
        /// </summary>
        public Flowable MatchFlatmapHead(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorTail2(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 20, exp.cdr, env, 
                        globals));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentStart2(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            return BindRestSegment2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds MethodSlotTwo to the whole of exp as one segment. MatchSegmentStart2 passes the
        /// same list as both arguments.
        /// </summary>
        public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
        {
            cframe = cframe.addBinding(
                new Binding(SymbolAtoms.MethodSlotTwo, 
                    new SegmentAtom(
                            exp,
                            Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Accepts a MethodDeclSymbol form. Its argument list goes to MatchTailSequence.
        /// </summary>
        public Flowable MatchFunctorTail2(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.MethodDeclSymbol)) != null)
            {
                return MatchTailSequence(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument is handled by EvaluateUnaryFunctor, and continuation 19 gets the
        /// rest.
        /// </summary>
        public Flowable MatchTailSequence(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateUnaryFunctor(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 19, exp.cdr, env, 
                        globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first element is handled by EvaluateTwoArgs, and continuation 18 gets the rest.
        /// </summary>
        public Flowable MatchHeadSequence(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateTwoArgs(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 18, exp.cdr, env, 
                        globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first element must equal AnalysisConstants.GetPropertiesMethodName under equalp. The
        /// element after it goes to EvaluateFunctorTail, and continuation 17 gets the rest. Lists
        /// with fewer than two elements fail.
        /// </summary>
        public Flowable MatchLiteralThenPattern(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(AnalysisConstants.GetPropertiesMethodName))
            exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                return EvaluateFunctorTail(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 17, exp.cdr, env, 
                        globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// ThrowsSymbol is bound to the first element without checking it. Exactly one element must
        /// follow, and it must be a BlockSymbol form. Example: (t (block ...)) binds t. (t) and (t
        /// x y) fail.
        /// </summary>
        public Flowable MatchTwoElements(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(
                    new Binding(SymbolAtoms.ThrowsSymbol, 
                        exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchSingleFunctor2(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a BlockSymbol form. Its arguments are split by MatchInterleavedSegment.
        /// </summary>
        public Flowable MatchSingleFunctor2(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolAtoms.BlockSymbol)) != null)
            {
                return MatchTailFromSingle(((Compound)exp).cdr,
                        cframe, env, globals); 
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTailFromSingle(Compound exp, Frame cframe, 
            Environment env, Globals globals)
        {
            return MatchInterleavedSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works like MatchSegmentPattern, but the growing segment is bound to SlotOne and each
        /// remainder is tried by MatchConsPair. Promise index 16 covers the remaining splits.
        /// </summary>
        public Flowable MatchInterleavedSegment(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
        {
            Frame mframe = cframe;
            Flowable m = null;
            SegmentAtom at = new SegmentAtom(iseg, exp);
            // The binding is added once, before the loop. The loop then moves the segment's end
            // with setEnd on each pass.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotOne, at));
            for (; exp != Compound.nil; exp=exp.cdr, at.setEnd(exp))
            {
                if((m = MatchConsPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                return m.interleave(
                    new GenericPromise(this, 16, exp, iseg, mframe, env, 
                        globals));
                }
            }
            // After the loop, exp is Compound.nil and the segment spans the whole list.
            // MatchConsPair's result on the empty remainder decides this last case.
            return MatchConsPair(exp, cframe, env, globals);
        }
    }
}
