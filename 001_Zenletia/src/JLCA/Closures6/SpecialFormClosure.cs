/*
 * Implements a closure whose behaviour is picked by a numeric id; each of the four ids (0 to 3)
 * runs the same two-stage pattern match and then builds a declaration form. apply first checks
 * that the argument list holds exactly one element and binds that element to ExpressionSymbol in a
 * fresh frame. The Evaluate method for that id looks the element up, checks it is an
 * OldParamsSymbol form with exactly one argument, and binds that argument to PSymbol. It then
 * applies the closures found under NewDeclSymbol and related symbols to assemble a public,
 * void-returning method with two by-value parameters. The ids differ only in the method name
 * constant and the second parameter's type, and when the first match fails apply falls back on the
 * expression it was given.
 */
namespace Zenletia.JLCA.Closures6
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// The environment is held by the ClosureAtom base, and the id given at construction fixes
    /// which of the four match-and-build paths apply runs for the whole life of the closure.
    /// </summary>
    public class SpecialFormClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply, where 3, 2, 1 and 0 each have a case; any other value
        /// matches no case.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, since apply receives its own Globals on every call.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Returns the built declaration when both matches succeed, Compound.nil or Globals.FALSE
        /// when only the outer match succeeds, and the fallback value when the outer match fails.
        /// An id outside 0 to 3 leaves both temp and result null, so the fallback test below is
        /// skipped and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable temp = null;

            // Example: with id 1 and args (x), MatchSingleBody binds ExpressionSymbol to x, and
            // EvaluateSingleBody runs in env extended by that frame, so its lookup of
            // ExpressionSymbol finds x.
            switch (this.closureid)
            {
                // Id 3 builds a declaration named ComponentMovedName.
                case 3:
                    temp = this.MatchSingleOperand(args, env, globals);
                    // Compared by reference with the shared empty-stream object that every Match
                    // method returns on failure; on success the head of the match result is
                    // adjoined to env as a frame.
                    if (temp != KStream.theEmptyStream)
                        result = this.EvaluateSingleOperand(env.adjoin((Frame)temp.getHead()), globals);
                    break;

                // Id 2 builds a declaration named ComponentHiddenName.
                case 2:
                    temp = this.MatchSingleTail(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                        result = this.EvaluateSingleTail(env.adjoin((Frame)temp.getHead()), globals);
                    break;

                // Id 1 builds a declaration named AdjustmentValueChangedName with a
                // ScrollEventArgsType second parameter.
                case 1:
                    temp = this.MatchSingleBody(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                        result = this.EvaluateSingleBody(env.adjoin((Frame)temp.getHead()), globals);
                    break;

                // Id 0 builds a declaration named ActionPerformedName.
                case 0:
                    temp = this.MatchSingleSpread(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                        result = this.EvaluateSingleSpread(env.adjoin((Frame)temp.getHead()), globals);
                    break;
            }

            // Reached only when the one-element match for the id failed. The CallXOperatorSymbol
            // test runs before the SymbolAtom test, so that symbol yields the empty stream rather
            // than itself. Other symbols are returned unchanged, and anything else throws with
            // exp's text; a null exp fails both tests and throws with the fixed message.
            if (temp == KStream.theEmptyStream)
                if (exp == WellKnownSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());

            return result;
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element, because Compound.nil and lists of two
        /// or more give the empty stream. On success it returns a new frame with ExpressionSymbol
        /// bound to that element, so (foo) binds foo.
        /// </summary>
        public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates unchanged to EvaluateSingleOperandBody, which is the entry point apply uses
        /// for id 3.
        /// </summary>
        public Flowable EvaluateSingleOperand(Environment env, Globals globals)
        {
            return this.EvaluateSingleOperandBody(env, globals);
        }

        public Flowable EvaluateSingleOperandBody(Environment env, Globals globals)
        {
            // Retrieves the element bound by MatchSingleOperand, taking the head of the lookup
            // result as its value.
            Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable temp = null;
            Frame cframe = PairFrame.nil;
            // Second match: expr must pass the OldParamsSymbol functor check and carry exactly one
            // further element, which BindOperandFrame binds to PSymbol. For example, an expr of
            // that functor with the single argument q gives a frame where P is bound to q.
            if ((temp = this.MatchOperandSequence(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Extends env so the lookups below see PSymbol as well as ExpressionSymbol and the
                // builder symbols.
                env = env.adjoin((Frame)temp.getHead());
                // Chained cross calls with Compound.consFunc, each ending in Compound.nil, build a
                // five-element list for the NewDeclSymbol closure: Globals.FALSE, the
                // NewModifiersSymbol result over a PublicSymbol result, ComponentMovedName, the
                // NewParamsSymbol result over two VariableSymbol entries, and an IdSymbol result
                // over SystemVoidPascal. Each variable is a ByVal result, a VarSymbol name and an
                // IdSymbol type. The first is EventSenderName with SystemObjectType, and the
                // second takes its name from MUtils.theexecuting on a (NameSymbol) compound and
                // P's value, with EventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.ComponentMovedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable)null, globals);
            }
            else if ((temp = this.KeepFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // KeepFrame hands back the frame it was given, which is PairFrame.nil here. This
                // branch is therefore taken whenever that frame is not the empty-stream marker,
                // and the method then yields Compound.nil.
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }

            // Reached only if both the functor match and the KeepFrame result equal the
            // empty-stream marker.
            return Globals.FALSE;
        }

        /// <summary>
        /// Ignores expr, env and globals and returns cframe as it is, so it accepts any expression.
        /// </summary>
        public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp fails the OldParamsSymbol check.
        /// Otherwise the checked value is cast to Compound, and its elements after the first are
        /// passed on to be bound.
        /// </summary>
        public Flowable MatchOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol);
            if (exp != null)
                return this.BindOperandFrame(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same one-element rule as MatchSingleOperand but binds PSymbol into the caller's
        /// frame instead of ExpressionSymbol into a fresh one. For example, (q) binds P to q, while
        /// () or (q r) give the empty stream.
        /// </summary>
        public Flowable BindOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same single-element rule as MatchSingleOperand and is the first match apply
        /// runs for id 2.
        /// </summary>
        public Flowable MatchSingleTail(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates unchanged to EvaluateSingleTailBody.
        /// </summary>
        public Flowable EvaluateSingleTail(Environment env, Globals globals)
        {
            return this.EvaluateSingleTailBody(env, globals);
        }

        public Flowable EvaluateSingleTailBody(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable temp = null;
            Frame cframe = PairFrame.nil;
            // Runs the same second match as the id 3 path, through MatchTailSequence and
            // BindTailFrame, binding PSymbol on success.
            if ((temp = this.MatchTailSequence(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                // Builds the same declaration shape as the id 3 path. Only the name differs,
                // ComponentHiddenName, and the second parameter keeps EventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.ComponentHiddenName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable)null, globals);
            }
            else if ((temp = this.KeepTailFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback through KeepTailFrame, which returns its frame unchanged, so this
                // yields Compound.nil unless that frame is the empty-stream marker.
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe untouched, whatever expr holds.
        /// </summary>
        public Flowable KeepTailFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Null from the functor check means expr is not an OldParamsSymbol form, and the empty
        /// stream is returned.
        /// </summary>
        public Flowable MatchTailSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol);
            if (exp != null)
                return this.BindTailFrame(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds PSymbol only when exactly one element follows the functor.
        /// </summary>
        public Flowable BindTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same single-element rule and is the first match apply runs for id 1.
        /// </summary>
        public Flowable MatchSingleBody(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates unchanged to EvaluateSingleBodyInner.
        /// </summary>
        public Flowable EvaluateSingleBody(Environment env, Globals globals)
        {
            return this.EvaluateSingleBodyInner(env, globals);
        }

        public Flowable EvaluateSingleBodyInner(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable temp = null;
            Frame cframe = PairFrame.nil;
            // The second match goes through MatchBodySequence and BindBodyFrame, requiring an
            // OldParamsSymbol form with one argument.
            if ((temp = this.MatchBodySequence(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                // Differs from the other paths in two places: the name is
                // AdjustmentValueChangedName, and the second parameter's type is
                // ScrollEventArgsType instead of EventArgsType. The sender parameter and the void
                // return type stay the same.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.AdjustmentValueChangedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.ScrollEventArgsType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable)null, globals);
            }
            else if ((temp = this.KeepBodyFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback through KeepBodyFrame gives Compound.nil unless the frame it returns is
                // the empty-stream marker.
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe untouched, whatever expr holds.
        /// </summary>
        public Flowable KeepBodyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Null from the functor check gives the empty stream; otherwise the elements after the
        /// first are bound.
        /// </summary>
        public Flowable MatchBodySequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol);
            if (exp != null)
                return this.BindBodyFrame(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exactly one element follows the functor, binding it to PSymbol.
        /// </summary>
        public Flowable BindBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same single-element rule and is the first match apply runs for id 0.
        /// </summary>
        public Flowable MatchSingleSpread(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates unchanged to EvaluateSingleSpreadBody.
        /// </summary>
        public Flowable EvaluateSingleSpread(Environment env, Globals globals)
        {
            return this.EvaluateSingleSpreadBody(env, globals);
        }

        public Flowable EvaluateSingleSpreadBody(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable temp = null;
            Frame cframe = PairFrame.nil;
            // The second match goes through MatchSpreadSequence and BindSpreadFrame, binding
            // PSymbol on success.
            if ((temp = this.MatchSpreadSequence(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                // Builds the same declaration shape under the name ActionPerformedName, with
                // EventArgsType as the second parameter's type.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.ActionPerformedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable)null, globals);
            }
            else if ((temp = this.KeepSpreadFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback through KeepSpreadFrame gives Compound.nil unless its frame is the
                // empty-stream marker.
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe untouched, whatever expr holds.
        /// </summary>
        public Flowable KeepSpreadFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Null from the functor check gives the empty stream; otherwise the elements after the
        /// first are bound.
        /// </summary>
        public Flowable MatchSpreadSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol);
            if (exp != null)
                return this.BindSpreadFrame(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exactly one element follows the functor; the empty list and longer
        /// lists give the empty stream.
        /// </summary>
        public Flowable BindSpreadFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
