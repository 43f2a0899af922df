/*
 * These methods match s-expressions against COM-related shapes and return streams of binding
 * frames. A returned Frame stands for one successful match, KStream.theEmptyStream means no match,
 * and several solutions are combined with flatmap or interleave. Functor matchers test an
 * expression's head with WfeHelper.wfeFunctorCheckExpression and pass its argument list to
 * binders, which add ComSymbols entries to an immutable-style frame. Segment matchers bind a
 * mutable SegmentAtom to a symbol and widen it one element at a time, trying a follow-up matcher
 * at each split and leaving the remaining splits to a GenericPromise. ResolveSegmentBinding reads
 * ComMigrated from the environment, runs the matchers from PairFrame.nil, and applies a looked-up
 * function in an environment extended with the resulting bindings.
 */
namespace Zenletia.JLCA.ComInteropRules
{
    
    
    public partial class AlternativeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Binds ComSymbols.SecondString to a segment running from exp to the end of the list, so
        /// it always yields exactly one frame; iseg is not read. For example, exp (a b) makes
        /// SecondString span (a b), and exp nil gives an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The cast is applied to the value returned by the functor check, not to the caller's
        /// expression. Only the arguments (cdr) of a ComSymbols.PercentComRegister form reach
        /// BindSingleElement, and any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentComRegister)) != null)
            {
                return this.BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly one argument. With arguments (x), ProgId is bound to x. With () or
            // (x y), the result is the empty stream.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.ProgId, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only for a ComSymbols.PercentClass form, whose argument list then goes to
            // BindHeadAndRest.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentClass)) != null)
            {
                return this.BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A bare form with no arguments cannot match. Otherwise the first argument is bound to
            // NameAtom and the walk continues from the second.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.NameAtom, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same list is passed as both exp and iseg, so the Rest segment begins empty at
            // the element after the name.
            return this.MatchSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries every way to split the list into a Rest prefix followed by an argument list
        /// matched by MatchArgumentList, shortest prefix first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // addBinding's result is assigned to cframe, so cf keeps the frame from before Rest
            // was bound. That frame is handed on, so later splits do not inherit this attempt's
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rightValue = null;
            // The segment starts with start equal to end, which makes it empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.Rest, seg));
            // Each step advances exp and moves the segment end to it, so Rest grows by one
            // element. The frame holds this same SegmentAtom object, so it sees the new end. For
            // the list (a b c), the splits tried are () | (a b c), (a) | (b c), (a b) | (c), and
            // then (a b c) | ().
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr , seg.setEnd(exp))
            {
                if ((rightValue = this.MatchArgumentList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns at the first split that yields frames. Those frames are interleaved
                    // with a GenericPromise carrying the current position, the segment start and
                    // the pre-binding frame, so the remaining splits are explored only when the
                    // stream is forced further.
                    return rightValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 33, new object[] {
                                        exp,
                                        iseg,
                                        cf,
                                        env,
                                        globals}));
                }
            }
            // Here exp is nil, and MatchArgumentList returns the empty stream on nil. A Rest
            // covering the whole list therefore never matches, because at least one element must
            // follow it.
            return this.MatchArgumentList(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The element at exp must be a ComSymbols.PercentExtends form. Each frame produced for
            // it is passed to the GenericInternalFunction, together with exp.cdr, env and globals,
            // so the elements after it are matched in that frame.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the Body segment empty at the head of exp.
            return this.MatchSegmentPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the list into a Body prefix followed by a tail that MatchPrefixItems must accept,
        /// trying the shortest Body first. This uses the same pattern as MatchSegmentTail: cf keeps
        /// the pre-binding frame, seg is widened in place, and the first success returns early with
        /// a promise for the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rightValue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.Body, seg));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr , seg.setEnd(exp))
            {
                if ((rightValue = this.MatchPrefixItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise carries the current position, the segment start and the frame
                    // from before Body was bound, so the remaining splits can be tried later.
                    return rightValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 31, new object[] {
                                        exp,
                                        iseg,
                                        cf,
                                        env,
                                        globals}));
                }
            }
            // With exp nil, MatchItemSequence skips its loop and EndOfSequence succeeds. A Body
            // covering the whole list therefore always matches, with an empty EmbeddedComments
            // segment. For example, (a b) with no matching items still yields Body = (a b).
            return this.MatchPrefixItems(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchItemSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the list greedily, requiring every element to satisfy MatchItemExpression, and
        /// binds ComSymbols.EmbeddedComments to the run of elements consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rightValue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.EmbeddedComments, seg));
            // Only the segment end is updated here. exp is advanced inside the body after an
            // element matches, so the end follows the consumed elements.
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); seg.setEnd(exp))
            {
                if ((rightValue = this.MatchItemExpression(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single resulting frame is carried into the next iteration directly, which
                    // avoids building a nested flatmap for each element.
                    if (rightValue.isSingletonStream())
                    {
                        cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (rightValue.getHead()));
                    }
                    else
                    {
                        // When an element yields several frames, each one continues through the
                        // GenericInternalFunction with the remaining list and the segment start,
                        // and this loop stops.
                        return rightValue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] {
                                            exp,
                                            iseg,
                                            env,
                                            globals}));
                    }
                }
                else
                {
                    // Inside the loop exp is never nil, so EndOfSequence returns the empty stream.
                    // One element that fails to match rejects the whole sequence; for example, (m
                    // m x), where x fails, yields no frame.
                    return this.EndOfSequence(exp, cframe, env, globals);
                }
            }
            // The loop ran out of elements, so exp is nil and the accumulated frame is returned.
            return this.EndOfSequence(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchFunctorPattern(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only when the whole list has been consumed, passing the frame through
            // unchanged.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a ComSymbols.PercentEmbeddedComments form proceeds, and its argument list is
            // handed to MatchFunctorArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentEmbeddedComments)) != null)
            {
                return this.MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // If ComSymbols.EmbeddedCom already has a value in this frame, as it does from an
            // earlier item in the same sequence, the arguments must repeat that earlier content
            // exactly. Otherwise a new segment is bound.
            if ((cframe.getValue(ComSymbols.EmbeddedCom) != null))
            {
                return this.MatchRepeatedSegment(exp, cframe, env, globals);
            }
            else
            {
                return this.MatchTailSegment(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds EmbeddedCom to a segment, but the follow-up RequireNilTail accepts only an empty
        /// remainder. Every split before the last one fails. For the arguments (x y), () and (x)
        /// are rejected, and the call after the loop binds the segment to (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rightValue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.EmbeddedCom, seg));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr , seg.setEnd(exp))
            {
                if ((rightValue = this.RequireNilTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Reached only if RequireNilTail succeeds inside the loop. The promise carries
                    // the position, the segment start and the pre-binding frame.
                    return rightValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, new object[] {
                                        exp,
                                        iseg,
                                        cf,
                                        env,
                                        globals}));
                }
            }
            // exp is nil here, so this call succeeds with EmbeddedCom spanning every argument.
            return this.RequireNilTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares exp element by element with the previously bound EmbeddedCom segment, walking
        /// from its start to its end. For a stored (a b), exp (a b) yields the frame, while (a), (a
        /// c) and (a b c) yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
            // Reads the first value of the existing binding, which must be a SegmentAtom so that
            // its start and end can be walked.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp refValue = cframe.getBinding(ComSymbols.EmbeddedCom).firstValue();
            if ((refValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom refValue2 = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (refValue));
                end = refValue2.getEnd();
                start = refValue2.getStart();
            }
            else
            {
                // Any other bound value is treated as a matcher error and thrown, not returned as
                // a failed match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The walk stops when start reaches the stored end pointer, and exp advances in step
            // with it.
            for (; (start != end); start = start.cdr , exp = exp.cdr)
            {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    // Elements are compared with equalp. The first mismatch ends the match.
                    if ((exp.car.equalp(start.car) == false))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // exp ran out before the stored segment did, so exp is shorter than the bound
                    // content.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // Extra elements after the repeated content are rejected.
            return this.RequireEmptyTail(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only on an empty remainder, returning the frame unchanged.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only on an empty remainder. This is the follow-up test that forces
            // MatchTailSegment to consume every argument.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a ComSymbols.PercentExtends form proceeds, with its arguments passed on as the
            // start of a SecondString segment.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentExtends)) != null)
            {
                return this.MatchLeadingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindLeadingSegment2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SecondString to all the arguments from exp to the end. There is no choice point,
        /// so it yields exactly one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Matches the expression bound to ComSymbols.ComMigrated and calls a function found in the
        /// environment after the match. Only the first frame of a successful match is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(ComSymbols.ComMigrated).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Matching starts from the empty pair frame, so only bindings made by this match are
            // visible when the frame is adjoined to env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first attempt requires a SegmentAtom whose elements split into a FirstString
            // prefix, a PercentComRegister element and a SecondString remainder.
            if ((frames = this.MatchSegmentAtom3(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head of the frame stream is adjoined, and any further solutions are not
                // forced.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frames.getHead())));
                // The values bound to ProgId are combined by cross with consFunc and nil into an
                // argument list, which is applied to the value of PercentComRegister.
                return (env.lookupVariable(ComSymbols.PercentComRegister).apply(env.lookupVariable(ComSymbols.ProgId).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
            }
            else
            {
                // BindEmptyFrame returns the frame it is given, so this branch depends only on
                // that PairFrame.nil value comparing unequal to the empty stream. If it does, the
                // Segment function is then applied with no arguments.
                if ((frames = this.BindEmptyFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frames.getHead())));
                    return (env.lookupVariable(ComSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
                }
                else
                {
                    // Globals.FALSE is returned when neither pattern produces a frame.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Non-segment values fail here. For a SegmentAtom, its elements are taken as a list
            // and matched by MatchSegmentValue.
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return this.MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ComSymbols.FirstString to a prefix that grows one element per step. The follow-up
        /// MatchSegmentHead must find a PercentComRegister form at the current position. For (a R
        /// b), where R is such a form, the prefix () fails at a, and the prefix (a) succeeds at R.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rightValue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.FirstString, seg));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr , seg.setEnd(exp))
            {
                if ((rightValue = this.MatchSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // On the first matching split, the resulting frames are interleaved with a
                    // promise carrying the position, the segment start and the pre-binding frame.
                    return rightValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] {
                                        exp,
                                        iseg,
                                        cf,
                                        env,
                                        globals}));
                }
            }
            // exp is nil, and MatchSegmentHead returns the empty stream on nil. A FirstString
            // covering every element therefore never matches.
            return this.MatchSegmentHead(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The element at exp must match MatchSegmentFunctor. Each resulting frame continues
            // through the GenericInternalFunction with exp.cdr, env and globals.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both the start and the segment origin, so the binding below covers the
            // whole remainder.
            return this.BindEmptySegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Despite the method name, SecondString is bound to everything from exp to nil. It is
            // empty only when exp is nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a ComSymbols.PercentComRegister form proceeds, and its arguments are handed to
            // BindProgId.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentComRegister)) != null)
            {
                return this.BindProgId(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
