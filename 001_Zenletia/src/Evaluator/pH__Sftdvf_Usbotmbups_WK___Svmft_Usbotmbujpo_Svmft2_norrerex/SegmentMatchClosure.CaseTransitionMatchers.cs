/*
 * Matches S-expressions against translator patterns and returns a stream of frames in which
 * pattern variables are bound. A failed match gives KStream.theEmptyStream, and a successful one
 * gives the extended frame or a stream of frames. Each form matcher checks the functor, such as
 * GotoNext, Case, SeqTransition or BlankLine, and passes the argument list to an argument matcher.
 * Argument matchers work left to right: element matchers use flatmap to hand the list tail to a
 * GenericInternalFunction for each frame the element produced. Segment matchers bind a SegmentAtom
 * that starts empty and grows one element per try; the first length that yields results is
 * returned interleaved with a GenericPromise that holds the remaining lengths.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts a GotoNext form. wfeFunctorCheckExpression returns null when exp is not headed
        /// by that functor, and then the result is the empty stream. Otherwise the argument list
        /// (cdr) goes to MatchGotoNextEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslatorSymbols.GotoNext)) != null) return MatchGotoNextEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when GotoNext has no arguments. The unchanged cframe is returned as the
        /// result. For example, (GotoNext) yields cframe, while (GotoNext x) yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoNextEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a Case form and passes its argument list to BindCaseValue. MatchCaseNegation
        /// checks the same functor but matches the arguments in a different pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslatorSymbols.Case)) != null) return BindCaseValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaseValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A Case form with no arguments fails here, because Val2 needs at least one element.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Val2 is bound to the first argument itself, not to a segment, and the frame
                // returned by addBinding replaces cframe for the rest of the match.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Val2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The tail after the first argument is passed twice: once as the position to try and
            // once as the fixed start of the RestVal segment.
            return MatchRestValSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds a split of the list where RestVal covers a prefix and the next element is a
        /// SeqTransition form. The prefix is tried at lengths zero, one, two and so on. For
        /// example, with (x (SeqTransition c) y), length zero fails because x is not a
        /// SeqTransition, and length one binds RestVal to (x) and matches the transition. The
        /// remaining (y) then goes to the continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestValSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // tmpFrame keeps the frame from before the RestVal binding, so the deferred
            // alternatives in the promise start from it and not from a frame that already holds
            // this segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // When called from BindCaseValue, iseg and exp are the same cell, so the segment is
            // empty at first.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom frameSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp) ;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RestVal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frameSegment));
            // The step advances exp first and then calls setEnd with the new exp. The segment
            // therefore always covers the cells from iseg up to but not including exp, and the
            // bound SegmentAtom object is updated in place.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, frameSegment.setEnd(exp))
            {
                // Once a split gives a non-empty stream, the method returns, so frameSegment is
                // not extended further in this call after a frame holding it has been produced.
                if ((result = MatchRestValTransition(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The GenericPromise carries this closure, the current position, the segment
                    // start and tmpFrame. Interleaving lets these first results be used before the
                    // later alternatives are computed.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, exp, iseg, tmpFrame, env, globals));
                }
            }
            // The loop ends with exp at nil. MatchRestValTransition needs a non-empty list, so
            // this final call gives the empty stream when no earlier split succeeded.
            return MatchRestValTransition(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestValTransition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The head element must match MatchSeqTransitionCode2. flatmap then applies a
            // GenericInternalFunction, holding the tail exp.cdr, to every frame that element
            // yields. A nil list fails at once.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchSeqTransitionCode2(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes exp both as the position and as the segment start to BindEmbeddedComments2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTransitionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindEmbeddedComments2(exp, exp, cframe, env, globals);
        /// <summary>
        /// Accepts a SeqTransition form and passes its arguments to MatchCode2Arguments. A
        /// non-matching element gives the empty stream, which makes the caller's flatmap produce
        /// nothing for that split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqTransitionCode2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslatorSymbols.SeqTransition)) != null) return MatchCode2Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Code2 takes the whole argument list, so the list is passed as both start and position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCode2Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindCode2(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds Code2 to a segment running from exp to nil, which is all remaining arguments,
        /// including none. The assignment expression's value, the new frame, is what is returned,
        /// so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCode2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Accepts a BlankLine form and passes its arguments to MatchDimArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlankLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslatorSymbols.BlankLine)) != null) return MatchDimArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A Dim value already in the frame means an earlier part of the same match bound it. In
        /// that case the arguments must repeat that segment exactly, instead of binding Dim again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getValue returning null is the test for "not yet bound". Any non-null value, even
            // one that is not a segment, takes the comparison path, where it is checked further.
            if (cframe.getValue(TranslatorSymbols.Dim) != null) return CompareDimSegment(exp, cframe, env, globals); else return BindDimSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Dim using the same growing-segment loop as the other segment matchers. Here the
        /// follow-up check, MatchEndAfterDimSegment, only accepts an empty rest, so in effect Dim
        /// takes every remaining argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDimSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom frameSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp) ;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Dim, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frameSegment));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, frameSegment.setEnd(exp))
            {
                // Inside the loop exp is never nil, so this check always gives the empty stream,
                // and the promise branch below is not reached.
                if ((result = MatchEndAfterDimSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 38, exp, iseg, tmpFrame, env, globals));
                }
            }
            // After the loop exp is nil and the segment's end has been set to nil. This call
            // therefore returns cframe with Dim bound to all the arguments, including the case of
            // an empty argument list.
            return MatchEndAfterDimSegment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that the arguments equal the Dim segment already bound, element by element, and
        /// that nothing follows it. For example, with Dim bound to (a b): (a b) matches, (a) runs
        /// out early, and (a b c) leaves (c), so both of the last two fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareDimSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound endpoint = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parcours = null;
            // Only the first value of the Dim binding is used.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundvalue = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
            // Any bound value other than a SegmentAtom cannot be compared and raises the #3055
            // exception below, instead of failing quietly.
            if (boundvalue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) 
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundedSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundvalue;
                endpoint = boundedSegment.getEnd() ; parcours = boundedSegment.getStart() ;
            }
            else throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            // parcours walks the bound segment from its start to its end cell, and exp moves
            // forward in step with it.
            for (; parcours != endpoint; parcours = parcours.cdr, exp = exp.cdr)
            {
                // If the arguments end before the bound segment does, the match fails.
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // Elements are compared with equalp. The first unequal pair ends the match
                    // with the empty stream.
                    if (!exp.car.equalp(parcours.car)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Equal elements alone are not enough; the arguments must also end exactly where the
            // bound segment ends.
            return MatchEndAfterBoundDim(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when no arguments remain after the bound Dim segment, and then returns the
        /// frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBoundDim(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only at the end of the argument list. This is why BindDimSegment can only
        /// succeed with its final call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterDimSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the Case functor again, but this path matches the arguments as a Case1 segment
        /// followed by an element handled by EvaluateNegation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslatorSymbols.Case)) != null) return MatchCaseNegationArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The argument list starts the Case1 segment, so the segment begins empty at the first
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseNegationArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchCase1Segment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Tries Case1 as each prefix of the arguments, from empty upward, until the element after
        /// it gives results from MatchNegationAfterCase1. tmpFrame is kept for the deferred
        /// alternatives, as in the other segment loops.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom frameSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp) ;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Case1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frameSegment));
            // Moving exp first and then setting the end keeps Case1 covering the cells before exp.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, frameSegment.setEnd(exp))
            {
                if ((result = MatchNegationAfterCase1(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns the first successful split, interleaved with a promise built from
                    // the current position, iseg and the frame before the Case1 binding.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 37, exp, iseg, tmpFrame, env, globals));
                }
            }
            // MatchNegationAfterCase1 fails on nil, so reaching this line means no prefix worked
            // and the result is empty.
            return MatchNegationAfterCase1(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationAfterCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // EvaluateNegation is applied to the element after the Case1 segment. Each frame it
            // yields is passed to a GenericInternalFunction holding the rest of the list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return EvaluateNegation(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The given list is both the start of Case2 and the first position tried, so Case2 begins
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchCase2Segment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Tries Case2 as each prefix, growing one element at a time, until the next element is a
        /// SeqTransition form that MatchQueryTransitionAfterCase2 accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom frameSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp) ;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Case2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frameSegment));
            // After each step the segment covers the cells from iseg up to the new exp.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, frameSegment.setEnd(exp))
            {
                if ((result = MatchQueryTransitionAfterCase2(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Only the first split with results is computed here. The GenericPromise
                    // interleaved with it carries the other splits, starting from tmpFrame.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 35, exp, iseg, tmpFrame, env, globals));
                }
            }
            // The end of the list cannot hold a transition, so if no prefix succeeded this call
            // returns the empty stream.
            return MatchQueryTransitionAfterCase2(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryTransitionAfterCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The element after Case2 goes to MatchSeqTransitionCode1, and flatmap applies a
            // GenericInternalFunction holding the tail to each frame it yields.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchSeqTransitionCode1(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The list is passed as both start and position to BindEmbeddedComments1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmbeddedComments1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindEmbeddedComments1(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds EmbeddedComments1 to everything from exp to the end of the list, possibly nothing,
        /// and returns the new frame from the assignment. This step always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmbeddedComments1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.EmbeddedComments1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Accepts a SeqTransition form and passes its arguments to the Code1 matcher. Unlike the
        /// Code2 path, these arguments are split further and are not taken whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqTransitionCode1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslatorSymbols.SeqTransition)) != null) return MatchCode1Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Code1 starts as an empty segment at the first argument of the SeqTransition form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCode1Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchCode1Segment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Tries Code1 as each prefix of the transition's arguments until the next element is
        /// accepted by MatchQueryAfterCode1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCode1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom frameSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp) ;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frameSegment));
            // The segment end follows exp, so Code1 always excludes the element being tested.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, frameSegment.setEnd(exp))
            {
                if ((result = MatchQueryAfterCode1(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns the first split that gives results, interleaved with a
                    // GenericPromise for the longer Code1 prefixes, starting from the frame before
                    // Code1 was bound.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 33, exp, iseg, tmpFrame, env, globals));
                }
            }
            // Reached with exp at nil, where MatchQueryAfterCode1 always fails, so no split
            // matched and the result is empty.
            return MatchQueryAfterCode1(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryAfterCode1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // EvaluateQuery is applied to the element after Code1. Each resulting frame is passed,
            // with the remaining arguments, to a GenericInternalFunction through flatmap.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return EvaluateQuery(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the list to BindS3 as both position and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindS3(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds S3 to all remaining elements, up to nil, as one segment and returns the extended
        /// frame. An empty rest is also accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    };
};
