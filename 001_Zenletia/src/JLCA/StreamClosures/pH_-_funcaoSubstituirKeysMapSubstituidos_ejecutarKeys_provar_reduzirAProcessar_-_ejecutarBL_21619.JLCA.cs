/*
 * Evaluates a rule body by splitting list expressions into segments and matching their parts, with
 * results returned as lazy Flowable streams. A recognized form is checked by functor with
 * WfeHelper.wfeFunctorCheckExpression, and its argument list passes down a chain. Subgoals are
 * split into a prefix segment and the remaining conjuncts, and each conjunct head is read as an
 * alternative form. Alternatives are split again, and branch forms have each element bound and
 * filtered through CheckMatchEnvironment. Each level records what it took by extending a Frame
 * with addBinding, and returns KStream.theEmptyStream when a form or list does not match.
 * Continuations are handed to GenericPromise and GenericInternalFunction objects by numeric index,
 * together with env and globals.
 */
namespace Zenletia.JLCA.StreamClosures {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public partial class RuleClosure4 : ClosureAtom {
        
        /// <summary>
        /// Runs two chains of calls on values looked up in env. In each, chained cross calls with
        /// Compound.consFunc build an argument list ending in Compound.nil. The first chain ends in
        /// forceAllSolutions and its return value is dropped, so it runs only for what forcing it
        /// does.
        /// </summary>
        public Flowable EvaluateRuleBody(Environment env, Globals globals) {
            // The innermost call applies m52828 to the three items z152801,
            // RuntimeConstants.DotText and z153093. That result and z153143 are the two arguments
            // of m52800. That result, z153085 and a second m52828 result over z153093 and
            // RuntimeConstants.RenamedFieldSuffix are the three arguments of z152827.
            env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(RuntimeConstants.DotText)).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(SymbolCatalog.z153093).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(SymbolCatalog.z153143).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(SymbolCatalog.z153085).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153093).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(RuntimeConstants.RenamedFieldSuffix)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            // The returned stream is m53026 applied to two arguments: first, m53082 applied to
            // m52448 and z152449 joined through Compound.appendFunc; second, z153043. The symbols
            // m52448 and z152449 are the same ones ConjoinSegments and ProcessGoalSegment bind
            // their segments to.
            return env.lookupVariable(SymbolCatalog.m53026).apply(env.lookupVariable(SymbolCatalog.m53082).apply(env.lookupVariable(SymbolCatalog.m52448).cross(((InternalFunction)(Compound.appendFunc)), env.lookupVariable(SymbolCatalog.z152449).cross(((InternalFunction)(Compound.appendFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(SymbolCatalog.z153043).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable EvaluateSubgoals(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // exp is replaced by the checked result. A non-null result is treated as a Compound
            // whose cdr holds the arguments; any other expression yields the empty stream.
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.m53082)))) != null) 
                        == true)) {
                return this.ConjoinSubgoals(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ConjoinSubgoals(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // The segment start and the current tail both begin at the head of the list, so the
            // first split tried has an empty prefix.
            return this.ConjoinSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each split point of exp in turn. m52448 is bound to a SegmentAtom from iseg up to
        /// the current tail, and EvaluateConjunct receives that tail. For (a b c) the prefixes are
        /// empty, (a) and (a b), while the tails passed are (a b c), (b c) and (c). The first split
        /// whose stream is not empty is returned, interleaved with a promise.
        /// </summary>
        public Flowable ConjoinSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // The frame from before the segment binding is kept for the promise, which gets this
            // frame rather than the one carrying m52448.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame infiniteLoopPreventarFor14 = cframe;
            Flowable returnFlowableHolder = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // Only one SegmentAtom is bound for the whole loop, and setEnd mutates it. Each
            // EvaluateConjunct call therefore sees the segment as it stands at that step.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m52448, seg));
            // In the update, exp advances first and setEnd then receives the new tail, so the
            // segment end always equals the tail being tried.
            for (; (exp != Compound.nil); exp = exp.cdr , seg.setEnd(exp)) {
                if ((((returnFlowableHolder = this.EvaluateConjunct(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                            == true)) {
                    // The tail, segment start and saved frame at the moment of success are copied
                    // into the promise's argument array, with env and globals, under index 14.
                    Compound local1 = exp;
                    Compound local2 = iseg;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame local3 = infiniteLoopPreventarFor14;
                    Environment local4 = env;
                    Globals local5 = globals;
                    return returnFlowableHolder.interleave(new GenericPromise(this, 14, new object[] {
                                local1, 
                                local2, 
                                local3, 
                                local4, 
                                local5}));
                }
            }
            // Reached only once exp is Compound.nil, so this returns the empty stream.
            return this.EvaluateConjunct(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateConjunct(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // The head goes through EvaluateAlternative. Each of its results is flatmapped
                // with function 13, which carries the remaining conjuncts, env and globals but not
                // cframe.
                return this.EvaluateAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ProcessGoals(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            return this.ProcessGoalSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable ProcessGoalSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Binds z152449 to a SegmentAtom from exp to Compound.nil, which covers the whole
            // remaining list. The extended frame itself is returned as the single result, and iseg
            // is not used.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.z152449, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
        }
        
        public Flowable EvaluateAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Same functor check as EvaluateSubgoals, here against z153129.
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.z153129)))) != null) 
                        == true)) {
                return this.EvaluateAlternatives(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateAlternatives(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            return this.AlternativeSegments(exp, exp, cframe, env, globals);
        }
        
        public Flowable AlternativeSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Same split loop as ConjoinSegments, but binding m53126 and trying
            // EvaluateFirstAlternative at each tail; its promise uses index 12.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame infiniteLoopPreventarFor12 = cframe;
            Flowable returnFlowableHolder = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m53126, seg));
            for (; (exp != Compound.nil); exp = exp.cdr , seg.setEnd(exp)) {
                if ((((returnFlowableHolder = this.EvaluateFirstAlternative(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                            == true)) {
                    Compound local6 = exp;
                    Compound local7 = iseg;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame local8 = infiniteLoopPreventarFor12;
                    Environment local9 = env;
                    Globals local10 = globals;
                    return returnFlowableHolder.interleave(new GenericPromise(this, 12, new object[] {
                                local6, 
                                local7, 
                                local8, 
                                local9, 
                                local10}));
                }
            }
            // exp is Compound.nil here, so EvaluateFirstAlternative returns the empty stream.
            return this.EvaluateFirstAlternative(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateFirstAlternative(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Binds m53116 to the first element, then splits the rest with SelectAlternatives
            // starting from an empty prefix. An empty list gives the empty stream.
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m53116, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.SelectAlternatives(exp, exp, cframe, env, globals);
        }
        
        public Flowable SelectAlternatives(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Same split loop again, binding z153115 and trying EvaluateDisjunct, with promise
            // index 11.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame infiniteLoopPreventarFor11 = cframe;
            Flowable returnFlowableHolder = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z153115, seg));
            for (; (exp != Compound.nil); exp = exp.cdr , seg.setEnd(exp)) {
                if ((((returnFlowableHolder = this.EvaluateDisjunct(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                            == true)) {
                    Compound local11 = exp;
                    Compound local12 = iseg;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame local13 = infiniteLoopPreventarFor11;
                    Environment local14 = env;
                    Globals local15 = globals;
                    return returnFlowableHolder.interleave(new GenericPromise(this, 11, new object[] {
                                local11, 
                                local12, 
                                local13, 
                                local14, 
                                local15}));
                }
            }
            // Reached with exp at Compound.nil, so this is the empty stream.
            return this.EvaluateDisjunct(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateDisjunct(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // The head goes through EvaluateBranch, and its results are flatmapped with
                // function 10, which carries the rest of the list.
                return this.EvaluateBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBranches(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            return this.BranchSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BranchSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Binds z153105 to the whole list from exp onward and returns the extended frame; iseg
            // is unused.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.z153105, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
        }
        
        public Flowable EvaluateBranch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Functor check against z153103, handing the arguments to EvaluateBranchList.
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.z153103)))) != null) 
                        == true)) {
                return this.EvaluateBranchList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBranchList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // The head is bound as z153093 by BindMatchResult, and FilterMatches keeps or
                // drops the resulting frame. Whatever survives is flatmapped with function 9 over
                // the remaining elements.
                return this.FilterMatches(this.BindMatchResult(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindFirstBranch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Binds m53100 to the first element and z153099, through BindBranchSegment, to the
            // rest. The returned frame holds both bindings, and an empty list yields the empty
            // stream.
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m53100, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindBranchSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindBranchSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.z153099, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
        }
        
        public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals) {
            // An empty match result passes straight through. Any other result is cast to a Frame
            // below.
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable returnFlowableHolder = null;
                // The frame is adjoined to env so that the lookup of z153093 in
                // CheckMatchEnvironment finds the value that BindMatchResult bound.
                returnFlowableHolder = this.CheckMatchEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if ((returnFlowableHolder == KStream.theEmptyStream)) {
                    returnFlowableHolder = KStream.theEmptyStream;
                }
                else {
                    // A single result decides the match. Anything other than Globals.FALSE keeps
                    // the original frame, while Globals.FALSE turns it into the empty stream.
                    if (returnFlowableHolder.isSingletonStream()) {
                        if ((returnFlowableHolder != Globals.FALSE)) {
                            returnFlowableHolder = matchresult;
                        }
                        else {
                            returnFlowableHolder = KStream.theEmptyStream;
                        }
                    }
                    else {
                        // With more than one result, each one goes to function 8, which also
                        // receives the match frame.
                        returnFlowableHolder = returnFlowableHolder.flatmap(new GenericInternalFunction(this, 8, new object[] {
                                            matchresult}));
                    }
                }
                return returnFlowableHolder;
            }
        }
        
        public Flowable CheckMatchEnvironment(Environment env, Globals globals) {
            // Applies m53042 to the two-element list of z153093 and z153043 as looked up in env.
            return env.lookupVariable(SymbolCatalog.m53042).apply(env.lookupVariable(SymbolCatalog.z153093).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(SymbolCatalog.z153043).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable BindMatchResult(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            // Returns the extended frame as the match result. FilterMatches relies on every
            // non-empty result being a Frame.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z153093, exp));
            return cframe;
        }
    }
}
