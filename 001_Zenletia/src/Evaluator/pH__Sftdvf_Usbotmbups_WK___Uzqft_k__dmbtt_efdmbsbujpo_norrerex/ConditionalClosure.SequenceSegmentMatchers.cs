/*
 * Matches a list of s-expressions against a fixed structural pattern and returns a Flowable of
 * binding frames: the empty stream means no match, and a returned Frame is a single successful
 * match. Control enters at MatchSequence and runs through a chain of small matchers, each taking
 * the current frame, checking one piece, adding bindings and passing the rest of the list on.
 * Where one step can yield several frames, the rest of the match is handed to flatmap or
 * interleave as a GenericInternalFunction or GenericPromise carrying the remaining list and
 * environment. Segment variables are bound first and then widened as the loops consume elements.
 */
namespace Zenletia.Evaluator {
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.Keywords;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using MSFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    
    public partial class ConditionalClosure : ClosureAtom {
        
        /// <summary>
        /// Entry point, starting from an empty frame. Only the first element of exp is matched
        /// here; the cdr is passed on for each frame that first match yields. An empty exp gives no
        /// match.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = MSFrame.nil;
            if (exp != Compound.nil) {
                return MatchSegmentAtom2(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 37, exp.cdr, env, globals))
                ));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when exp has exactly one element, binding FoundSymbol to it; a list of
        /// zero or two or more elements gives the empty stream.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FoundSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Any expression that is not a SegmentAtom fails at once; otherwise its segment value is
        /// matched as a plain list.
        /// </summary>
        public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom)) {
                return MatchSegmentCompound(((SegmentAtom)(exp)
                            ).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentInterleaved(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds a prefix of the list for S1 such that the rest matches MatchRest. The segment
        /// starts empty (start and end both at iseg) and grows one element per failed try. For (a b
        /// c), S1 is tried as (), then (a), then (a b), then (a b c). The first split that matches
        /// returns its frames interleaved with a promise built from the same position, the segment
        /// start and the frame from before the S1 binding.
        /// </summary>
        public Flowable MatchSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldCframe = cframe;
            Flowable result = null;
            SegmentAtom tempSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, tempSegment));
            // The loop stops before nil, so the case where S1 takes the whole list is handled
            // after it.
            while (exp != Compound.nil) {
                if ((result = MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 36, exp, iseg, oldCframe, env, globals));
                }
                exp = exp.cdr;
                tempSegment.setEnd(exp);
            }
            // Here exp is nil, and MatchRest gives the empty stream for nil.
            return MatchRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The remainder must be non-empty; its head has to be a %method form, and the tail is
        /// passed on for each frame that match yields.
        /// </summary>
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return MatchFunctor(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 35, exp.cdr, env, globals))
                ));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRestCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// iseg is not read; S2 is bound to every element from exp to the end of the list.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a mismatch; a non-null result is cast to
            // Compound so its cdr gives the arguments after the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentMethodSymbol)) != null) {
                return MatchFunctorArguments(((Compound)(exp)
                            ).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments: the first is bound to MethodNameSymbol and the second must
        /// be a %constructor form with no arguments. Arguments after those two are passed on with
        /// the resulting frames.
        /// </summary>
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                return MatchWfeTail(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 34, exp.cdr, env, globals))
                ));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first element is bound to ArgsSymbol and the second to BlockSymbol; fewer than two
        /// elements gives no match. All remaining elements go to the modifier segment.
        /// </summary>
        public Flowable MatchPairPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgsSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.BlockSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return MatchSegmentPattern(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Takes as many leading elements as pass MatchTypedElement, widening Mods over them. This
        /// does not backtrack: once an element matches it stays in Mods, and the first element that
        /// fails starts the next segment.
        /// </summary>
        public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            SegmentAtom tempSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModsSymbol, tempSegment));
            while (exp != Compound.nil) {
                if ((result = MatchTypedElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A single resulting frame is adopted and the loop goes on. Several frames
                    // cannot share one loop, so the rest is handed to flatmap with the list after
                    // the consumed element.
                    if (result.isSingletonStream()) {
                        cframe = ((Frame)(result.getHead()));
                    }
                    else {
                        return result.flatmap(((InternalFunction)(new GenericInternalFunction(this, 33, exp, iseg, env, globals))
                        ));
                    }
                    tempSegment.setEnd(exp);
                }
                else {
                    return MatchTypedTail(exp, cframe, env, globals);
                }
            }
            return MatchTypedTail(exp, cframe, env, globals);
        }
        
        public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an element that AMHelper reports as a NetModifierSymbol type is accepted. The
            // frame comes back unchanged, because no binding is made for the single element.
            if (!(AMHelper.isType(SymbolCatalog.NetModifierSymbol, exp, env, globals))) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchTypedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTypedSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same greedy scheme as MatchSegmentPattern, binding ConstructorCallSymbol over the
        /// leading run of elements accepted by MatchWfeHeadPair. The first element that fails
        /// starts the embedded-comments segment.
        /// </summary>
        public Flowable MatchTypedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            SegmentAtom tempSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ConstructorCallSymbol, tempSegment));
            while (exp != Compound.nil) {
                if ((result = MatchAnyElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (result.isSingletonStream()) {
                        cframe = ((Frame)(result.getHead()));
                    }
                    else {
                        return result.flatmap(((InternalFunction)(new GenericInternalFunction(this, 32, exp, iseg, env, globals))
                        ));
                    }
                    tempSegment.setEnd(exp);
                }
                else {
                    return MatchAnyTail(exp, cframe, env, globals);
                }
            }
            return MatchAnyTail(exp, cframe, env, globals);
        }
        
        public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWfeHeadPair(exp, cframe, env, globals);
        }
        
        public Flowable MatchAnyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAnySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedy run of %embedded-comments forms bound to EmbeddedCommentsSymbol. It is the last
        /// segment, so MatchEmptyEnd fails unless every element was consumed.
        /// </summary>
        public Flowable MatchAnySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            SegmentAtom tempSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbeddedCommentsSymbol, tempSegment));
            while (exp != Compound.nil) {
                if ((result = MatchAnyElementCompound(exp.car, cframe, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (result.isSingletonStream()) {
                        cframe = ((Frame)(result.getHead()));
                    }
                    else {
                        return result.flatmap(((InternalFunction)(new GenericInternalFunction(this, 31, exp, iseg, env, globals))
                        ));
                    }
                    tempSegment.setEnd(exp);
                }
                else {
                    // exp is non-nil at this point, so MatchEmptyEnd gives the empty stream: an
                    // element that fits no segment fails the whole match.
                    return MatchEmptyEnd(exp, cframe, env, globals);
                }
            }
            return MatchEmptyEnd(exp, cframe, env, globals);
        }
        
        public Flowable MatchAnyElementCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWfeFunctor(exp, cframe, env, globals);
        }
        
        public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentEmbeddedCommentsSymbol)) != null) {
                return MatchWfeArguments(((Compound)(exp)
                            ).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchWfeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWfeElements(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Every argument of an %embedded-comments form is accepted as is, since KeepFrame2 returns
        /// the frame unchanged.
        /// </summary>
        public Flowable MatchWfeElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            while (exp != Compound.nil) {
                if ((result = KeepFrame2(exp.car, cframe, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (result.isSingletonStream()) {
                        cframe = ((Frame)(result.getHead()));
                    }
                    else {
                        return result.flatmap(((InternalFunction)(new GenericInternalFunction(this, 30, exp, iseg, env, globals))
                        ));
                    }
                }
                else {
                    return MatchEmptyTail(exp, cframe, env, globals);
                }
            }
            return MatchEmptyTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any expression and adds no binding.
        /// </summary>
        public Flowable KeepFrame2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchWfeHeadPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentCallSymbol)) != null) {
                return MatchHeadPair(((Compound)(exp)
                            ).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments. The first is checked against BaseSymbol and the second
        /// against CParamSymbol. Each symbol is bound on first use and later compared with equalp,
        /// so every %call form in the constructor segment must agree. For example, after (%call A
        /// x) has bound Base=A and CParam=x, (%call A y) fails at the second argument and ends the
        /// segment.
        /// </summary>
        public Flowable MatchHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2)) {
                if ((cframe.getValue(SymbolCatalog.BaseSymbol) != null)) {
                    if (!cframe.getBinding(SymbolCatalog.BaseSymbol).firstValue().equalp(exp.car)) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.BaseSymbol, exp.car));
                }
                exp = exp.cdr;
                // exp now points at the second argument.
                if ((cframe.getValue(SymbolCatalog.CParamSymbol) != null)) {
                    if (!cframe.getBinding(SymbolCatalog.CParamSymbol).firstValue().equalp(exp.car)) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.CParamSymbol, exp.car));
                }
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchWfeTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentConstructorSymbol)) != null) {
                return MatchNilTail(((Compound)(exp)
                            ).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for an empty argument list, so a %constructor form with any arguments is
        /// rejected.
        /// </summary>
        public Flowable MatchNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
