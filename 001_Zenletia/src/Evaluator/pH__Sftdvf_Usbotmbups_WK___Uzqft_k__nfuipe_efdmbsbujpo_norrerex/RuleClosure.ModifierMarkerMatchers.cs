/*
 * Matches s-expression lists headed by marker symbols against patterns and produces a stream of
 * binding frames, one for each way the pattern fits. Each matcher takes an expression and the
 * frame built so far, and returns the empty stream on failure or a frame (or a stream of frames)
 * on success. A marked form is first checked with WfeHelper against its marker and then its cdr is
 * matched. List patterns with a variable-length prefix try every split point, bind S1 to that
 * prefix, and interleave the later split points lazily through promises. AdjoinBoundFrame is the
 * entry: it matches the Modifiers variable's value starting from an empty frame.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    
    public partial class RuleClosure
        :ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a list headed by SeqMarker; its elements, the cdr, then go
        /// through the segment search.
        /// </summary>
        public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SeqMarker)) != null))
            {
                return this.EvaluateSegments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the search with an empty prefix: the segment begins and ends at the same list
        /// cell.
        /// </summary>
        public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSegmentsInterleaved(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// cframem keeps the frame without the S1 binding, so the promise resumes from the caller's
        /// frame. The SegmentAtom is bound once and then widened in place by setEnd. For (a b):
        /// first the prefix is empty and a is tried as the head; then the prefix is (a) and b is
        /// tried; then the prefix is (a b) and exp is nil. On the first split that yields frames,
        /// the promise carrying the current exp supplies the remaining splits later.
        /// </summary>
        public Flowable EvaluateSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframem = cframe;
            Flowable result = default(Flowable);
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, segment));
            for (; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
            {
                if (((result = this.EvaluateListHeadFlatmap(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, cframem, env, globals }));
                }
            }
            // Reached only once exp is nil, so this returns the empty stream.
            return this.EvaluateListHeadFlatmap(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element, then flatmaps each frame it yields through a continuation that
        /// receives the rest of the list, env and globals. An empty list fails.
        /// </summary>
        public Flowable EvaluateListHeadFlatmap(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable headResult = this.EvaluateThenFlatmap(exp.car, cframe, env, globals);
                return headResult.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            }
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds S2 to the whole remaining list as a segment ending at nil, so a trailing segment
        /// never fails.
        /// </summary>
        public Flowable BindAllSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The resulting Frame is returned directly as the single success value.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
                                              new Binding(TranslationSymbols.S2,
                                                          new SegmentAtom(exp,
                                                                          Compound.nil)));
        }
        
        /// <summary>
        /// The element must match CallMarker. Each resulting frame is then passed on together with
        /// the element exp itself.
        /// </summary>
        public Flowable EvaluateThenFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable checkResult = default(Flowable);
            checkResult = this.CheckFunctorThenEvaluate(exp, cframe, env, globals);
            return checkResult.flatmap(new GenericInternalFunction(this, 20, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Succeeds unconditionally, adding an AfterHead binding to the matched element.
        /// </summary>
        public Flowable AddValueFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
                                              new Binding(TranslationSymbols.AfterHead,
                                                          exp));
        }
        
        /// <summary>
        /// Accepts only a CallMarker form and matches its argument list.
        /// </summary>
        public Flowable CheckFunctorThenEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CallMarker)) != null))
            {
                return this.EvaluateListRestFlatmap(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must be an IdMarker form. Frames from it continue with the remaining
        /// arguments; an empty argument list fails.
        /// </summary>
        public Flowable EvaluateListRestFlatmap(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable headResult = this.CheckFunctorSingleArgument(exp.car, cframe, env, globals);
                return headResult.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one element: (x) matches, while () and (x y) fail.
        /// </summary>
        public Flowable EvaluateSingleElementList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil))
            {
                return this.CheckFunctorSingleOperand(exp.car, cframe, env, globals);
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a ParamMarker form and passes on its operands.
        /// </summary>
        public Flowable CheckFunctorSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ParamMarker)) != null))
            {
                return this.EvaluateOperandList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The whole operand list is bound to Rest, so any number of operands, including none,
        /// matches.
        /// </summary>
        public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
                                              new Binding(TranslationSymbols.Rest,
                                                          new SegmentAtom(exp,
                                                                          Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an IdMarker form whose single argument is then matched as a token.
        /// </summary>
        public Flowable CheckFunctorSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IdMarker)) != null))
            {
                return this.EvaluateSingleArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil))
            {
                return this.EvaluateInterleavedArgument(exp.car, cframe, env, globals);
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tries the BaseName token first. The promise holds the unchanged frame so that later
        /// alternatives start from the same bindings.
        /// </summary>
        public Flowable EvaluateInterleavedArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframem = cframe;
            Flowable matchResult = default(Flowable);
            matchResult = this.MatchOtherToken(exp, cframe, env, globals);
            return matchResult.interleave(new GenericPromise(this, 18, new object[] { exp, cframem, env, globals }));
        }
        
        /// <summary>
        /// Succeeds, adding no bindings, only when exp is equalp to ThisName.
        /// </summary>
        public Flowable MatchBoundToken(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.equalp(SharedAtoms.ThisName) == false))
            {
                return KStream.theEmptyStream;
            }
                return cframe;
        }
        
        /// <summary>
        /// Succeeds, adding no bindings, only when exp is equalp to BaseName.
        /// </summary>
        public Flowable MatchOtherToken(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.equalp(SharedAtoms.BaseName) == false))
            {
                return KStream.theEmptyStream;
            }
                return cframe;
        }
        
        /// <summary>
        /// Accepts any expression and returns the frame unchanged.
        /// </summary>
        public Flowable ReturnFrameUnchanged2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Uses the general well-formedness check rather than a marker check; the result is treated
        /// as a list and searched with both the start and the current position at its first cell.
        /// </summary>
        public Flowable CheckWfeThenEvaluate(Sexp sexp, Frame cframe, Environment env, Globals globals)
        {
            if (((sexp = WfeHelper.wfeCheckExpression(sexp)) != null))
            {
                Compound list = (Compound)sexp;
                return this.EvaluateSegmentsWithPromise(list, list, cframe, env, globals);
            }
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same split-point scheme as EvaluateSegmentsInterleaved, with a different
        /// element matcher; cframem again excludes S1 for the promise.
        /// </summary>
        public Flowable EvaluateSegmentsWithPromise(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframem = cframe;
            Flowable result = default(Flowable);
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, segment));
            for (; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
            {
                if (((result = this.EvaluateHeadFlatmapFrom(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, cframem, env, globals }));
                }
            }
            // exp is nil here, so the call yields the empty stream.
            return this.EvaluateHeadFlatmapFrom(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head with EvaluateHeadInterleaved and flatmaps each frame into a
        /// continuation given the rest of the list.
        /// </summary>
        public Flowable EvaluateHeadFlatmapFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable headResult = this.EvaluateHeadInterleaved(exp.car, cframe, env, globals);
                return headResult.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds S2 to everything from exp to the end of the list as the trailing segment.
        /// </summary>
        public Flowable BindAllSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
                                              new Binding(TranslationSymbols.S2,
                                                          new SegmentAtom(exp,
                                                                          Compound.nil)));
        }
        
        /// <summary>
        /// The MustOverrideMarker form is the first alternative; the promise supplies the remaining
        /// alternatives from the original frame.
        /// </summary>
        public Flowable EvaluateHeadInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframem = cframe;
            Flowable checkResult = default(Flowable);
            checkResult = this.CheckFunctorNilFrame(exp, cframe, env, globals);
            return checkResult.interleave(new GenericPromise(this, 15, new object[] { exp, cframem, env, globals }));
        }
        
        /// <summary>
        /// Delegates to the ExternMarker check.
        /// </summary>
        public Flowable DispatchCheckedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.CheckTerminalFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Delegates to the AbstractMarker check.
        /// </summary>
        public Flowable DispatchForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.CheckFunctorForFrame(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only an ExternMarker form with no arguments.
        /// </summary>
        public Flowable CheckTerminalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ExternMarker)) != null))
            {
                return this.ReturnFrameIfNil(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only on an empty argument list: (ExternMarker) matches, while (ExternMarker x)
        /// fails.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only an AbstractMarker form with no arguments.
        /// </summary>
        public Flowable CheckFunctorForFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.AbstractMarker)) != null))
            {
                return this.ReturnFrameIfNilCompound(((Compound)(exp)).cdr, cframe, env, globals);
            }
                return KStream.theEmptyStream;
        }
        
        public Flowable ReturnFrameIfNilCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a MustOverrideMarker form with no arguments.
        /// </summary>
        public Flowable CheckFunctorNilFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.MustOverrideMarker)) != null))
            {
                return this.ReturnFrameIfNilTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ReturnFrameIfNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matching starts from the empty PairFrame, so any bindings come from the modifiers alone.
        /// Only the first frame of the stream (getHead) is adjoined.
        /// </summary>
        public Flowable AdjoinBoundFrame(Environment env, Globals globals)
        {
            // Takes the first value bound to Modifiers; that value is expected to be a
            // SegmentAtom.
            Sexp modifiers = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            
            Flowable matchResult = null;
            
            Frame emptyFrame = PairFrame.nil;
            
            // TRUE is returned only when the segment match yields at least one frame.
            if (((matchResult = this.EvaluateSegmentAtom(modifiers, emptyFrame, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(matchResult.getHead()));
                return Globals.TRUE;
            }
                // The fallback succeeds for any input with an empty frame, and this path reports
                // FALSE.
                if (((matchResult = this.EmptyFrameFallback(modifiers, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)(matchResult.getHead()));
                    return Globals.FALSE;
                }
                    return Globals.FALSE;
        }
        
        /// <summary>
        /// Always succeeds, returning the given frame unchanged.
        /// </summary>
        public Flowable EmptyFrameFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Any value that is not a SegmentAtom fails. A segment is matched through its
        /// segmentValue.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return this.EvaluateSegmentValue(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

    }
    
}
