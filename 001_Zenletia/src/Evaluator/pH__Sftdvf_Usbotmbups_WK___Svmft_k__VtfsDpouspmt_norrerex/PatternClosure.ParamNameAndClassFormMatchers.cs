/*
 * Recognises fixed shapes of nested s-expression forms. On success a matcher returns the frame
 * itself, which serves as the flow, possibly extended with new bindings; on failure it returns the
 * shared empty stream. Most matchers come in pairs: one checks that an expression is a form headed
 * by a given symbol and passes its argument list to a second, which checks the arity, compares a
 * literal or binds a slot. Multi-element lists are matched by matching the head and flatmapping
 * each resulting frame into a numbered continuation of this closure that receives the tail, env
 * and globals. Because bindings accumulate in the frame, later steps such as MatchBoundSingle2 can
 * read values bound earlier, and segment bindings wrap a range of the input list in a SegmentAtom.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;

    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a list of exactly one element, which must itself pass MatchExpression:
        /// (x) is tested, while nil or (x y) yield the empty stream.
        /// </summary>
        public Flowable MatchOneElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp != Compound.nil && exp.cdr == Compound.nil
                ? this.MatchExpression(exp.car, cframe, env, globals)
                : KStream.theEmptyStream;
        }

        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            // A null from the functor check means exp is not a form headed by IdDeclSymbol;
            // otherwise the result is cast to Compound and its cdr is taken as the form's argument
            // list, the same pattern every form matcher here uses.
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchBoundSingle2(((Compound)expr).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly one argument that equalp the first value of the ParamNameSymbol
        /// binding, so that slot must already be bound in cframe, as MatchFirstBinding does; the
        /// frame passes through unchanged.
        /// </summary>
        public Flowable MatchBoundSingle2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car)
                ? cframe
                : KStream.theEmptyStream;
        }

        /// <summary>
        /// A DotSymbol form whose arguments must form a non-empty list accepted by MatchSequence.
        /// </summary>
        public Flowable MatchSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchSequence(((Compound)expr).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first element with MatchTail and, for each frame that yields, hands the
        /// remaining elements to a continuation of this closure; an empty list fails outright.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                return this.MatchTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 118, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a single-element list whose element equalp
        /// AnalysisConstants.GetAttributesMethodName; no binding is added.
        /// </summary>
        public Flowable MatchLiteralSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.GetAttributesMethodName))
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a SuperSymbol form only when it has no arguments, checked by MatchEnd.
        /// </summary>
        public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SuperSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchEnd(((Compound)expr).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Terminal check for forms that must carry no arguments: only nil passes.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil
                ? cframe
                : KStream.theEmptyStream;
        }

        /// <summary>
        /// The arguments of a ParamListSymbol form are searched for a segment split through
        /// MatchGroupBody.
        /// </summary>
        public Flowable MatchGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchGroupBody(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchGroupBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Starts the segment search with the segment anchored at the head of the whole
            // argument list.
            return this.MatchSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each split of exp into a leading segment and a rest, shortest segment first; the
        /// segment is bound to ParamSlotOne and the rest must satisfy MatchRest.
        /// </summary>
        public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            var initialFrame = cframe;
            // One SegmentAtom is created and bound once; the loop widens it in place with setEnd,
            // so the frame given to MatchRest always sees the current split without rebinding.
            var bindings = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSlotOne, bindings));
            Flowable result;
            // Order in the increment matters: exp advances first and setEnd then moves the segment
            // end to it. For (a b c) the splits tried are ()/(a b c), (a)/(b c) and (a b)/(c).
            for(; exp != Compound.nil; exp = exp.cdr, bindings.setEnd(exp))
            {
                // Failure is detected by comparing with the shared empty-stream object, so any
                // other returned flow counts as a match.
                if((result = this.MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Frames from the first successful split are interleaved with a promise that
                    // carries the current position, the segment start and the frame from before
                    // the segment binding was added.
                    return result.interleave(new GenericPromise(this, 117, new object[] { exp, iseg, initialFrame, env, globals }));
                }
            }

            // Reached when no split with a non-empty rest matched; exp is now nil and the segment
            // covers the whole list.
            return this.MatchRest(exp, cframe, env, globals);
        }

        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a non-empty list; the head must be a ParamSymbol form, and each resulting
            // frame continues on the tail.
            if(exp != Compound.nil)
            {
                return this.MatchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 116, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegment2(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ParamSlotTwo to a segment running from exp to the end of the list, so it succeeds
        /// even on nil; iseg is not read.
        /// </summary>
        public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSlotTwo, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchItemRest(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument must be an IdDeclSymbol form naming IAttributesName; the
            // remaining arguments go to a continuation for each frame.
            if(exp != Compound.nil)
            {
                return this.MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 115, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first element to ParamNameSymbol and the rest, possibly empty, as a segment to
        /// ParamDimensionOptSymbol; an empty list fails.
        /// </summary>
        public Flowable MatchFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;

            return this.BindRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same shape as BindSegment2 but binds ParamDimensionOptSymbol: for (p 1 2),
        /// MatchFirstBinding binds p and this call binds a segment over (1 2).
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamDimensionOptSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchHeadEnd(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument equal to AnalysisConstants.IAttributesName.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.IAttributesName))
                return cframe;
            else return KStream.theEmptyStream;
        }

        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            // Accepts only a VoidSymbol form with no arguments.
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VoidSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchCallEnd(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchCallEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil
                ? cframe
                : KStream.theEmptyStream;
        }

        public Flowable MatchPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            // Accepts a ModifiersSymbol form with exactly one argument, which must be a
            // PublicDeclSymbol form with no arguments.
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ModifiersSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchPairEnd(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchPairValue(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchPairValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PublicDeclSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchPairTail(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil
                ? cframe
                : KStream.theEmptyStream;
        }

        public Flowable MatchTriple(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ClassDeclSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchTripleBody(((Compound)expr).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Needs at least three elements. The first two are bound to ClassInfoModsSymbol and
        /// ClassInfoNameSymbol in that order, and the third goes to MatchOneArgForm. For (m n f r
        /// s) the continuation receives (r s) for each frame.
        /// </summary>
        public Flowable MatchTripleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassInfoModsSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;

            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassInfoNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;

            if(exp != Compound.nil)
            {
                return this.MatchOneArgForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 114, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchQuad(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The head must be an ImplementsSymbol form with no arguments; the tail is handed on
            // for each frame.
            if(exp != Compound.nil)
            {
                return this.MatchQuadHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 113, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchQuadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one remaining element, a BlockSymbol form whose arguments are all
            // bound as a segment to ClassInfoStatementsSymbol; since that binding always succeeds,
            // an empty block matches too.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchQuadValue(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchQuadValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.BlockSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchQuadSegment(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchQuadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindQuadSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindQuadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binding the whole remaining list as one segment cannot fail, so this step always
            // returns the extended frame.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassInfoStatementsSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchQuadHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            if((expr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ImplementsSymbol)) == null)
                return KStream.theEmptyStream;
            return this.MatchQuadEmpty(((Compound)expr).cdr, cframe, env, globals);
        }

        public Flowable MatchQuadEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp == Compound.nil
                ? cframe
                : KStream.theEmptyStream;
        }
    }
}
