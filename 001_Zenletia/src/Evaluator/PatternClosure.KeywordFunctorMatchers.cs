/*
 * Matches an s-expression against a fixed nested shape of functor forms and returns a stream of
 * binding frames, where the empty stream means no match. Each method tests one level of the shape.
 * A cons cell is checked against nil, and a form is checked with
 * WfeHelper.wfeFunctorCheckExpression for a given head symbol. The head is then matched and,
 * through flatmap, every frame it yields goes with the tail to a GenericInternalFunction on this
 * closure tagged by a number. The two segment matchers scan a list from the left, widening a bound
 * SegmentAtom and interleaving each success with a promise that resumes the scan.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class PatternClosure : ClosureAtom
    {
        public Flowable MatchLeadingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list must start with the GetEventsMethodName constant. An empty list or any
            // other first element fails at once.
            if (!ReferenceEquals(exp, Compound.nil) && exp.car.equalp(AnalysisConstants.GetEventsMethodName))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;

            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The element after the keyword must be a ParamListSymbol form. The tail after it,
                // with env and globals, is handed to the internal function tagged 90 for every
                // frame that form's match yields.
                return MatchStartFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 90,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindFirstAndMatchLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The first element is bound to ThrowsSymbol before the rest is checked, so every
                // frame produced further down carries that binding.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ThrowsSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            // Exactly one element may follow. For (x b), b is matched, while (x) and (x b c) fail.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchFunctorTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null check result is cast to Compound, and its cdr, the form's arguments after
            // the BlockSymbol head, is scanned as a segment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.BlockSymbol)) != null)
            {
                return MatchSegmentTail2(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same list serves as the scan position and the segment start, so the segment begins
        /// with zero elements.
        /// </summary>
        public Flowable MatchSegmentTail2(Compound exp, Frame cframe, Environment env, Globals globals) => MatchSegmentInterleaved(exp, exp, cframe, env, globals);

        public Flowable MatchSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The promise built below receives this frame, which lacks the SlotOne binding added
            // next.
            Frame oframe = cframe;
            Flowable fl = null;
            // The first argument fixes where the segment starts. The second is the position that
            // setEnd moves as the scan advances.
            SegmentAtom boundContinuation = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotOne, boundContinuation));

            while (!ReferenceEquals(exp, Compound.nil))
            {
                // The first position where MatchEachElement yields anything wins. Its results are
                // interleaved with a promise tagged 89 that carries the current position, the
                // segment start and the unbound frame, so the later positions are still explored.
                if (!ReferenceEquals(fl = MatchEachElement(exp, cframe, env, globals), KStream.theEmptyStream))
                    return fl.interleave(new GenericPromise(this, 89, new object[] { exp, iseg, oframe, env, globals }));
                exp = exp.cdr;
                // This mutates the SegmentAtom already bound in cframe, so no new binding is
                // needed. For (a b c) with no match at a, the segment now covers a and the next
                // try starts at b.
                boundContinuation.setEnd(exp);
            }
            // Once the list is used up, exp is nil, and MatchEachElement's first test then returns
            // the empty stream.
            return MatchEachElement(exp, cframe, env, globals);
        }

        public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The head must be a CallSymbol form. The rest of the list goes to the internal
                // function tagged 88.
                return MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 88,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// As with MatchSegmentTail2, the segment starts empty at the head of the list.
        /// </summary>
        public Flowable MatchRepeatedSegment(Compound exp, Frame cframe, Environment env, Globals globals) => MatchRepeatedSegmentInterleaved(exp, exp, cframe, env, globals);

        public Flowable MatchRepeatedSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;
            Flowable fl = null;
            SegmentAtom boundContinuation = new SegmentAtom(iseg, exp);
            // Same scan as MatchSegmentInterleaved, but the segment is bound to SlotTwo, each
            // position is tried with MatchLeadingElement, and the resuming promise is tagged 87.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotTwo, boundContinuation));

            while (!ReferenceEquals(exp, Compound.nil))
            {
                if (!ReferenceEquals(fl = MatchLeadingElement(exp, cframe, env, globals), KStream.theEmptyStream))
                    return fl.interleave(new GenericPromise(this, 87, new object[] { exp, iseg, oframe, env, globals }));
                exp = exp.cdr;
                // Widens the bound segment in place by one element, as in the scan above.
                boundContinuation.setEnd(exp);
            }
            return MatchLeadingElement(exp, cframe, env, globals);
        }

        public Flowable MatchLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The head must be a CallSymbol form matched through MatchFunctorElement. The rest
                // goes to the internal function tagged 86.
                return MatchFunctorElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 86,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindRestAsSegment(Compound exp, Frame cframe, Environment env, Globals globals) => BindSegmentRest2(exp, exp, cframe, env, globals);

        /// <summary>
        /// Binds SlotThree to a segment from exp up to nil, which is the whole remaining list, with
        /// no test on it. The extended frame is returned as the single result, even for an empty
        /// list.
        /// </summary>
        public Flowable BindSegmentRest2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe.addBinding(new Binding(SymbolAtoms.SlotThree, new SegmentAtom(exp, Compound.nil)));

        public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The CallSymbol form's arguments must start with a DotSymbol form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null)
            {
                return MatchFunctorSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The tail after the DotSymbol form goes to the internal function tagged 85.
                return MatchOptionalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 85,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a one-element list, whose element must be an IdDeclSymbol form.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return MatchSingleFunctorCall(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
            {
                // The IdDeclSymbol form must have exactly one argument.
                return BindSingleElement(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                // That single argument is bound to EventInfoNameSymbol, and the extended frame is
                // the only result.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EventInfoNameSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A DotSymbol form's first argument must be an IdDeclSymbol form naming the bound
            // parameter.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
            {
                return MatchOptionalSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchOptionalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The tail after that IdDeclSymbol form goes to the internal function tagged 84.
                return MatchTerminalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 84,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchKeywordTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a one-element list holding the AddName constant, and adds no binding.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) && exp.car.equalp(AnalysisConstants.AddName))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchTerminalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
            {
                // The IdDeclSymbol form's argument list is checked against the frame's
                // ParamNameSymbol binding.
                return MatchBoundValue(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument equal to the first value bound to ParamNameSymbol in
            // the current frame. No new binding is added on success.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)
                               && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null)
            {
                // The leading CallSymbol form is checked through the DotSymbol and SuperSymbol
                // levels below.
                return MatchLeadingSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchLeadingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The tail after the DotSymbol form goes to the internal function tagged 83.
                return MatchBoundFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 83,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleElement4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a one-element list whose element is an IdDeclSymbol form can match.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return MatchSingleElementCall(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleElementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
            {
                return MatchBoundSingle(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBoundSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same test as MatchBoundValue: a single argument equal to the first ParamNameSymbol
            // value.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)
                               && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchBoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The DotSymbol form's first argument must be a SuperSymbol form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
            {
                return MatchBoundSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The tail after the SuperSymbol form goes to the internal function tagged 82.
                return MatchKeywordFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 82,
                                                new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchKeywordSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a one-element list holding the GetEventsMethodName constant.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) && exp.car.equalp(AnalysisConstants.GetEventsMethodName))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchKeywordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The SuperSymbol form must have no arguments at all.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SuperSymbol)) != null)
            {
                return MatchEmptyEnd2(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchEmptyEnd2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list succeeds, passing the frame through unchanged.
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchStartFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The ParamListSymbol form's arguments are handed to the sequence matcher below.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListSymbol)) != null)
            {
                return MatchStartSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the list as both the scan position and the start, matching the pattern of the
        /// segment scans above.
        /// </summary>
        public Flowable MatchStartSequence(Compound exp, Frame cframe, Environment env, Globals globals) => EvaluateSequenceInterleaved(exp, exp, cframe, env, globals);
    }
}
