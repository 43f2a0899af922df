/*
 * Implements four list-rewriting rules in one closure; the id given at construction picks the
 * rule, with 3, 2, 1 and 0 selecting the Leading, Paired, Nested and Guarded method families. Each
 * family accepts only a two-element argument list whose second element is a segment. That segment
 * must begin with a DotSymbol form holding an IdDeclSymbol form over DefaultValueAttributeName,
 * followed by one family-specific constant. On a match, the first argument and the rest of the
 * segment are bound in a frame, and a new expression is built from that frame. Matching is a chain
 * of methods that return streams of frames; steps that must run once per frame are deferred
 * through GenericInternalFunction objects carrying an integer label, which the runtime passes back
 * to call, whose switch routes each label to the next method. apply runs the chain and, depending
 * on whether exp is CallXOperatorSymbol, expands only the first match or every match, and it also
 * decides what to return when nothing matches.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    
    
    /// <summary>
    /// ClosureAtom subclass whose base receives the defining environment; the expansions later
    /// extend that environment with match frames. The four method families below share one shape
    /// and differ only in the constant they accept, the constant they emit and the continuation
    /// labels they use.
    /// </summary>
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Entry test for rule 3 (Leading). For (A S) it binds MappedAttributesSymbol to A in a new
        /// frame and hands S and that frame to MatchLeadingSegment. For (), (A) or (A S T) it
        /// returns theEmptyStream, which apply reads as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each call starts from PairFrame.nil, so the only bindings in the result come from
            // this argument list and the later steps of the match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // An empty argument list fails at once, before anything is bound.
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // bind a codvar
                    args = args.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol, exp.car));
                    // continue checking
                    exp = exp.cdr;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // After the first element is consumed, exactly one element must remain. The cdr
                // test rejects three or more arguments, and a one-element original list fails
                // because exp is now nil.
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    // The second argument is passed as a bare Sexp; whether it is a segment is
                    // tested in the next step.
                    return this.MatchLeadingSegment(exp.car, args, env, globals);
                }
            }
            // Reached when the list had exactly one element or more than two.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second argument must be a SegmentAtom; its segmentValue list is what the rest of the
        /// Leading match walks. A plain atom or an ordinary compound gives theEmptyStream rather
        /// than an error.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeSegment checking
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cexp = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue();
                return this.IterateLeadingSegment(cexp, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Splits the segment list into its head and remainder. The head must match the Dot pattern
        /// through CheckLeadingFunctor. The remainder is not inspected; for each frame the head
        /// check yields, label 10 sends it to BindLeadingRemainder so it can be bound as a whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckLeadingFunctor(exp.car, cframe, env, globals);
                    // The state order here must match the casts in call case 10: state[0] is the
                    // remainder list, state[1] is env and state[2] is globals. The frame itself
                    // arrives as arg.
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals));
                }
            }
            // An empty segment has no head to check, so it can never match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Adapter with the four-argument shape that call case 10 uses. It passes the remainder as
        /// both exp and iseg of BindLeadingFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindLeadingFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a new SegmentAtom built over the remainder list. The extended frame
        /// is then returned as the Flowable result of this branch. For a segment (D x y) whose head
        /// D matched, RestSymbol ends up holding a segment over (x y). If D was the only element,
        /// the segment wraps nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // bind a segvar
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // The frame returned here is what the flatmap in IterateLeadingSegment collects. It
            // therefore reaches apply as an element of the match stream.
            return cframe;
        }
        
        /// <summary>
        /// The segment head must pass WfeHelper.wfeFunctorCheckExpression against DotSymbol, and a
        /// null result means no match. On success, exp is replaced by the value the helper returned
        /// and cast to Compound. Its cdr, the form's argument list, goes to MatchLeadingTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctor checking
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol))) != null)) {
                return this.MatchLeadingTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks the first argument of the Dot form through CheckLeadingFunctorTail. For each
        /// frame that check yields, label 9 then sends the remaining arguments to
        /// CheckLeadingKeyword. A Dot form with no arguments fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckLeadingFunctorTail(exp.car, cframe, env, globals);
                    // State layout matches call case 9: the remaining Dot arguments, then env,
                    // then globals.
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Final step of the Leading pattern. After the IdDecl argument, the Dot form must hold
        /// exactly one more item, equalp to AnalysisConstants.EmptyStringName. A Dot form with two
        /// or more trailing items fails. Nothing is bound here; on success the frame is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                            && exp.car.equalp(AnalysisConstants.EmptyStringName))) {
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument of the Dot form must pass the functor check against IdDeclSymbol, and
        /// its own arguments go to CheckLeadingSecondKeyword. No continuation is created in this
        /// step, so it yields either the frame or theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol))) != null)) {
                return this.CheckLeadingSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The IdDecl form must carry exactly one argument, equalp to DefaultValueAttributeName.
        /// For (IdDecl DefaultValueAttributeName) the frame passes through; a missing or extra
        /// argument gives theEmptyStream. The other three families run the same test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    if (exp.car.equalp(AnalysisConstants.DefaultValueAttributeName)) {
                        return cframe;
                    }
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the Leading rewrite in env, which must already include the match frame so that
        /// MappedAttributesSymbol and RestSymbol resolve. Working inside out:
        /// AttributeMarkerSymbol's value is applied to the list (DefaultValueName EmptyString).
        /// That result, wrapped as a one-element list, is joined with appendFunc after the
        /// MappedAttributesSymbol value. SegmentSymbol's value is applied to this joined list.
        /// Finally, SelectPropertyAttributesSymbol's value is applied to the two-element list of
        /// that result and the RestSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLeadingResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, AnalysisConstants.EmptyString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry test for rule 2 (Paired). It has the same two-element shape as MatchLeadingEntry:
        /// the first argument is bound to MappedAttributesSymbol, and the second must be a segment,
        /// which goes to MatchPairedSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // Nil input fails before any binding is made.
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // bind a codvar
                    args = args.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol, exp.car));
                    // continue checking
                    exp = exp.cdr;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Exactly one element must be left after the first; any other count ends in
                // theEmptyStream below.
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return this.MatchPairedSegment(exp.car, args, env, globals);
                }
            }
            // Reached for argument lists that are not exactly two long.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unwraps the second argument only when it is a SegmentAtom. The Paired pattern is then
        /// checked against its segmentValue list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeSegment checking
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cexp = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue();
                return this.IteratePairedSegment(cexp, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks the segment head with CheckPairedFunctor. For each frame that check yields, label
        /// 7 defers the untouched remainder to BindPairedRemainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IteratePairedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckPairedFunctor(exp.car, cframe, env, globals);
                    // call case 7 casts state[0] to Compound, state[1] to Environment and state[2]
                    // to Globals, so this argument order must be kept.
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
                }
            }
            // An empty segment never matches.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Adapter used by call case 7; the remainder is passed as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindPairedFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a segment over whatever followed the matched head and returns the
        /// extended frame. A head-only segment binds RestSymbol to a segment over nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // bind a segvar
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The segment head must pass the functor check against DotSymbol. On success the cdr of
        /// the returned compound, the Dot arguments, is matched by MatchPairedTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctor checking
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol))) != null)) {
                return this.MatchPairedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first Dot argument is tested by CheckPairedFunctorTail. The remaining Dot arguments
        /// are deferred through label 6 to CheckPairedKeyword, once per surviving frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckPairedFunctorTail(exp.car, cframe, env, globals);
                    // State order matches call case 6: remaining arguments, env, globals.
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The Paired pattern requires that exactly one item follow the IdDecl argument, and that
        /// item must be equalp to AnalysisConstants.NullUpperKeyword. This check binds nothing and
        /// passes the frame through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairedKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                            && exp.car.equalp(AnalysisConstants.NullUpperKeyword))) {
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first Dot argument must pass the functor check against IdDeclSymbol. Its arguments
        /// are then tested by CheckPairedSecondKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairedFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol))) != null)) {
                return this.CheckPairedSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly the single argument DefaultValueAttributeName; on success the frame is
        /// returned as is, and any other argument list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairedSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    if (exp.car.equalp(AnalysisConstants.DefaultValueAttributeName)) {
                        return cframe;
                    }
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the Paired rewrite in the same nested shape as ExpandLeadingResult;
        /// AttributeMarkerSymbol's value is applied to (DefaultValueName NullKeyword). Note that
        /// the emitted constant is NullKeyword, while the accepted constant was NullUpperKeyword.
        /// MappedAttributesSymbol and RestSymbol must be bound in env by an adjoined match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, AnalysisConstants.NullKeyword.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry test for rule 1 (Nested). It has the same two-element shape: the first argument
        /// goes under MappedAttributesSymbol, and the second must be a segment, which goes to
        /// MatchNestedSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // An empty argument list ends the match immediately.
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // bind a codvar
                    args = args.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol, exp.car));
                    // continue checking
                    exp = exp.cdr;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Only a list with exactly one element left after the first continues.
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return this.MatchNestedSegment(exp.car, args, env, globals);
                }
            }
            // Covers lists with one element or more than two.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The Nested pattern also requires a SegmentAtom and walks its segmentValue list; other
        /// expressions give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeSegment checking
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cexp = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue();
                return this.IterateNestedSegment(cexp, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The head is tested by CheckNestedFunctor, and label 4 carries the remainder to
        /// BindNestedRemainder for each frame the head check produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateNestedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckNestedFunctor(exp.car, cframe, env, globals);
                    // call case 4 reads this state as (remainder, env, globals).
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
                }
            }
            // Empty segments fail here.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Adapter for call case 4; it passes the remainder as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindNestedFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a SegmentAtom over the unmatched tail of the segment and returns the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // bind a segvar
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The head must pass the functor check against DotSymbol; its argument list continues in
        /// MatchNestedTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctor checking
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol))) != null)) {
                return this.MatchNestedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tests the first Dot argument through CheckNestedFunctorTail. Label 3 then sends the
        /// remaining Dot arguments to CheckNestedKeyword for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckNestedFunctorTail(exp.car, cframe, env, globals);
                    // State layout matches call case 3.
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For the Nested pattern, the single item after the IdDecl argument must be equalp to
        /// AnalysisConstants.NegativeOneName. Zero or several trailing items give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                            && exp.car.equalp(AnalysisConstants.NegativeOneName))) {
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first Dot argument must pass the functor check against IdDeclSymbol before its
        /// arguments are compared.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol))) != null)) {
                return this.CheckNestedSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the frame only when the IdDecl arguments are exactly (DefaultValueAttributeName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    if (exp.car.equalp(AnalysisConstants.DefaultValueAttributeName)) {
                        return cframe;
                    }
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the Nested rewrite with the same nesting as ExpandLeadingResult, but
        /// AttributeMarkerSymbol's value is applied to (DefaultValueName IntegerNegativeOne). env
        /// must carry the match frame's bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNestedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, AnalysisConstants.IntegerNegativeOne.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry test for rule 0 (Guarded). It has the same two-element shape: the first argument
        /// is bound to MappedAttributesSymbol, and the second must be a segment, which goes to
        /// MatchGuardedSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // Nil input fails without binding anything.
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // bind a codvar
                    args = args.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol, exp.car));
                    // continue checking
                    exp = exp.cdr;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Continues only if exactly one element remains after the first.
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return this.MatchGuardedSegment(exp.car, args, env, globals);
                }
            }
            // Argument lists of any length other than two end here.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second argument must be a SegmentAtom; the Guarded pattern is checked against its
        /// segmentValue list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeSegment checking
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cexp = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue();
                return this.IterateGuardedSegment(cexp, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The head is tested by CheckGuardedFunctor. The remainder is deferred through label 1 to
        /// BindGuardedRemainder, once per frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateGuardedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckGuardedFunctor(exp.car, cframe, env, globals);
                    // call case 1 expects this state as (remainder, env, globals).
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
            }
            // An empty segment cannot match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Adapter for call case 1; the remainder fills both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardedRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindGuardedFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a segment over the rest of the list after the matched head and
        /// returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // bind a segvar
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The segment head must pass the functor check against DotSymbol; its arguments go to
        /// MatchGuardedTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctor checking
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol))) != null)) {
                return this.MatchGuardedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks the first Dot argument with CheckGuardedFunctorTail. Label 0 then runs
        /// CheckGuardedKeyword on the remaining arguments for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.CheckGuardedFunctorTail(exp.car, cframe, env, globals);
                    // State order matches call case 0.
                    return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The Guarded pattern requires exactly one trailing item after the IdDecl argument, equalp
        /// to AnalysisConstants.OneName. The frame is returned unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardedKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                            && exp.car.equalp(AnalysisConstants.OneName))) {
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first Dot argument must pass the functor check against IdDeclSymbol; its arguments
        /// go to CheckGuardedSecondKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardedFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol))) != null)) {
                return this.CheckGuardedSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only the exact argument list (DefaultValueAttributeName) lets the frame through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardedSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    if (exp.car.equalp(AnalysisConstants.DefaultValueAttributeName)) {
                        return cframe;
                    }
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the Guarded rewrite with the same nesting as ExpandLeadingResult, applying
        /// AttributeMarkerSymbol's value to (DefaultValueName IntegerOne). MappedAttributesSymbol
        /// and RestSymbol come from the match frame adjoined to env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGuardedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, AnalysisConstants.IntegerOne.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher: each GenericInternalFunction made in this class holds this
        /// closure and a label, and is invoked back here with its stored state and one stream
        /// element as arg. Labels 0, 3, 6 and 9 finish the keyword check, and labels 1, 4, 7 and 10
        /// bind the remainder, for Guarded, Nested, Paired and Leading in that order; both groups
        /// treat arg as the frame. Labels 2, 5, 8 and 11 run the expansions, with globals as the
        /// only state. A label outside 0 to 11 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // Stays null if no case matches.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // From MatchGuardedTail: state[0] holds the Dot arguments after the IdDecl form.
                case 0:
                    result = this.CheckGuardedKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // From IterateGuardedSegment: state[0] holds the segment remainder to bind under
                // RestSymbol.
                case 1:
                    result = this.BindGuardedRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // From apply's Guarded branch when exp is CallXOperatorSymbol: each element is
                // expanded on its own.
                case 2:
                    // The head of arg is adjoined as a frame onto this closure's env field, since
                    // call has no env parameter. The result is passed through the static
                    // InternalFunction.addjoinresult, which each expansion case overwrites and
                    // then reads back at once.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ExpandGuardedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // From MatchNestedTail; the keyword check uses NegativeOneName.
                case 3:
                    result = this.CheckNestedKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // From IterateNestedSegment; binds the Nested remainder.
                case 4:
                    result = this.BindNestedRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Per-frame Nested expansion, set up by apply when exp is CallXOperatorSymbol.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ExpandNestedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // From MatchPairedTail; the keyword check uses NullUpperKeyword.
                case 6:
                    result = this.CheckPairedKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // From IteratePairedSegment; binds the Paired remainder.
                case 7:
                    result = this.BindPairedRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Per-frame Paired expansion, set up by apply for CallXOperatorSymbol.
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ExpandPairedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // From MatchLeadingTail; the keyword check uses EmptyStringName.
                case 9:
                    result = this.CheckLeadingKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // From IterateLeadingSegment; binds the Leading remainder.
                case 10:
                    result = this.BindLeadingRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Per-frame Leading expansion, set up by apply for CallXOperatorSymbol.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ExpandLeadingResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the rule apply runs: 3 is Leading, 2 is Paired, 1 is Nested and 0 is Guarded.
        /// Any other value matches no case in apply's switch.
        /// </summary>
        private System.Int32 closureid = 0;
        
        /// <summary>
        /// Keeps cid and passes env to the base ClosureAtom. That env becomes the env field that
        /// apply and call later extend with match frames.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. On a match, if exp is not
        /// CallXOperatorSymbol, only the first frame of the match stream is expanded; if it is,
        /// every frame is expanded through the deferred label. On no match, CallXOperatorSymbol
        /// gives theEmptyStream, a SymbolAtom exp is returned as is, and anything else raises
        /// UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // bind the codvars and check the segvars
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cflow = null;
            // Stays null unless one of the branches below assigns it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
            switch (this.closureid) {
                case 3:
                    // Rule 3 starts matching from the closure's own env; the adjoined frames build
                    // on the same env.
                    cflow = this.MatchLeadingEntry(args, this.env, globals);
                    // Failure is detected by reference identity with KStream.theEmptyStream. Every
                    // explicit failure in the match methods returns that shared instance.
                    if ((cflow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol)) {
                            // Direct mode: getHead takes only the first frame, so any further
                            // alternative matches in cflow are not expanded. The expansion runs in
                            // env extended by that frame.
                            str = this.ExpandLeadingResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cflow.getHead()))), globals);
                        }
                        else {
                            // Deferred mode: label 11 expands each frame in turn. The only state
                            // is globals, which call case 11 reads as state[0].
                            str = cflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
                        }
                    }
                    break;
                // Rule 2, with the same control flow as rule 3 but using the Paired methods and
                // label 8.
                case 2:
                    cflow = this.MatchPairedEntry(args, this.env, globals);
                    if ((cflow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol)) {
                            str = this.ExpandPairedResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cflow.getHead()))), globals);
                        }
                        else {
                            // Label 8 expands every Paired match frame.
                            str = cflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
                        }
                    }
                    break;
                // Rule 1, using the Nested methods and label 5.
                case 1:
                    cflow = this.MatchNestedEntry(args, this.env, globals);
                    if ((cflow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol)) {
                            str = this.ExpandNestedResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cflow.getHead()))), globals);
                        }
                        else {
                            // Label 5 expands every Nested match frame.
                            str = cflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
                        }
                    }
                    break;
                // Rule 0, using the Guarded methods and label 2.
                case 0:
                    cflow = this.MatchGuardedEntry(args, this.env, globals);
                    if ((cflow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol)) {
                            str = this.ExpandGuardedResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cflow.getHead()))), globals);
                        }
                        else {
                            // Label 2 expands every Guarded match frame.
                            str = cflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
                        }
                    }
                    break;
            }
            // If closureid was outside 0 to 3, cflow is still null rather than theEmptyStream.
            // This block is then skipped and apply returns null.
            if ((cflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // In CallXOperatorSymbol mode a failed match yields an empty stream, not an error.
                if ((exp == SymbolAtoms.CallXOperatorSymbol)) {
                    str = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
					// A failed match on a SymbolAtom exp returns that symbol unchanged. A null exp
					// raises the exception with the message "Out of the language", and any other
					// value uses its ToString text as the message.
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						str = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp==null ? "Out of the language" : exp.ToString()));
                }
            }
            // str is the expansion result, the unmatched symbol, an empty stream, or null for an
            // unknown closureid.
            return str;
        }
    }
}
