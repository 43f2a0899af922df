/*
 * Matches a two-element form whose second element is a new-operator expression wrapping a call,
 * then derives type information from the bindings in execbody. match and its helpers take the form
 * apart and yield frames lazily. Continuations and promises re-enter the class through call by
 * integer label. execbody reads those bindings from env: it defines helper variables, tests the
 * outer thing against three alternative shapes, sets context classifications on the method
 * reference and on the computed type, and binds closures under fixed names. Intermediate results
 * are streams, so forceAllSolutions is applied to make each step's work run before later steps
 * read env.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// The constructor registers each instance under the statement-expression symbol, and Install
    /// also binds it under the given functor; the base class receives the new-dot symbol.
    /// </summary>
    public class TypeDefinition : TypeConstructor {
        /// <summary>
        /// Declares the statement-expression type before binding the functor, then returns whatever
        /// defineVariable yields for that binding.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            env.declareType(TranslationSymbols.StatementExpressionSymbol);
            return env.defineVariable(functor, new TypeDefinition(env, globals));
        }
        /// <summary>
        /// Step order matters because each step reads variables defined by earlier ones.
        /// InitializeBindings and CheckPredicate run first. The predicate's result goes to
        /// ifinternalfunction with labels 2420 and 2419, whose branches ifmethod supplies. Later
        /// steps need MethodRef, OuterThing and ConstructorName to be bound already, and TheType
        /// must exist before it is classified.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Flowable)InitializeBindings(env, globals)).forceAllSolutions();
            ((Flowable)CheckPredicate(env, globals)).flatmap(new ifinternalfunction(2420, 2419, (Ifable)this, env, globals)).forceAllSolutions();
            ((Flowable)(MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(env.lookupVariable(TranslationSymbols.ConstructorNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
            // TheType is the Dot function applied to two arguments: the result of MatchHead and
            // the name of the method reference. The name is obtained by executing the Name message
            // on MethodRef.
            env.defineVariable(TranslationSymbols.TheTypeSymbol, env.lookupVariable(TranslationSymbols.DotSymbol).apply(((Flowable)MatchHead(env, globals)).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals));
            ((Flowable)(MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.TheTypeSymbol)).apply(env.lookupVariable(TranslationSymbols.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
            // The anonymous-class name is built from the method reference's name. For a reference
            // named m, the string-append function receives the prefix constant and m's name.
            env.defineVariable(TranslationSymbols.InitAnonymousClassDoneSymbol, Globals.FALSE);
            env.defineVariable(TranslationSymbols.AnonymousClassNameSymbol, ((Flowable)env.lookupVariable(TranslationSymbols.StringAppendSymbol)).apply((Constants.AnonymousClassPrefix).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals));
            // Closure indices 1 to 3 continue from index 0, which InitializeBindings uses for
            // GetExpType. Each closure captures the current env and globals.
            env.defineVariable(TranslationSymbols.InitAnonymousClassSymbol, new ProgramClosureAtom(1, env, globals));
            env.defineVariable(TranslationSymbols.CalcTypeSymbol, new ProgramClosureAtom(2, env, globals));
            env.defineVariable(TranslationSymbols.AddLeftSideReferenceSymbol, new ProgramClosureAtom(3, env, globals));
            env.defineVariable(TranslationSymbols.AddLeftSideReferenceSymbol, new RelationalClosure(0, env, globals));
            env.defineVariable(TranslationSymbols.GetParamListSymbol, new RelationalClosure(1, env, globals));
            env.defineVariable(TranslationSymbols.TransSymbol, new RelationalClosure(2, env, globals));
        }
        /// <summary>
        /// Computes the first argument for Dot from the head of OuterThing. Example: if the head
        /// passes the well-formedness check as (f a b), Functor is f and Content is the segment (a
        /// b). Eval then receives f applied to a and b spliced in, together with the optimized env.
        /// Any other head is returned as is through the X binding.
        /// </summary>
        public Flowable MatchHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(TranslationSymbols.OuterThingSymbol).getHead();
            Flowable x = null;
            Frame cframe = PairFrame.nil;
            // A matched stream is non-empty. Its first frame is adjoined to a local env only, so
            // the caller's env is not changed.
            if ((x = MatchCheckedExpression(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)((object)x.getHead()));
                // appendFunc splices the Content segment into the argument list instead of nesting
                // it as one element.
                return env.lookupVariable(TranslationSymbols.EvalSymbol).apply(env.lookupVariable(TranslationSymbols.FunctorSymbol).apply(env.lookupVariable(TranslationSymbols.ContentSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)env.optimize()).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((x = BindExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)((object)x.getHead()));
                return env.lookupVariable(TranslationSymbols.XSymbol);
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Always succeeds, binding X to the whole expression.
        /// </summary>
        public Flowable BindExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, expr));
            return cframe;
        }
        /// <summary>
        /// wfeCheckExpression returns null for input it rejects, which becomes the empty stream.
        /// Otherwise its result is treated as a compound.
        /// </summary>
        public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return BindHeadAndRest((Compound)(object)exp, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty list fails. Otherwise the first element becomes Functor and the rest goes to
        /// BindSegment.
        /// </summary>
        public Flowable BindHeadAndRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Content holds a segment over all remaining elements, so (f) gives an empty segment
            // and (f a b) gives (a b).
            return (cframe = cframe.addBinding(new Binding(TranslationSymbols.ContentSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        /// <summary>
        /// Returns TRUE when any alternative in MatchAlternatives matches the head of OuterThing,
        /// and FALSE otherwise. Adjoining the frame only changes a local env, so no bindings
        /// escape.
        /// </summary>
        public Flowable CheckPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(TranslationSymbols.OuterThingSymbol).getHead();
            Flowable x = null;
            Frame cframe = PairFrame.nil;
            if ((x = MatchAlternatives(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)((object)x.getHead()));
                return Globals.TRUE;
            }
            else if ((x = KeepFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)((object)x.getHead()));
                return Globals.FALSE;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the incoming frame unchanged.
        /// </summary>
        public Flowable KeepFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Alternatives are tried in this order: the head is a type name, then the this-form via
        /// promise label 3, then the super-form via label 2 chained inside label 3. The promise
        /// holds the expression and frame so the later alternatives can be built when needed.
        /// </summary>
        public Flowable MatchAlternatives(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame rhs = cframe;
            Flowable first = null;
            first = IsTypeCheck(exp, cframe, env, globals);
            return ((Flowable)(first)).interleave(new GenericPromise(this, 3, new object[] { exp, rhs, env, globals }));
        }
        /// <summary>
        /// Entry point for call label 2.
        /// </summary>
        public Flowable MatchDelegate(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return MatchFunctorCompound(exp, cframe, env, globals);
        }
        /// <summary>
        /// Entry point for call label 3's first alternative.
        /// </summary>
        public Flowable MatchPatternTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return MatchEmptyTail(exp, cframe, env, globals);
        }
        public Flowable IsTypeCheck(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Succeeds with the frame unchanged when AMHelper.isType accepts the expression for
            // the names-reference symbol.
            if (!AMHelper.isType(TranslationSymbols.NamesReferenceSymbol, exp, env, globals)) return KStream.theEmptyStream;
            else return cframe;
        }
        /// <summary>
        /// Matches the super functor with no arguments: (super) succeeds, while (super x) fails in
        /// MatchNilEnd.
        /// </summary>
        public Flowable MatchFunctorCompound(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SuperSymbol)) != null) return MatchNilEnd(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchNilEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the this keyword with no arguments, so (this) succeeds and (this x) fails in
        /// MatchEnd.
        /// </summary>
        public Flowable MatchEmptyTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ThisKeywordSymbol)) != null) return MatchEnd(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// TypeKeyword starts as the empty list. GetExpType is bound to program closure 0 over this
        /// env.
        /// </summary>
        public Flowable InitializeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)env.defineVariable(TranslationSymbols.TypeKeywordSymbol, Compound.nil)).forceAllSolutions();
            return env.defineVariable(TranslationSymbols.GetExpTypeSymbol, new ProgramClosureAtom(0, env, globals));
        }
        /// <summary>
        /// Requires exactly two elements. Example: (o (new (call m p1 p2) b1)) binds OuterThing to
        /// o and passes the new-form on. Both (o) and (o x y) yield the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.OuterThingSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return ExpandSegmentMatch(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Each frame from MatchListHead is passed to call label 1, which adds CallKeyword. The
        /// unmodified new-form is captured in state for that step.
        /// </summary>
        public Flowable ExpandSegmentMatch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable iexp = null;
            iexp = MatchListHead(exp, cframe, env, globals);
            return (iexp).flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }
        public Flowable BindSingle(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // CallKeyword is bound to the whole new-form, not just its call part.
            cframe = cframe.addBinding(new Binding(TranslationSymbols.CallKeywordSymbol, exp));
            return cframe;
        }
        public Flowable MatchListHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Only compounds headed by the new operator continue, and only their arguments are
            // passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewOperatorSymbol)) != null) return MatchRemainingArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The new-form needs at least one argument, and that first argument must be a call form.
        /// For each frame the call form yields, label 0 binds the remaining arguments, such as
        /// (b1), as BlockOpt.
        /// </summary>
        public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return (MatchFunctorCall(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        public Flowable BindCompoundSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return BindSegmentOf(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentOf(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (cframe = cframe.addBinding(new Binding(TranslationSymbols.BlockOptSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CallOperatorSymbol)) != null) return MatchArgumentSequence(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// In (call m p1 p2), MethodRef becomes m and Params becomes the segment (p1 p2). A bare
        /// (call) fails.
        /// </summary>
        public Flowable MatchArgumentSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.MethodRefSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindArgumentSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (cframe = cframe.addBinding(new Binding(TranslationSymbols.ParamsSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        /// <summary>
        /// Labels 0 and 1 are flatmap continuations whose arg is the frame from the previous stage.
        /// Labels 2 and 3 are promises whose frame comes from state, and they ignore arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:
                    result = BindCompoundSegment((Compound)state[0], (Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindSingle((Sexp)state[0], (Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = MatchDelegate((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    Flowable q = MatchPatternTail((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    // Label 3 tries the this-form first, then leaves the super-form to a further
                    // promise with label 2 over the same expression and frame.
                    result = ((Flowable)(q)).interleave(new GenericPromise(this, 2, new object[] { (Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3] }));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Branch bodies for the conditional built in execbody. Label 2419 yields TRUE. Label 2420
        /// classifies OuterThing as an ambiguous name.
        /// </summary>
        public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable result = null;
            switch (label) {
                case 2419:
                    result = Globals.TRUE;
                    break;
                case 2420:
                    result = MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.OuterThingSymbol)).apply(env.lookupVariable(TranslationSymbols.AmbiguousNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Besides storing env and globals, it binds this instance in env under the
        /// statement-expression symbol, so constructing one changes the environment it is given.
        /// </summary>
        public TypeDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(TranslationSymbols.NewDotSymbol) {
            env = e;
            globals = g;
            type = TranslationSymbols.StatementExpressionSymbol;
            e.defineVariable(TranslationSymbols.StatementExpressionSymbol, this);
        }
    }
}
