/*
 * Pattern-matching and rewriting steps for COM-related declarations, run over s-expressions held
 * in environment variables. Matchers take an expression and a frame and return either an extended
 * frame of bindings or KStream.theEmptyStream on failure. Top-level steps such as TryResolve,
 * ProvePredicate, ProveCheck and SelectBranch read the head of a variable's value, try a primary
 * matcher, then a fallback, and adjoin the first frame found to the environment. TryResolve
 * rebuilds ComMigrated so that a %ComStruct form's first argument becomes LayoutExplicit, and
 * CollectResults relies on that rewrite. Initialize keeps InsideComDeclarationVar TRUE while
 * PreProcessObject runs and restores its prior value afterwards.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ComInteropRules {
    public partial class AlternativeClosure:ClosureAtom {
        /// <summary>
        /// Binds SecondString to the whole of exp, as a segment running from exp to the end of the
        /// list.
        /// </summary>
        public Flowable Evaluate2(Compound exp, Frame cframe, Environment env, Globals globals){
        { 
            return BindSegment3(exp, exp, cframe, env, globals);
        }
    }

        public Flowable BindSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            cframe = cframe.addBinding(new Binding(ComSymbols.SecondString, new SegmentAtom(exp, Compound.nil)));
        
    return cframe;
    }

        /// <summary>
        /// Runs the ComMigrated rewrite and then passes the result on to PercentTempBlock.
        /// </summary>
        public Flowable CollectResults(Environment env, Globals globals){
        {
            // TryResolve has to run first because it may replace ComMigrated, which the final call
            // reads; forcing all solutions makes the rewrite happen before that read.
            Flowable resolved = TryResolve(env, globals);

            resolved.forceAllSolutions();
        }
        
    // The argument list is the elements of ComMigrated spliced in with appendFunc, followed by
    // NewDefinition consed as a single last element.
    return env.lookupVariable(ComSymbols.PercentTempBlock).apply(env.lookupVariable(ComSymbols.ComMigrated).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.NewDefinition).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

        /// <summary>
        /// Rewrites ComMigrated when its head is a segment containing a %ComStruct form; returns
        /// nil when only the fallback matches, and FALSE otherwise.
        /// </summary>
        public Flowable TryResolve(Environment env, Globals globals){
            Sexp expr = env.lookupVariable(ComSymbols.ComMigrated).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // Only the first frame of the match stream is used; it is adjoined so that
            // FirstString, SecondString and ThirdString can be looked up below.
            if ((result = ResolveAtom(expr, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    // Rebuilds the list from the elements before the form (FirstString), a fresh PercentComStruct
    // call whose arguments are LayoutExplicit followed by the old remaining arguments
    // (SecondString), and the tail (ThirdString, the variable BindTail binds). The old Layout
    // binding is dropped, so (a (%ComStruct L x) b) yields a, the %ComStruct call on
    // LayoutExplicit and x, then b.
    return env.setVariable(ComSymbols.ComMigrated, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FirstString).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentComStruct).apply(((Sexp)(MarshalAtoms.LayoutExplicit)).cross(Compound.consFunc, env.lookupVariable(ComSymbols.SecondString).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.ThirdString).cross(Compound.appendFunc, Compound.nil))), null, globals));
            } else if ((result = KeepFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    return Compound.nil;
            } else return Globals.FALSE;
        }

        public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
        
    return cframe;
    }

        public Flowable ResolveAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
        // Only SegmentAtom values are searched; any other expression fails with the empty stream.
        if (exp is SegmentAtom) return MatchSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals){
        { 
            return MatchSequence(exp, exp, cframe, env, globals);
        }
    }

        /// <summary>
        /// Scans exp for the first element that matches MatchElement, keeping FirstString bound to
        /// the elements skipped so far.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            Frame frame = cframe;
            Flowable result = null;
            // The segment starts at iseg and ends at the current position. It is bound before the
            // loop, and setEnd then mutates it in place, so the binding grows as the scan moves.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ComSymbols.FirstString, seg));
        {
            // At each step, exp moves one cell and the segment's end follows it. For (a X b), the
            // first test on a sees an empty prefix, and the test on X sees the prefix (a).
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp)) if ((result = MatchElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                object[] promiseArgs = new object[] { exp, iseg, frame, env, globals };

                // The first success is returned at once, interleaved with a deferred promise (id
                // 12) that holds the current position and the original frame, so later positions
                // can still be explored lazily.
                return result.interleave(new GenericPromise(this, 12, promiseArgs));
            }
        }
        
    // Reached only when exp is nil, where MatchElement yields the empty stream.
    return MatchElement(exp, cframe, env, globals);
    }

        /// <summary>
        /// Matches the element at the head of exp; the empty list fails.
        /// </summary>
        public Flowable MatchElement(Compound exp, Frame cframe, Environment env, Globals globals){
            if (exp != Compound.nil) {
                Flowable result = MatchFunctor(exp.car, cframe, env, globals);
                object[] functionArgs = new object[] { exp.cdr, env, globals };

                // Each frame from the functor match is handed, with the remaining elements
                // exp.cdr, to internal function 11.
                return result.flatmap(new GenericInternalFunction(this, 11, functionArgs));
            }
    else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds ThirdString to the whole of exp, as a segment that runs to the end of the list.
        /// </summary>
        public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals){
        { 
            return BindTailSegment2(exp, exp, cframe, env, globals);
        }
    }

        public Flowable BindTailSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            cframe = cframe.addBinding(new Binding(ComSymbols.ThirdString, new SegmentAtom(exp, Compound.nil)));
        
    return cframe;
    }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            // The form has to be headed by PercentComStruct; its argument list (the cdr) is
            // matched next.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentComStruct)) != null) return MatchArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument. The first is bound to Layout and the rest become
        /// SecondString, so (%ComStruct L x y) gives Layout=L and SecondString=(x y).
        /// </summary>
        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(ComSymbols.Layout, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
        { 
            return BindRemainder(exp, exp, cframe, env, globals);
        }
    }

        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            cframe = cframe.addBinding(new Binding(ComSymbols.SecondString, new SegmentAtom(exp, Compound.nil)));
        
    return cframe;
    }

        /// <summary>
        /// Returns TRUE when Definition's head is a MethodDecl form, with DefComponents bound to
        /// its arguments, and FALSE otherwise.
        /// </summary>
        public Flowable ProvePredicate(Environment env, Globals globals){
            Sexp expr = env.lookupVariable(ComSymbols.Definition).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if ((result = MatchPredicate(expr, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    return Globals.TRUE;
            } else if ((result = HoldFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    return Globals.FALSE;
            } else return Globals.FALSE;
        }

        /// <summary>
        /// Fallback matcher that accepts any expression by returning the frame unchanged.
        /// </summary>
        public Flowable HoldFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
        
    return cframe;
    }

        public Flowable MatchPredicate(Sexp exp, Frame cframe, Environment env, Globals globals){
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.MethodDecl)) != null) return MatchPredicateArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchPredicateArgs(Compound exp, Frame cframe, Environment env, Globals globals){
        { 
            return BindPredicate(exp, exp, cframe, env, globals);
        }
    }

        public Flowable BindPredicate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            cframe = cframe.addBinding(new Binding(ComSymbols.DefComponents, new SegmentAtom(exp, Compound.nil)));
        
    return cframe;
    }

        /// <summary>
        /// Same test as ProvePredicate, but reached through its own matcher chain: TRUE for a
        /// MethodDecl form, FALSE otherwise.
        /// </summary>
        public Flowable ProveCheck(Environment env, Globals globals){
            Sexp expr = env.lookupVariable(ComSymbols.Definition).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if ((result = MatchCheck(expr, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    return Globals.TRUE;
            } else if ((result = RetainFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    return Globals.FALSE;
            } else return Globals.FALSE;
        }

        public Flowable RetainFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
        
    return cframe;
    }

        public Flowable MatchCheck(Sexp exp, Frame cframe, Environment env, Globals globals){
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.MethodDecl)) != null) return MatchCheckArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchCheckArgs(Compound exp, Frame cframe, Environment env, Globals globals){
        { 
            return BindCheck(exp, exp, cframe, env, globals);
        }
    }

        public Flowable BindCheck(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            cframe = cframe.addBinding(new Binding(ComSymbols.DefComponents, new SegmentAtom(exp, Compound.nil)));
        
    return cframe;
    }

        /// <summary>
        /// Succeeds only for a one-element list: (x) binds ComAtom to x, while () or (x y) give the
        /// empty stream.
        /// </summary>
        public Flowable ExtractSingle(Compound exp, Environment env, Globals globals){
            Frame frame = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil) {
            frame = frame.addBinding(new Binding(ComSymbols.ComAtom, exp.car));
            return frame;
        } else return KStream.theEmptyStream;
    }

        public Flowable ConsResult(Environment env, Globals globals){
        
    // Calls Arrow with a one-element argument list holding ComAtom.
    return env.lookupVariable(ComSymbols.Arrow).apply(env.lookupVariable(ComSymbols.ComAtom).cross(Compound.consFunc, Compound.nil), null, globals);
    }

        /// <summary>
        /// Returns the class name when Definition's head is a ClassDeclSymbol form with at least
        /// two arguments, PlaceholderEmpty when only the fallback matches, and FALSE otherwise.
        /// </summary>
        public Flowable SelectBranch(Environment env, Globals globals){
            Sexp expr = env.lookupVariable(ComSymbols.Definition).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if ((result = MatchOperand(expr, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    // This lookup works only because the match frame was adjoined to env just above.
    return env.lookupVariable(ComSymbols.CName);
            } else if ((result = PreserveFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)result.getHead()));
        
    return MarshalAtoms.PlaceholderEmpty;
            } else return Globals.FALSE;
        }

        public Flowable PreserveFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
        
    return cframe;
    }

        public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals){
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ClassDeclSymbol)) != null) return BindOperands(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first two arguments positionally, Modifiers then CName, and fails if either is
        /// missing. For (ClassDecl m Foo b c), Modifiers=m, CName=Foo and Rest=(b c).
        /// </summary>
        public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals){
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(ComSymbols.Modifiers, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(ComSymbols.CName, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
        { 
            return BindRest(exp, exp, cframe, env, globals);
        }
    }

        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            cframe = cframe.addBinding(new Binding(ComSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        
    return cframe;
    }

        /// <summary>
        /// The steps must run in this order: save the flag, set it, preprocess, then restore it.
        /// Each intermediate result is forced fully before the next step begins.
        /// </summary>
        public Flowable Initialize(Environment env, Globals globals){
        {
            // Copies the current InsideComDeclarationVar into OldInsideComDeclaration before it is
            // overwritten, so it can be restored at the end.
            Sexp savedInside = (Sexp)env.defineVariable(ComSymbols.OldInsideComDeclaration, env.lookupVariable(ComSymbols.InsideComDeclarationVar));

            savedInside.forceAllSolutions();
        }
        {
            // PreProcessObject runs with the flag TRUE.
            Flowable insideSet = env.setVariable(ComSymbols.InsideComDeclarationVar, Globals.TRUE);

            insideSet.forceAllSolutions();
        }
        {
            // Calls PreProcessObject with a one-element argument list holding Definition.
            Flowable preProcessed = env.lookupVariable(ComSymbols.PreProcessObject).apply(env.lookupVariable(ComSymbols.Definition).cross(Compound.consFunc, Compound.nil), null, globals);

            preProcessed.forceAllSolutions();
        }
        
    // Puts back the saved value, so a caller that was already inside a declaration keeps its flag
    // after this returns.
    return env.setVariable(ComSymbols.InsideComDeclarationVar, env.lookupVariable(ComSymbols.OldInsideComDeclaration));
    }
    }
}
