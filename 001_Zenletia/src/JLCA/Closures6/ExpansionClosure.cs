/*
 * Expands a call with one argument into a method declaration, built by calling functions looked up
 * in the closure's captured environment. The id given to the constructor picks one of four
 * pipelines in apply. Each pipeline first binds the argument to ExpressionSymbol in a new frame
 * and adjoins that frame to the environment. It then checks whether the argument is an
 * OldParamsSymbol form with exactly one operand, and binds that operand to PSymbol. On a match,
 * the NewDeclSymbol function builds the declaration: a public handler taking a sender parameter
 * and a second, id-specific parameter, returning SystemVoidLower. If the argument list does not
 * hold exactly one element, apply decides from its exp argument instead.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
namespace Zenletia.JLCA.Closures6
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using System.Runtime.CompilerServices;

    /// <summary>
    /// The four pipelines differ only in the handler name and the type of the second parameter: id
    /// 3 uses MouseEnteredName with EventArgsType, 2 uses MouseClickedName with EventArgsType, 1
    /// uses KeyTypedName with KeyPressEventArgsType, and 0 uses KeyReleasedName with
    /// KeyEventArgsType. A change to the declaration layout has to be repeated in all four
    /// ExpandBody methods to keep them in step.
    /// </summary>
    public class ExpansionClosure : ClosureAtom
    {
        
        /// <summary>
        /// Accepts args only when it is a list of exactly one element. For (x) the result is a new
        /// frame binding ExpressionSymbol to x. For an empty list or (x y) it returns
        /// KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public Flowable ParseSingleBinding(Compound exp, Environment env, Globals globals)
        {
            // Starts from PairFrame.nil, so the returned frame carries only this binding and none
            // from env.
            Frame cframe = PairFrame.nil;
            // Both tests are needed: exp != nil rules out zero arguments, and cdr == nil rules out
            // two or more.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The frame returned by addBinding is what reaches the caller, so it must be
                // assigned back to cframe before returning.
                cframe = cframe.addBinding((Binding)new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return cframe;
            }
            // The shared empty-stream object is the failure signal, and callers compare against it
            // by reference.
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Receives an env that apply has already extended with the ParseSingleBinding frame, so
        /// ExpressionSymbol resolves inside ExpandBody.
        /// </summary>
        public Flowable ExpandSecondForm(Environment env, Globals globals)
        {
            return this.ExpandBody(env, globals);
        }
        
        /// <summary>
        /// Takes its input from env rather than from a parameter, so it relies on apply having
        /// adjoined the ParseSingleBinding frame first; an env without ExpressionSymbol breaks the
        /// first lookup.
        /// </summary>
        public Flowable ExpandBody(Environment env, Globals globals)
        {
            // getHead takes the first element of what lookupVariable returns for the bound
            // argument.
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            
            // const1 receives the match result; it is the empty stream when the form does not
            // match, and otherwise its head is a frame binding PSymbol.
            Flowable const1 = null;
            Frame cframe1 = PairFrame.nil;
            // The match succeeds only for an OldParamsSymbol form with one operand, for example
            // (OldParams a), which binds PSymbol to a.
            if ((const1 = this.MatchFunctorExpression(expression, cframe1, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match frame makes PSymbol resolvable for the theexecuting call
                // nested in the declaration below; without it that lookup has nothing to find.
                env = env.adjoin((Frame)const1.getHead());
                // The list handed to NewDeclSymbol holds, in order: Globals.FALSE, the modifiers
                // result for a list holding the PublicSymbol result, MouseEnteredName, the
                // NewParamsSymbol result over two variables, and the IdSymbol result for
                // SystemVoidLower. Each variable is built from a ByVal result, a VarSymbol name
                // and an IdSymbol type. The first is EventSenderName with SystemObjectType. The
                // second takes its name from theexecuting applied to (NameSymbol) and PSymbol's
                // binding, with EventArgsType. Every cross with consFunc joins a part ahead of the
                // list that follows, ending in Compound.nil.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(
                    ((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        ((Sexp)EventNameMappings.MouseEnteredName).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc,
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            else
            {
                // Second attempt, reached when the OldParamsSymbol match fails.
                Flowable const2 = null;
                Frame cframe2 = PairFrame.nil;
                // PassThroughFrameFirst returns the frame it is given, so this test compares
                // PairFrame.nil with KStream.theEmptyStream. Which branch runs depends on whether
                // those two objects are the same.
                if ((const2 = this.PassThroughFrameFirst(expression, cframe2, env, globals)) != KStream.
                        theEmptyStream)
                {
                    env = env.adjoin((Frame)const2.getHead());
                    // Compound.nil is the result for any bound expression that is not a
                    // one-operand OldParamsSymbol form, provided the pass-through test above
                    // succeeds.
                    return
                        Compound.nil
                    ;
                }
                else
                {
                    // Globals.FALSE is returned only when the pass-through frame is the
                    // empty-stream object itself.
                    return
                        Globals.
                                FALSE
                    ;
                }
            }
        }
        
        /// <summary>
        /// Returns cframe unchanged whatever expr, env and globals hold; the non-matching branch of
        /// ExpandBody depends on this.
        /// </summary>
        public Flowable PassThroughFrameFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // With PairFrame.nil as input, the output is PairFrame.nil.
            return cframe;
        }
        
        /// <summary>
        /// Yields a frame binding PSymbol when the functor check accepts exp and the part after its
        /// first element is a one-element list; otherwise it yields the empty stream. So (OldParams
        /// a) matches, while (OldParams) and (OldParams a b) do not.
        /// </summary>
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // exp is overwritten with the checker's result, so the Compound cast below applies to
            // what the checker returned, and a null return selects the empty stream.
            if ((exp =
                        WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))
                    != null)
            {
                // cdr drops the first element of the checked form and passes the remaining
                // operands on to be counted and bound.
                return this.BindSecondArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // The empty stream here sends ExpandBody to its pass-through branch.
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same one-element rule as ParseSingleBinding, but adds a PSymbol binding to
        /// the frame the caller passes in, which every caller here supplies as PairFrame.nil.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // exp != nil rejects an OldParamsSymbol form with no operands, and cdr == nil rejects
            // one with several.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // PSymbol is the name ExpandBody later looks up to feed theexecuting.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same one-element parse as ParseSingleBinding; only the closureid 2 case in apply calls
        /// it.
        /// </summary>
        public Flowable ParseSingleBindingVariantTwo(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding((Binding)new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry for closureid 2; env already holds the ExpressionSymbol binding added by apply.
        /// </summary>
        public Flowable ExpandSecondFormVariantTwo(Environment env, Globals globals)
        {
            return this.ExpandBodyVariantTwo(env, globals);
        }
        
        /// <summary>
        /// Same flow as ExpandBody, but the declared name is MouseClickedName.
        /// </summary>
        public Flowable ExpandBodyVariantTwo(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            
            Flowable const1 = null;
            Frame cframe1 = PairFrame.nil;
            // Uses the closureid 2 matcher, which applies the same OldParamsSymbol rule.
            if ((const1 = this.MatchFunctorExpressionVariantTwo(expression, cframe1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)const1.getHead());
                // Same declaration layout as in ExpandBody, differing only in MouseClickedName;
                // the second parameter's type is still EventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(
                    ((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        ((Sexp)EventNameMappings.MouseClickedName).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc,
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            else
            {
                Flowable const2 = null;
                Frame cframe2 = PairFrame.nil;
                if ((const2 = this.PassThroughFrameSecond(expression, cframe2, env, globals)) != KStream.
                        theEmptyStream)
                {
                    env = env.adjoin((Frame)const2.getHead());
                    return
                        Compound.nil
                    ;
                }
                else
                {
                    return
                        Globals.
                                FALSE
                    ;
                }
            }
        }
        
        /// <summary>
        /// Returns its frame unchanged, giving the same branch choice as PassThroughFrameFirst.
        /// </summary>
        public Flowable PassThroughFrameSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// OldParamsSymbol match for closureid 2; it accepts the same forms as
        /// MatchFunctorExpression.
        /// </summary>
        public Flowable MatchFunctorExpressionVariantTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                        WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))
                    != null)
            {
                return this.BindSecondArgumentVariantTwo(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds PSymbol to the single operand, or returns the empty stream for zero or several
        /// operands.
        /// </summary>
        public Flowable BindSecondArgumentVariantTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element parse, used by the closureid 1 case.
        /// </summary>
        public Flowable ParseSingleBindingVariantOne(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding((Binding)new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry for closureid 1, called after apply has adjoined the parse frame.
        /// </summary>
        public Flowable ExpandSecondFormVariantOne(Environment env, Globals globals)
        {
            return this.ExpandBodyVariantOne(env, globals);
        }

        /// <summary>
        /// Same flow as ExpandBody, producing a KeyTypedName declaration.
        /// </summary>
        public Flowable ExpandBodyVariantOne(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            
            Flowable const1 = null;
            Frame cframe1 = PairFrame.nil;
            // Same match rule; on success PSymbol becomes available for the name of the second
            // parameter.
            if ((const1 = this.MatchFunctorExpressionVariantOne(expression, cframe1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)const1.getHead());
                // Here the name is KeyTypedName and the second parameter's type is
                // KeyPressEventArgsType; the sender parameter and SystemVoidLower are unchanged.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(
                    ((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        ((Sexp)EventNameMappings.KeyTypedName).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc,
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.KeyPressEventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            else
            {
                Flowable const2 = null;
                Frame cframe2 = PairFrame.nil;
                // Pass-through check identical in effect to the other three variants.
                if ((const2 = this.PassThroughFrameThird(expression, cframe2, env, globals)) != KStream.
                        theEmptyStream)
                {
                    env = env.adjoin((Frame)const2.getHead());
                    return
                        Compound.nil
                    ;
                }
                else
                {
                    return
                        Globals.
                                FALSE
                    ;
                }
            }
        }
        
        /// <summary>
        /// Returns its frame unchanged, like the other pass-through methods.
        /// </summary>
        public Flowable PassThroughFrameThird(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// OldParamsSymbol match for closureid 1.
        /// </summary>
        public Flowable MatchFunctorExpressionVariantOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                        WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))
                    != null)
            {
                return this.BindSecondArgumentVariantOne(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// One-operand binding of PSymbol for closureid 1.
        /// </summary>
        public Flowable BindSecondArgumentVariantOne(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element parse, used by the closureid 0 case.
        /// </summary>
        public Flowable ParseSingleBindingVariantZero(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding((Binding)new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry for closureid 0.
        /// </summary>
        public Flowable ExpandSecondFormVariantZero(Environment env, Globals globals)
        {
            return this.ExpandBodyVariantZero(env, globals);
        }

        /// <summary>
        /// Same flow as ExpandBody, producing a KeyReleasedName declaration.
        /// </summary>
        public Flowable ExpandBodyVariantZero(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            
            Flowable const1 = null;
            Frame cframe1 = PairFrame.nil;
            if ((const1 = this.MatchFunctorExpressionVariantZero(expression, cframe1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)const1.getHead());
                // Here the name is KeyReleasedName and the second parameter's type is
                // KeyEventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(
                    ((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        ((Sexp)EventNameMappings.KeyReleasedName).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc,
                            env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(
                                env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
                                env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.KeyEventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))),
                                null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),
                            null, globals).cross((InternalFunction)Compound.consFunc,
                        env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            else
            {
                Flowable const2 = null;
                Frame cframe2 = PairFrame.nil;
                // Pass-through check for closureid 0, with the same outcome as in the other
                // variants.
                if ((const2 = this.PassThroughFrameFourth(expression, cframe2, env, globals)) != KStream.
                        theEmptyStream)
                {
                    env = env.adjoin((Frame)const2.getHead());
                    return
                        Compound.nil
                    ;
                }
                else
                {
                    return
                        Globals.
                                FALSE
                    ;
                }
            }
        }
        
        /// <summary>
        /// Returns its frame unchanged.
        /// </summary>
        public Flowable PassThroughFrameFourth(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// OldParamsSymbol match for closureid 0.
        /// </summary>
        public Flowable MatchFunctorExpressionVariantZero(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                        WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))
                    != null)
            {
                return this.BindSecondArgumentVariantZero(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-operand binding of PSymbol for closureid 0.
        /// </summary>
        public Flowable BindSecondArgumentVariantZero(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Set once by the constructor and read only by the switch in apply, where 0 through 3 each
        /// select a variant.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// env is handed to the ClosureAtom base, and apply reads it back as env, the starting
        /// point for each adjoin.
        /// </summary>
        public ExpansionClosure(int cid, Environment env, Globals globals): base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// args is the call's argument list; exp is consulted only when args is not a one-element
        /// list.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // Stays null when closureid is outside 0 to 3. The fallback below then does not run,
            // and apply returns null.
            Flowable evaluationResult = null;
            switch (closureid)
            {
                // Each case parses args, and only on success runs the matching expansion on env
                // extended with the parse frame.
                case 3:
                    evaluationResult = ParseSingleBinding(args, env, globals);
                    if (evaluationResult != KStream.theEmptyStream)
                        result = ExpandSecondForm(env.adjoin((Frame)evaluationResult.getHead()), globals);
                    break;
                case 2:
                    evaluationResult = ParseSingleBindingVariantTwo(args, env, globals);
                    if (evaluationResult != KStream.theEmptyStream)
                        result = ExpandSecondFormVariantTwo(env.adjoin((Frame)evaluationResult.getHead()), globals);
                    break;
                case 1:
                    evaluationResult = ParseSingleBindingVariantOne(args, env, globals);
                    if (evaluationResult != KStream.theEmptyStream)
                        result = ExpandSecondFormVariantOne(env.adjoin((Frame)evaluationResult.getHead()), globals);
                    break;
                case 0:
                    evaluationResult = ParseSingleBindingVariantZero(args, env, globals);
                    if (evaluationResult != KStream.theEmptyStream)
                        result = ExpandSecondFormVariantZero(env.adjoin((Frame)evaluationResult.getHead()), globals);
                    break;
            }
            // Fallback for zero or several arguments. CallXOperatorSymbol is tested first and
            // yields the empty stream; any other SymbolAtom is returned unchanged. Anything else
            // throws UnknownErrorException carrying exp's text, or "Out of the language" when exp
            // is null.
            if (evaluationResult == KStream.theEmptyStream)
                if (exp == WellKnownSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;

                else throw new Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
            // After a successful parse, this is the value produced by the selected
            // ExpandSecondForm method.
            return result;
        }
    }
}
