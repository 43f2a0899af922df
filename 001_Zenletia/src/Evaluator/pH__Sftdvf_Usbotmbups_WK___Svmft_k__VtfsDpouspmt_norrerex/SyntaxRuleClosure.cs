/*
 * Implements four closely parallel rewrite rules over attribute lists; the constructor's closure
 * id picks which rule apply runs. Each rule works in two stages. First, apply matches its argument
 * list: the first argument is bound to MappedAttributesSymbol, and the second must be a segment
 * whose head is a DotSymbol form carrying an IdDeclSymbol/CategoryAttributeName operand plus one
 * rule keyword. Second, the rule's Core method scans the bound attributes for an
 * AttributeMarkerSymbol/CategoryName element; if one is found it passes the attributes through,
 * otherwise it appends a marker built from its keyword. Matching steps return streams of frames,
 * and their continuations are resumed through the labelled dispatch in call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex;
    
    
    /// <summary>
    /// Each method returns a Flowable. A Frame is returned as a match result and
    /// KStream.theEmptyStream means failure, so callers test for a match by comparing against
    /// theEmptyStream. The integer labels passed to GenericInternalFunction and GenericPromise must
    /// match the cases in call. Labels 0–4 serve closure id 0, 5–9 id 1, 10–14 id 2 and 15–19 id 3.
    /// </summary>
    public class SyntaxRuleClosure : ClosureAtom
    {
        
        /// <summary>
        /// Head pattern for closure id 3. It succeeds only when args has exactly two elements. The
        /// first element is bound to MappedAttributesSymbol in a fresh frame. The second must be a
        /// segment that ExpandSegmentPattern accepts; any other shape yields the empty stream.
        /// </summary>
        public Flowable ExpandPatternBinding(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame, so the resulting frame holds only what this
            // pattern binds. The caller adjoins it to the closure environment afterwards.
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // The first argument is bound whole, with no check on its form.
                // ExpandFirstRuleCore later reads it back through this binding and requires it to
                // be a segment.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                // An empty argument list cannot match, so apply sees the empty stream and takes
                // its failure path.
                return KStream.theEmptyStream;
            }
            // After the first argument is removed, exactly one must remain. For example, args (A
            // S) continues with S, while (A) or (A S T) fail here.
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil)))
            {
                return ExpandSegmentPattern(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom and hands its element list to ExpandSegmentSequence. Anything
        /// else, including a plain Compound, fails.
        /// </summary>
        public Flowable ExpandSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return ExpandSegmentSequence(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one element. The head element must match the DotSymbol form. Each
        /// frame that match produces is then passed, with the remaining elements, to label 18,
        /// which binds them as the rest.
        /// </summary>
        public Flowable ExpandSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // The state array [rest, env, globals] is what call case 18 unpacks. The frame
                // produced by the head match arrives as call's arg.
                return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 18. It binds everything after the head element as the rest
        /// segment.
        /// </summary>
        public Flowable ExpandSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Adds RestSymbol bound to a segment that runs from exp to the end of the list. The result
        /// is that single extended frame, returned as a one-frame match.
        /// </summary>
        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom spans from exp up to Compound.nil, so it covers every remaining
            // element. An empty exp gives an empty rest segment rather than a failure.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Checks that exp is a form headed by DotSymbol using WfeHelper.wfeFunctorCheckExpression,
        /// which returns null on mismatch. The cdr of the matched form is treated as the operand
        /// list and matched by ExpandSequenceTail.
        /// </summary>
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol);
            if ((matched != null))
            {
                // The cast to Compound relies on a non-null match being a list form, so its cdr
                // holds the operands.
                return ExpandSequenceTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must match the IdDeclSymbol form. Each resulting frame is passed with
        /// the remaining operands to label 17, which requires the rule keyword. An operand list
        /// with no operands fails.
        /// </summary>
        public Flowable ExpandSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // The state array [remaining operands, env, globals] is unpacked by call case 17.
                return MatchSequenceAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final check of the DotSymbol form for closure id 3. Exactly one operand must remain, and
        /// it must be equalp to DragDropName. On success the frame is returned unchanged, because
        /// the keyword is a literal and binds nothing.
        /// </summary>
        public Flowable MatchSequenceKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.DragDropName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the first DotSymbol operand for an IdDeclSymbol head, then passes its operands to
        /// ExpandSequenceAltTail.
        /// </summary>
        public Flowable MatchSequenceAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol);
            if ((matched != null))
            {
                return ExpandSequenceAltTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The IdDeclSymbol form must have exactly one operand, equalp to CategoryAttributeName.
        /// Together with the DotSymbol check, the accepted head element has the shape (DotSymbol
        /// (IdDeclSymbol CategoryAttributeName) DragDropName).
        /// </summary>
        public Flowable ExpandSequenceAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.CategoryAttributeName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point used both directly by apply and by call case 19. The env passed in must
        /// already hold the head-pattern frame, because the core reads MappedAttributesSymbol from
        /// it.
        /// </summary>
        public Flowable ExpandFirstRuleWithEnv(Environment env, Globals globals)
        {
            return ExpandFirstRuleCore(env, globals);
        }
        
        /// <summary>
        /// Body of rule id 3. It tries to find an AttributeMarkerSymbol/CategoryName element in the
        /// mapped attributes. Only the first frame of that match is used. The result comes from
        /// applying the value bound to SelectPropertyAttributesSymbol, so the rule's output is
        /// whatever that function returns.
        /// </summary>
        public Flowable ExpandFirstRuleCore(Environment env, Globals globals)
        {
            // getHead takes the first value bound to MappedAttributesSymbol. MatchSegmentPattern
            // expects that value to be a segment.
            Sexp pargs = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
            Flowable tempCompound = null;
            Frame cframe = PairFrame.nil;
            // Only the leftmost matching marker matters here. Later alternatives from the
            // interleaved stream are never forced, because only getHead is read below.
            if ((tempCompound = MatchSegmentPattern(pargs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match frame makes StatementSlotOne, CategorySymbol and
                // StatementSlotTwo visible for the lookups that follow. The closure's own bindings
                // stay underneath.
                env = env.adjoin(((Frame)(tempCompound.getHead())));
                // When a marker is already present, the attributes pass through unchanged. The
                // argument list, built by cross with consFunc, is (mapped attributes, rest segment
                // from the head pattern).
                return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                // KeepFirstFrame binds nothing and returns the frame it is given. This branch is
                // therefore the fallback when no marker exists.
                if ((tempCompound = KeepFirstFrame(pargs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(tempCompound.getHead())));
                    // Builds a marker by applying AttributeMarkerSymbol's value to (CategoryName
                    // DragDropName), appends it to the mapped attributes, and wraps the result
                    // with SegmentSymbol's value. SelectPropertyAttributes is then called with
                    // (that segment, rest), mirroring the pass-through call above.
                    return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(Compound.consFunc, AnalysisConstants.DragDropName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
                }
                else
                {
                    // Reached only if the fallback matcher also yields the empty stream.
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// A pattern that accepts any expr and adds no bindings. Its return value is exactly the
        /// cframe argument.
        /// </summary>
        public Flowable KeepFirstFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom. The scan for a marker element runs over its element list.
        /// </summary>
        public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return MatchSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with the segment start iseg equal to the current position. The first
        /// StatementSlotOne prefix is therefore empty.
        /// </summary>
        public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds each split prefix · marker · suffix of the list, trying prefixes from shortest to
        /// longest. It returns the first match interleaved with a promise that resumes the search
        /// one element further on. For example, on (a b M d), where M is a marker element, a and b
        /// fail, then M matches with StatementSlotOne = (a b) and StatementSlotTwo = (d).
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame is kept as it was before StatementSlotOne is bound. The resumed search
            // adds its own fresh prefix binding instead of stacking a second one on top.
            Frame saveframe = cframe;
            Flowable tempCompound = null;
            // The segment runs from iseg to exp, so it is empty at the start. The binding below
            // holds this same object, so moving its end with setEnd changes what StatementSlotOne
            // covers.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The prefix is bound before any element is tested. Because the loop returns as soon
            // as a match is found, the prefix in a returned frame is not advanced afterwards by
            // this call.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, segment));
            // The end is set after exp advances, so the prefix always covers exactly the elements
            // before exp. For example, after one step on (a b M d) the prefix is (a).
            for (; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
            {
                // A failed position yields the empty stream and the loop moves on. The first
                // success stops the loop.
                if ((tempCompound = MatchLeadingElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 16 restarts MatchSegmentLoop at exp.cdr with the same iseg and the
                    // saved frame. Later marker positions are produced lazily and merged with this
                    // match's frames.
                    return tempCompound.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, saveframe, env, globals }));
                }
            }
            // Once the list is exhausted, exp is Compound.nil and MatchLeadingElement returns the
            // empty stream. A list with no marker therefore fails here.
            return MatchLeadingElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at the current position as the marker. On success, label 15 binds
        /// everything after it as StatementSlotTwo. At the end of the list it fails.
        /// </summary>
        public Flowable MatchLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // The state array [elements after the marker, env, globals] is unpacked by call
                // case 15.
                return MatchEllipsisFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 15. It binds the suffix that follows the marker element.
        /// </summary>
        public Flowable ExpandEllipsisStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEllipsisSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Adds StatementSlotTwo for the suffix and returns the single extended frame. An empty
        /// suffix still matches.
        /// </summary>
        public Flowable BindEllipsisSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // As with RestSymbol, the segment runs from exp to the end of the list, so every
            // element after the marker is included.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Matches a form headed by AttributeMarkerSymbol and passes its operands to
        /// MatchEllipsisPair.
        /// </summary>
        public Flowable MatchEllipsisFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol);
            if ((matched != null))
            {
                // The cdr of the matched form is its operand list, as in the other functor checks.
                return MatchEllipsisPair(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The marker form must have exactly two operands: CategoryName followed by a value. The
        /// value is bound to CategorySymbol. For example, operands (CategoryName X) bind
        /// CategorySymbol to X, while (CategoryName) or (CategoryName X Y) fail.
        /// </summary>
        public Flowable MatchEllipsisPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length is checked before car is read, so a marker with too few operands never
            // reaches exp.car or exp.cdr.car.
            if ((exp.Length() == 2))
            {
                // Any first operand other than CategoryName rejects the element. The scan then
                // goes on to the next position.
                if (!exp.car.equalp(AnalysisConstants.CategoryName))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    // The second operand is bound without any check, so any category value is
                    // accepted.
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    // The returned frame carries the CategorySymbol binding added just above.
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head pattern for closure id 2. It has the same shape as ExpandPatternBinding, but its
        /// continuations are labels 13 and 12, and the keyword checked is DataName.
        /// </summary>
        public Flowable ExpandPairPattern(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // Binds the first argument to MappedAttributesSymbol. ExpandSecondRuleCore reads
                // it back from there.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one argument must remain after the first.
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil)))
            {
                return ExpandPairTemplate(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the second argument to be a SegmentAtom.
        /// </summary>
        public Flowable ExpandPairTemplate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return ExpandPairSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The head element must match the DotSymbol form. Each resulting frame goes with the
        /// remaining elements to label 13.
        /// </summary>
        public Flowable ExpandPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 13. It binds the segment elements after the head as RestSymbol.
        /// </summary>
        public Flowable ExpandPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPairSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The rest segment runs from exp to the end of the list and may be empty.
        /// </summary>
        public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// DotSymbol functor check for rule id 2. The form's operands go to ExpandPairTail.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol);
            if ((matched != null))
            {
                return ExpandPairTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be the IdDeclSymbol form. The remaining operands go to label 12
        /// for the keyword test.
        /// </summary>
        public Flowable ExpandPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchPairAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one remaining operand, equalp to DataName. The frame is returned unchanged on
        /// success.
        /// </summary>
        public Flowable MatchPairKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.DataName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// IdDeclSymbol functor check on the first DotSymbol operand.
        /// </summary>
        public Flowable MatchPairAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol);
            if ((matched != null))
            {
                return ExpandPairAltTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a single CategoryAttributeName operand, the same as in the other three rules.
        /// </summary>
        public Flowable ExpandPairAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.CategoryAttributeName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule id 2, reached from apply or call case 14. The env must already include
        /// the head-pattern frame.
        /// </summary>
        public Flowable ExpandSecondRuleWithEnv(Environment env, Globals globals)
        {
            return ExpandSecondRuleCore(env, globals);
        }
        
        /// <summary>
        /// Same two-way logic as ExpandFirstRuleCore. It passes the attributes through when a
        /// CategoryName marker exists; otherwise it appends a marker built from DataName.
        /// </summary>
        public Flowable ExpandSecondRuleCore(Environment env, Globals globals)
        {
            Sexp pargs = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
            Flowable tempCompound = null;
            Frame cframe = PairFrame.nil;
            // Only the first match's frame is adjoined. Later interleaved alternatives are
            // ignored.
            if ((tempCompound = MatchSecondSegment(pargs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(tempCompound.getHead())));
                // Pass-through case: SelectPropertyAttributes is applied to (mapped attributes,
                // rest).
                return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                // Fallback that binds nothing, used when the attributes contain no CategoryName
                // marker.
                if ((tempCompound = KeepSecondFrame(pargs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(tempCompound.getHead())));
                    // The same construction as the first rule, except that the appended marker is
                    // built from (CategoryName DataName).
                    return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(Compound.consFunc, AnalysisConstants.DataName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
                }
                else
                {
                    // Returned only when the fallback matcher also fails.
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Accepts anything and returns the given frame with no new bindings.
        /// </summary>
        public Flowable KeepSecondFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// The mapped attributes must be a SegmentAtom for the marker scan to run.
        /// </summary>
        public Flowable MatchSecondSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return MatchSecondSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSecondSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSecondSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The same prefix · marker · suffix scan as MatchSegmentLoop, with label 11 as its resume
        /// promise. The prefix is kept in sync through the shared segment object.
        /// </summary>
        public Flowable MatchSecondSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable tempCompound = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, segment));
            // exp advances before setEnd runs, so StatementSlotOne always ends just before the
            // element being tested.
            for (; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
            {
                if ((tempCompound = MatchSecondLeading(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 11 resumes the scan at exp.cdr from the saved frame, which has no
                    // prefix binding.
                    return tempCompound.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, saveframe, env, globals }));
                }
            }
            // Reached with exp at Compound.nil, so this call returns the empty stream.
            return MatchSecondLeading(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the current element as a marker. The suffix after it goes to label 10.
        /// </summary>
        public Flowable MatchSecondLeading(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 10. It binds the marker's suffix.
        /// </summary>
        public Flowable ExpandSecondRestStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSecondSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds StatementSlotTwo to everything after the marker, possibly nothing.
        /// </summary>
        public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// AttributeMarkerSymbol functor check for rule id 2.
        /// </summary>
        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol);
            if ((matched != null))
            {
                return MatchSecondLengthTwo(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands, CategoryName then a value. The value is bound to
        /// CategorySymbol.
        /// </summary>
        public Flowable MatchSecondLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(AnalysisConstants.CategoryName))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    // Any value is accepted as the category.
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head pattern for closure id 1. It uses labels 8 and 7 and checks the keyword
        /// BehaviorName.
        /// </summary>
        public Flowable ExpandThirdPattern(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // Binds the first argument to MappedAttributesSymbol for ExpandFourthCore.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The argument list must have exactly two elements in total.
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil)))
            {
                return ExpandThirdTemplate(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom continues; other values fail.
        /// </summary>
        public Flowable ExpandThirdTemplate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return ExpandThirdSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head element as a DotSymbol form. Label 8 then binds the remaining elements.
        /// </summary>
        public Flowable ExpandThirdSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchThirdFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 8, which binds the rest segment.
        /// </summary>
        public Flowable ExpandThirdRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindThirdSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// RestSymbol covers the elements from exp to the end of the list.
        /// </summary>
        public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// DotSymbol functor check for rule id 1.
        /// </summary>
        public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol);
            if ((matched != null))
            {
                return ExpandThirdTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the IdDeclSymbol operand, then hands the remaining operands to label 7.
        /// </summary>
        public Flowable ExpandThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchThirdAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one remaining operand, equalp to BehaviorName. No binding is added.
        /// </summary>
        public Flowable MatchThirdKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.BehaviorName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// IdDeclSymbol functor check on the first operand.
        /// </summary>
        public Flowable MatchThirdAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol);
            if ((matched != null))
            {
                return ExpandThirdAltTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A single CategoryAttributeName operand is required.
        /// </summary>
        public Flowable ExpandThirdAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.CategoryAttributeName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule id 1, reached from apply or call case 9.
        /// </summary>
        public Flowable ExpandFourthWithEnv(Environment env, Globals globals)
        {
            return ExpandFourthCore(env, globals);
        }
        
        /// <summary>
        /// Passes the attributes through when a CategoryName marker is present. Otherwise it
        /// appends a marker built from BehaviorName.
        /// </summary>
        public Flowable ExpandFourthCore(Environment env, Globals globals)
        {
            Sexp pargs = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
            Flowable tempCompound = null;
            Frame cframe = PairFrame.nil;
            // The marker scan over the mapped attributes. Only its first frame is used.
            if ((tempCompound = MatchFourthSegment(pargs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(tempCompound.getHead())));
                // Pass-through: SelectPropertyAttributes is applied to (mapped attributes, rest).
                return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                // Fallback frame with no bindings, used when no marker was found.
                if ((tempCompound = KeepFourthFrame(pargs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(tempCompound.getHead())));
                    // Appends a marker built from (CategoryName BehaviorName), wraps the result
                    // with SegmentSymbol's value, and pairs it with rest.
                    return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(Compound.consFunc, AnalysisConstants.BehaviorName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
                }
                else
                {
                    // Returned only when both matchers fail.
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Returns cframe unchanged, whatever expr holds.
        /// </summary>
        public Flowable KeepFourthFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// The marker scan only runs over a SegmentAtom.
        /// </summary>
        public Flowable MatchFourthSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return MatchFourthSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFourthSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFourthSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Prefix · marker · suffix scan for rule id 1. Label 6 resumes it one element further on.
        /// </summary>
        public Flowable MatchFourthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable tempCompound = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, segment));
            // The end is updated after advancing, so the prefix excludes the current element.
            for (; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
            {
                if ((tempCompound = MatchFourthLeading(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise carries the saved frame, so the resumed call binds a fresh
                    // prefix.
                    return tempCompound.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, saveframe, env, globals }));
                }
            }
            // With exp at Compound.nil, this yields the empty stream.
            return MatchFourthLeading(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Marker test at the current position. The suffix is bound through label 5.
        /// </summary>
        public Flowable MatchFourthLeading(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchFourthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 5.
        /// </summary>
        public Flowable ExpandFourthRestStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFourthSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// StatementSlotTwo covers every element after the marker.
        /// </summary>
        public Flowable BindFourthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// AttributeMarkerSymbol functor check for rule id 1.
        /// </summary>
        public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol);
            if ((matched != null))
            {
                return MatchFourthLengthTwo(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two operands are required, the first equalp to CategoryName. The second becomes
        /// CategorySymbol.
        /// </summary>
        public Flowable MatchFourthLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(AnalysisConstants.CategoryName))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head pattern for closure id 0. It uses labels 3 and 2 and checks the keyword
        /// AppearanceName.
        /// </summary>
        public Flowable ExpandFifthPattern(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // Binds the first argument for ExpandSixthCore.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one argument must follow the first.
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil)))
            {
                return ExpandFifthTemplate(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a SegmentAtom as the second argument.
        /// </summary>
        public Flowable ExpandFifthTemplate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return ExpandFifthSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head element as a DotSymbol form. Label 3 binds the remaining elements.
        /// </summary>
        public Flowable ExpandFifthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchFifthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 3.
        /// </summary>
        public Flowable ExpandFifthRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFifthSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to the elements after the head, which may be empty.
        /// </summary>
        public Flowable BindFifthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// DotSymbol functor check for rule id 0.
        /// </summary>
        public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol);
            if ((matched != null))
            {
                return ExpandFifthTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the IdDeclSymbol operand, then checks the remaining operands through label 2.
        /// </summary>
        public Flowable ExpandFifthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchFifthAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one remaining operand, equalp to AppearanceName.
        /// </summary>
        public Flowable MatchFifthKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.AppearanceName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// IdDeclSymbol functor check on the first operand.
        /// </summary>
        public Flowable MatchFifthAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol);
            if ((matched != null))
            {
                return ExpandFifthAltTail(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A single CategoryAttributeName operand is required.
        /// </summary>
        public Flowable ExpandFifthAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(AnalysisConstants.CategoryAttributeName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule id 0, reached from apply or call case 4.
        /// </summary>
        public Flowable ExpandSixthWithEnv(Environment env, Globals globals)
        {
            return ExpandSixthCore(env, globals);
        }
        
        /// <summary>
        /// Passes the attributes through when a CategoryName marker exists. Otherwise it appends a
        /// marker built from AppearanceName.
        /// </summary>
        public Flowable ExpandSixthCore(Environment env, Globals globals)
        {
            Sexp pargs = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
            Flowable tempCompound = null;
            Frame cframe = PairFrame.nil;
            // Marker scan over the mapped attributes. Only the first frame is taken.
            if ((tempCompound = MatchSixthSegment(pargs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(tempCompound.getHead())));
                // Pass-through: SelectPropertyAttributes is applied to (mapped attributes, rest).
                return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                // Fallback used when no marker was found. It binds nothing.
                if ((tempCompound = KeepSixthFrame(pargs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(tempCompound.getHead())));
                    // Appends a marker built from (CategoryName AppearanceName), wraps the result
                    // with SegmentSymbol's value, and pairs it with rest.
                    return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(Compound.consFunc, AnalysisConstants.AppearanceName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
                }
                else
                {
                    // Returned only when both matchers fail.
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Returns the given frame unchanged.
        /// </summary>
        public Flowable KeepSixthFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// The scan requires the mapped attributes to be a SegmentAtom.
        /// </summary>
        public Flowable MatchSixthSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return MatchSixthSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSixthSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSixthSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Prefix · marker · suffix scan for rule id 0. Label 1 resumes it at the next position.
        /// </summary>
        public Flowable MatchSixthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable tempCompound = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, segment));
            // Because setEnd runs after exp moves, the prefix never includes the element under
            // test.
            for (; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
            {
                if ((tempCompound = MatchSixthLeading(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Later matches come lazily from the promise, which starts over from the saved
                    // frame.
                    return tempCompound.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, saveframe, env, globals }));
                }
            }
            // Reached at the end of the list, so the result is the empty stream.
            return MatchSixthLeading(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Marker test at the current element. The suffix goes to label 0.
        /// </summary>
        public Flowable MatchSixthLeading(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchSixthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0.
        /// </summary>
        public Flowable ExpandSixthRestStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSixthSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// StatementSlotTwo covers the marker's suffix, possibly empty.
        /// </summary>
        public Flowable BindSixthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// AttributeMarkerSymbol functor check for rule id 0.
        /// </summary>
        public Flowable MatchSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol);
            if ((matched != null))
            {
                return MatchSixthLengthTwo(((Compound)(matched)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two operands, the first equalp to CategoryName. The second is bound to
        /// CategorySymbol.
        /// </summary>
        public Flowable MatchSixthLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(AnalysisConstants.CategoryName))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resumes a suspended step by its label. For flatmap continuations, state is [list, env,
        /// globals] and arg is the frame produced upstream. For promise labels 1, 6, 11 and 16,
        /// state is [position, iseg, saved frame, env, globals], and the scan resumes at
        /// position.cdr. An unknown label leaves the result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 0–4 belong to rule id 0: suffix binding, scan resume, keyword check, rest
                // binding, and the CallX expansion.
                case 0:
                    result = ExpandSixthRestStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Passing state[0].cdr moves the scan one element past the position where the
                    // previous match was found.
                    result = MatchSixthSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 2:
                    result = MatchFifthKeyword(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    result = ExpandFifthRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    // env is not a parameter of call, so this is the closure's own environment,
                    // not one carried in state. Each frame from the head pattern is adjoined to
                    // it, and the result is stored in InternalFunction.addjoinresult before rule
                    // id 0 is expanded.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ExpandSixthWithEnv(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Labels 5–9 belong to rule id 1, in the same order as 0–4.
                case 5:
                    result = ExpandFourthRestStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    result = MatchFourthSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 7:
                    result = MatchThirdKeyword(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    result = ExpandThirdRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    // Same per-frame expansion as case 4, but for rule id 1 through
                    // ExpandFourthWithEnv.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ExpandFourthWithEnv(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Labels 10–14 belong to rule id 2.
                case 10:
                    result = ExpandSecondRestStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 11:
                    result = MatchSecondSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 12:
                    result = MatchPairKeyword(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 13:
                    result = ExpandPairRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 14:
                    // Per-frame expansion for rule id 2, used when apply runs in CallX mode.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ExpandSecondRuleWithEnv(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Labels 15–19 belong to rule id 3.
                case 15:
                    result = ExpandEllipsisStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 16:
                    result = MatchSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 17:
                    result = MatchSequenceKeyword(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 18:
                    result = ExpandSequenceRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 19:
                    // Per-frame expansion for rule id 3. state holds only globals.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ExpandFirstRuleWithEnv(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four rules apply runs. Ids 3, 2, 1 and 0 map to the DragDropName,
        /// DataName, BehaviorName and AppearanceName rules.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The environment goes to ClosureAtom's constructor, and the rule expansions adjoin their
        /// match frames onto it. The globals parameter is not stored.
        /// </summary>
        public SyntaxRuleClosure(int cid, Environment env, Globals globals)
                : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the selected rule's head pattern, then expands. exp acts as a mode
        /// flag. When it is CallXOperatorSymbol, every head-pattern frame is expanded lazily
        /// through a flatmap. Otherwise only the first frame is adjoined and expanded immediately.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable tempCompound = null;
            // Each case sets tempCompound to its pattern result. The shared failure check after
            // the switch then handles any rule whose head pattern failed.
            switch (closureid)
            {
                // Rule id 3 checks for the DragDropName keyword in the head pattern.
                case 3:
                    tempCompound = ExpandPatternBinding(args, env, globals);
                    if ((tempCompound != KStream.theEmptyStream))
                    {
                        // Outside CallX mode, the expansion result is returned directly from the
                        // first match.
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = ExpandFirstRuleWithEnv(env.adjoin(((Frame)(tempCompound.getHead()))), globals);
                        }
                        else
                        {
                            // In CallX mode, label 19 expands every frame of the stream and the
                            // results are flattened into one stream.
                            result = tempCompound.flatmap(new GenericInternalFunction(this, 19, new object[] { globals }));
                        }
                    }
                    break;
                // Rule id 2 checks for the DataName keyword.
                case 2:
                    tempCompound = ExpandPairPattern(args, env, globals);
                    if ((tempCompound != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = ExpandSecondRuleWithEnv(env.adjoin(((Frame)(tempCompound.getHead()))), globals);
                        }
                        else
                        {
                            result = tempCompound.flatmap(new GenericInternalFunction(this, 14, new object[] { globals }));
                        }
                    }
                    break;
                // Rule id 1 checks for the BehaviorName keyword.
                case 1:
                    tempCompound = ExpandThirdPattern(args, env, globals);
                    if ((tempCompound != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = ExpandFourthWithEnv(env.adjoin(((Frame)(tempCompound.getHead()))), globals);
                        }
                        else
                        {
                            result = tempCompound.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
                        }
                    }
                    break;
                // Rule id 0 checks for the AppearanceName keyword.
                case 0:
                    tempCompound = ExpandFifthPattern(args, env, globals);
                    if ((tempCompound != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = ExpandSixthWithEnv(env.adjoin(((Frame)(tempCompound.getHead()))), globals);
                        }
                        else
                        {
                            result = tempCompound.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
            }
            // A failed head pattern is handled by mode. In CallX mode the result is the empty
            // stream. If exp is a symbol, that symbol is returned unchanged. Anything else raises
            // an error.
            if ((tempCompound == KStream.theEmptyStream))
            {
                if ((exp == SymbolAtoms.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    // The symbol passed as exp is handed back as the result.
                    result = exp;
                }
                else
                {
                    // The message is exp's text, or "Out of the language" when exp is null.
                    throw new UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
                }
            }
            return result;
        }
    }
}
