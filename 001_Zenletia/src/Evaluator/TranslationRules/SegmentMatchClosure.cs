/*
 * Matches s-expressions against fixed shapes built from TranslatorSymbols functors. A method
 * returns the extended Frame on success and KStream.theEmptyStream on failure; some return a
 * stream when more than one match exists. Each entry method checks the functor with
 * WfeHelper.wfeFunctorCheckExpression and passes the argument list (the cdr) on to a rest method.
 * The loop methods bind a symbol to a SegmentAtom prefix of that list and grow it one element at a
 * time. The first split that yields results is returned interleaved with a GenericPromise holding
 * the frame from before the binding, and element-by-element steps chain through flatmap with a
 * GenericInternalFunction carrying an index and the remaining arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Delegates to MatchForm with the same frame.
        /// </summary>
        public Flowable MatchSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Yields cframe unchanged only when exp is the Compound.nil instance itself, since the
        /// test is by reference; any other list gives the empty stream.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a form whose functor is BlankLine and sends its argument list to MatchBody;
        /// any other expression fails with the empty stream.
        /// </summary>
        public Flowable MatchForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
                return MatchBody(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// If Dim2 already has a value in the frame, the arguments must repeat that earlier
        /// segment; otherwise a new segment is found and bound.
        /// </summary>
        public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(TranslatorSymbols.Dim2) != null)
                return MatchBoundSegment3(exp, cframe, env, globals);
            
                return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Builds the segment for Dim2, starting empty at the head of the list and extending as exp
        /// advances.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Holds the frame from before the Dim2 binding, so a resumed search can bind again
            // from that point.
            Frame auxiliarFrame = cframe;
            Flowable currentResult = null;
            SegmentAtom localSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim2, localSegment));
            // The increment advances exp first and then calls setEnd, so the segment end always
            // equals the current split. Example with arguments (a b): MatchTail is tried at (a b)
            // and at (b), both non-nil and so empty; exp then reaches nil with the end at nil.
            for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, localSegment.setEnd(exp))
                if (!ReferenceEquals((currentResult = MatchTail(exp, cframe, env, globals)), KStream.theEmptyStream))
                    return currentResult.interleave(new GenericPromise(this, 23, new object[] { exp, iseg, auxiliarFrame, env, globals }));
            // With exp at nil the segment spans the whole list, and MatchTail returns the frame in
            // which Dim2 holds it.
            return MatchTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks the arguments against the segment already bound to Dim2, element by element, from
        /// its start up to but not including its end.
        /// </summary>
        public Flowable MatchBoundSegment3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound endPosition = null;
               Compound       currentPosition       = null;
            // The first value of the binding must be a SegmentAtom; anything else raises the error
            // below.
            Sexp currentValue = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
            if (currentValue is SegmentAtom)
            {
                SegmentAtom currentSegment = (SegmentAtom)currentValue;
                endPosition    = currentSegment.getEnd();
                currentPosition = currentSegment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            // Walks the stored segment and exp together; running out of exp before reaching the
            // segment end fails the match.
            for (; !ReferenceEquals(currentPosition, endPosition); currentPosition = currentPosition.cdr, exp = exp.cdr)
                if (!ReferenceEquals(exp, Compound.nil))
                {
                    // Each element must be equalp to the stored one; the first mismatch fails the
                    // whole match.
                    if (!exp.car.equalp(currentPosition.car))
                        return KStream.theEmptyStream;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            // Example: with Dim2 bound to (a b), arguments (a b) leave exp at nil and succeed,
            // while (a b c) leave (c) and fail here.
            return MatchSegmentEnd(exp, cframe, env, globals);
        }

        public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on an exhausted list; inside MatchSegmentLoop it is the test applied at
        /// each split.
        /// </summary>
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a Case form and hands its arguments to the sequence search.
        /// </summary>
        public Flowable MatchSequenceEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
                return MatchSequenceRest(((Compound)exp).cdr, cframe, env, globals);
            
                return KStream.theEmptyStream;
        }

        public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSequenceLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Val3 to each prefix of the arguments in turn; at each split the element after the
        /// prefix goes to MatchSequenceStep.
        /// </summary>
        public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame auxiliarFrame = cframe;
            Flowable currentResult = null;
            SegmentAtom localSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val3, localSegment));
            for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, localSegment.setEnd(exp))
                if (!ReferenceEquals((currentResult = MatchSequenceStep(exp, cframe, env, globals)), KStream.theEmptyStream))
                    return currentResult.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, auxiliarFrame, env, globals }));
            // At nil MatchSequenceStep returns the empty stream, so a prefix covering the whole
            // list never matches.
            return MatchSequenceStep(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires at least one element: the first must match MatchAlternative, and each frame it
        /// yields is passed with exp.cdr to the continuation held by the GenericInternalFunction.
        /// </summary>
        public Flowable MatchSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
                return MatchAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EmbeddedComments3 to a segment from exp to the end of the list, so it captures all
        /// remaining elements and always succeeds; iseg is not read.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches a SeqTransition form; its arguments are split by MatchAlternativeLoop.
        /// </summary>
        public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
                return MatchAlternativeRest(((Compound)exp).cdr, cframe, env, globals);
            
                return KStream.theEmptyStream;
        }

        public Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAlternativeLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Code3 to each prefix, and everything after the split must then pass MatchChoice.
        /// At nil the step still succeeds because MatchChoice accepts an empty list, so the prefix
        /// can be the whole list.
        /// </summary>
        public Flowable MatchAlternativeLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame auxiliarFrame = cframe;
            Flowable currentResult = null;
            SegmentAtom localSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code3, localSegment));
            for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, localSegment.setEnd(exp))
                if (!ReferenceEquals((currentResult = MatchAlternativeStep(exp, cframe, env, globals)), KStream.theEmptyStream))
                    return currentResult.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, auxiliarFrame, env, globals }));
            return MatchAlternativeStep(exp, cframe, env, globals);
        }

        public Flowable MatchAlternativeStep(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchChoice(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds GotoN to a segment that grows over the elements as each one matches MatchSingle;
        /// every element must match for the list to succeed.
        /// </summary>
        public Flowable MatchChoice(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable currentResult = null;
            SegmentAtom localSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.GotoN, localSegment));
            // exp is advanced inside the body and the increment then moves the segment end to it,
            // so the end sits just past the last matched element. Example: for ((GotoNext)
            // (GotoNext)) the end moves to the second element, then to nil, and the call after the
            // loop returns the frame.
            for (; !ReferenceEquals(exp, Compound.nil); localSegment.setEnd(exp))
                if (!ReferenceEquals((currentResult = MatchSingle(exp.car, cframe, env, globals)), KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single result becomes the new frame and the loop continues in place;
                    // several results are each continued through flatmap with the rest of the
                    // list.
                    if (currentResult.isSingletonStream())
                        cframe = (Frame)currentResult.getHead();
                    else
                        return currentResult.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, iseg, env, globals }));
                }
                else
                {
                    // exp is still non-nil here, so MatchChoiceEnd fails and one unmatched element
                    // fails the whole list.
                    return MatchChoiceEnd(exp, cframe, env, globals);
                }

            return MatchChoiceEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Delegates to MatchOption.
        /// </summary>
        public Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchOption(exp, cframe, env, globals);
        }

        public Flowable MatchChoiceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a GotoNext form, and MatchOptionRest then requires it to have no arguments,
        /// so (GotoNext) matches and (GotoNext x) does not.
        /// </summary>
        public Flowable MatchOption(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
                return MatchOptionRest(((Compound)exp).cdr, cframe, env, globals);
            
            return KStream.theEmptyStream;
        }

        public Flowable MatchOptionRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a Case form; MatchGroupRest binds its first argument to Val2 before the rest is
        /// searched.
        /// </summary>
        public Flowable MatchGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
                return MatchGroupRest(((Compound)exp).cdr, cframe, env, globals);
            
            return KStream.theEmptyStream;
        }

        public Flowable MatchGroupRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails, so the form needs at least one argument.
            if (!ReferenceEquals(exp, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val2, exp.car));
                exp    = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchGroupLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestVal to each prefix of the remaining arguments; at each split the next element
        /// must pass MatchRepeat.
        /// </summary>
        public Flowable MatchGroupLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame auxiliarFrame = cframe;
            Flowable currentResult = null;
            SegmentAtom localSegment = new SegmentAtom(iseg,

            exp);

            cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestVal, localSegment));
            for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, localSegment.setEnd(exp))
                if (!ReferenceEquals((currentResult = MatchGroupStep(exp, cframe, env, globals)), KStream.theEmptyStream))
                    return currentResult.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, auxiliarFrame, env, globals }));
            // As in the sequence loop, the final call at nil returns the empty stream.
            return MatchGroupStep(exp, cframe, env, globals);
        }

        public Flowable MatchGroupStep(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The element at the split must be a SeqTransition form; each frame it yields goes
            // with exp.cdr to the continuation in the GenericInternalFunction.
            if (!ReferenceEquals(exp, Compound.nil))
                return MatchRepeat(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGroupSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EmbeddedComments2 to everything from exp to the end of the list and always
        /// succeeds; iseg is not read.
        /// </summary>
        public Flowable BindGroupSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches a SeqTransition form and binds Code2 to its whole argument list, even an empty
        /// one.
        /// </summary>
        public Flowable MatchRepeat(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
                return MatchRepeatRest(((Compound)exp).cdr, cframe, env, globals);
            
                return KStream.theEmptyStream;
        }

        public Flowable MatchRepeatRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRepeatSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRepeatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches a BlankLine form and passes its arguments to MatchStarRest.
        /// </summary>
        public Flowable MatchStar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
                return MatchStarRest(((Compound)exp).cdr, cframe, env, globals);
            
                return KStream.theEmptyStream;
        }

        public Flowable MatchStarRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Takes MatchSegmentPrefix when Dim already has a value; otherwise calls
            // MatchSegmentLazily with the list as both start and current position.
            if (cframe.getValue(TranslatorSymbols.Dim) != null)
                return MatchSegmentPrefix(exp, cframe, env, globals);
            
                return MatchSegmentLazily(exp, exp, cframe, env, globals);
        }
    }
}
