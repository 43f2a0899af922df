/*
 * Turns one-argument calls into event-handler declaration forms for four events, chosen by an
 * integer id: 3 is KeyPressed, 2 ItemStateChanged, 1 FocusLost and 0 FocusGained. apply binds the
 * single argument to ExpressionSymbol in a new frame and runs the matching *Body method in the
 * environment extended with that frame. The Evaluate* method then checks that the bound expression
 * is an OldParamsSymbol form with exactly one argument and binds that argument to PSymbol. On
 * success it builds a call to the NewDeclSymbol closure describing a public handler with a sender
 * parameter and an event-args parameter. When argument binding fails, apply falls back to
 * returning the empty stream, returning the symbol itself, or throwing.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures6
{
    
    
    /// <summary>
    /// A closure whose behaviour is fixed at construction by closureid; all four event paths share
    /// the same shape and differ only in the event name, the args type and the void spelling they
    /// emit.
    /// </summary>
    public class ClosureDispatch : ClosureAtom
    {
        
        /// <summary>
        /// Accepts only a list of exactly one element. For (x) the frame binds ExpressionSymbol to
        /// x; for nil or (x y) it returns the empty stream, which apply treats as a failed call.
        /// </summary>
        public Flowable BindKeyPressedArgs(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty frame, so the result holds only this one binding.
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, 
                            exp.car));
                return cframe;
            }
            // The empty stream is the failure signal checked by identity in apply.
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only forwards to EvaluateKeyPressed; env already holds the ExpressionSymbol binding made
        /// by BindKeyPressedArgs.
        /// </summary>
        public Flowable KeyPressedBody(Environment env, Globals globals)
        {
			return EvaluateKeyPressed(env, globals);
        }
        
        /// <summary>
        /// Tries the OldParamsSymbol pattern first and, if it fails, the catch-all matcher. The
        /// results are, in order: a NewDeclSymbol result, Compound.nil, or Globals.FALSE.
        /// </summary>
        public Flowable EvaluateKeyPressed(Environment env, Globals globals)
        {
            // Holds whichever matcher result is tested; both branches compare it by identity with
            // the empty stream.
            Flowable matched = null;
            Frame nframe = PairFrame.nil;
            // getHead takes the first value of whatever ExpressionSymbol resolves to, which is the
            // single argument bound in apply.
            if (((matched = MatchKeyPressedParams(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                        nframe, env, globals)) != KStream.theEmptyStream))
            {
                // The adjoined frame makes PSymbol visible to the lookup of PSymbol inside the
                // declaration built below.
                env = env.adjoin(((Frame)(matched.getHead())));
                // Builds the argument list (FALSE, modifiers, name, params, return type), joining
                // each element to the rest with Compound.consFunc and ending with Compound.nil.
                // Modifiers come from the PublicSymbol closure. The name is KeyPressedName. There
                // are two VariableSymbol parameters, each ByVal. The first is EventSenderName
                // typed SystemObjectType. The second is named by MUtils.theexecuting applied to a
                // NameSymbol list and the value of PSymbol, and is typed KeyEventArgsType. The
                // return type is SystemVoidLower. Every helper closure is looked up in env, so
                // they must be bound there.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)(Globals.FALSE)).cross(Compound.consFunc, 
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, 
                                null, globals).cross(Compound.consFunc, Compound.nil), 
                            null, globals).cross(Compound.consFunc, ((Sexp)(EventNameMappings.KeyPressedName)).cross(Compound.consFunc, 
                                env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                            null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)(EventNameMappings.EventSenderName)).cross(Compound.consFunc, 
                                                    Compound.nil), 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemObjectType)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, Compound.nil))), 
                                        null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, 
                                                            Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.KeyEventArgsType)).cross(Compound.consFunc, 
                                                            Compound.nil), 
                                                        null, globals).cross(Compound.consFunc, Compound.nil))), 
                                            null, globals).cross(Compound.consFunc, Compound.nil)), 
                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemVoidLower)).cross(Compound.consFunc, 
                                            Compound.nil), 
                                        null, globals).cross(Compound.consFunc, Compound.nil))))), 
                    null, globals);
            }
            else
            {
                // Reached only when the expression is not a one-argument OldParamsSymbol form;
                // MatchKeyPressedAny returns the frame it is given, here PairFrame.nil.
                if (((matched = MatchKeyPressedAny(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                            nframe, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(matched.getHead())));
                    // The catch-all match yields an empty list rather than a declaration.
                    return Compound.nil;
                }
            }
            // Reached only if the catch-all result is identical to the empty stream.
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Ignores the expression and returns cframe unchanged, so its result depends only on the
        /// frame passed in.
        /// </summary>
        public Flowable MatchKeyPressedAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			return cframe;
        }
        
        /// <summary>
        /// A null result from the functor check counts as no match; otherwise the checked
        /// expression is cast to Compound and its cdr is treated as the argument list.
        /// </summary>
        public Flowable MatchKeyPressedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Reassigning exp means the cast below works on the value returned by the check, not
            // on the original input.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                        WellKnownSymbols.OldParamsSymbol)) != null))
            {
                return BindKeyPressedParam((((Compound)(exp)).cdr), 
                    cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same single-element rule as BindKeyPressedArgs, but it adds PSymbol to the caller's
        /// frame. For (OldParams a) the cdr is (a), so PSymbol is bound to a; (OldParams a b) gives
        /// the empty stream.
        /// </summary>
        public Flowable BindKeyPressedParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, 
                            exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Identical to BindKeyPressedArgs; it binds ExpressionSymbol to the only argument or
        /// returns the empty stream.
        /// </summary>
        public Flowable BindItemStateChangedArgs(Compound exp, Environment env, Globals globals)
        {
            Frame nframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                nframe = nframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, 
                            exp.car));
                return nframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Forwards to EvaluateItemStateChanged in the environment built by apply.
        /// </summary>
        public Flowable ItemStateChangedBody(Environment env, Globals globals)
        {
			return EvaluateItemStateChanged(env, globals);
        }
        
        /// <summary>
        /// Same flow as EvaluateKeyPressed, with one difference in the declaration it emits.
        /// </summary>
        public Flowable EvaluateItemStateChanged(Environment env, Globals globals)
        {
            Flowable matched = null;
            Frame nframe = PairFrame.nil;
            // Looks up the single argument that apply bound to ExpressionSymbol and checks it
            // against the OldParamsSymbol form.
            if (((matched = MatchItemStateChangedParams(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                        nframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(matched.getHead())));
                // Same declaration layout as the KeyPressed case, but with ItemStateChangedName
                // and with EventArgsType as the second parameter's type; the return type is still
                // SystemVoidLower.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)(Globals.FALSE)).cross(Compound.consFunc, 
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, 
                                null, globals).cross(Compound.consFunc, Compound.nil), 
                            null, globals).cross(Compound.consFunc, ((Sexp)(EventNameMappings.ItemStateChangedName)).cross(Compound.consFunc, 
                                env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                            null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)(EventNameMappings.EventSenderName)).cross(Compound.consFunc, 
                                                    Compound.nil), 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemObjectType)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, Compound.nil))), 
                                        null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, 
                                                            Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.EventArgsType)).cross(Compound.consFunc, 
                                                            Compound.nil), 
                                                        null, globals).cross(Compound.consFunc, Compound.nil))), 
                                            null, globals).cross(Compound.consFunc, Compound.nil)), 
                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemVoidLower)).cross(Compound.consFunc, 
                                            Compound.nil), 
                                        null, globals).cross(Compound.consFunc, Compound.nil))))), 
                    null, globals);
            }
            else
            {
                // The fallback is reached when the parameter form does not match; it passes
                // PairFrame.nil to a matcher that returns it unchanged.
                if (((matched = MatchItemStateChangedAny(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                            nframe, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(matched.getHead())));
                    return Compound.nil;
                }
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns cframe as is, whatever the expression.
        /// </summary>
        public Flowable MatchItemStateChangedAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			return cframe;
        }
        
        /// <summary>
        /// Same check as MatchKeyPressedParams: the expression must pass the OldParamsSymbol
        /// functor check before its arguments are bound.
        /// </summary>
        public Flowable MatchItemStateChangedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                        WellKnownSymbols.OldParamsSymbol)) != null))
            {
                return BindItemStateChangedParam((((Compound)(exp)).cdr), 
                    cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds PSymbol to the only element of exp. A list that is empty or longer than one
        /// element gives the empty stream.
        /// </summary>
        public Flowable BindItemStateChangedParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, 
                            exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same single-argument binding of ExpressionSymbol as the other *Args methods.
        /// </summary>
        public Flowable BindFocusLostArgs(Compound exp, Environment env, Globals globals)
        {
            Frame nframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                nframe = nframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, 
                            exp.car));
                return nframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Forwards to EvaluateFocusLost.
        /// </summary>
        public Flowable FocusLostBody(Environment env, Globals globals)
        {
			return EvaluateFocusLost(env, globals);
        }
        
        /// <summary>
        /// Same flow as EvaluateItemStateChanged, except for the return type spelling.
        /// </summary>
        public Flowable EvaluateFocusLost(Environment env, Globals globals)
        {
            Flowable matched = null;
            Frame nframe = PairFrame.nil;
            if (((matched = MatchFocusLostParams(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                        nframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(matched.getHead())));
                // Emits FocusLostName with EventArgsType for the second parameter, and
                // SystemVoidPascal rather than SystemVoidLower as the return type.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)(Globals.FALSE)).cross(Compound.consFunc, 
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, 
                                null, globals).cross(Compound.consFunc, Compound.nil), 
                            null, globals).cross(Compound.consFunc, ((Sexp)(EventNameMappings.FocusLostName)).cross(Compound.consFunc, 
                                env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                            null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)(EventNameMappings.EventSenderName)).cross(Compound.consFunc, 
                                                    Compound.nil), 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemObjectType)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, Compound.nil))), 
                                        null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, 
                                                            Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.EventArgsType)).cross(Compound.consFunc, 
                                                            Compound.nil), 
                                                        null, globals).cross(Compound.consFunc, Compound.nil))), 
                                            null, globals).cross(Compound.consFunc, Compound.nil)), 
                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemVoidPascal)).cross(Compound.consFunc, 
                                            Compound.nil), 
                                        null, globals).cross(Compound.consFunc, Compound.nil))))), 
                    null, globals);
            }
            else
            {
                // Catch-all path; on a match it returns Compound.nil just as the other events do.
                if (((matched = MatchFocusLostAny(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                            nframe, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(matched.getHead())));
                    return Compound.nil;
                }
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns its frame argument unchanged.
        /// </summary>
        public Flowable MatchFocusLostAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			return cframe;
        }
        
        /// <summary>
        /// A null from the functor check means no match; otherwise the argument list in the cdr is
        /// bound.
        /// </summary>
        public Flowable MatchFocusLostParams(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                        WellKnownSymbols.OldParamsSymbol)) != null))
            {
                return BindFocusLostParam((((Compound)(exp)).cdr), 
                    cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For a one-element list, adds PSymbol bound to that element to cframe.
        /// </summary>
        public Flowable BindFocusLostParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, 
                            exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds ExpressionSymbol only when exactly one argument is passed.
        /// </summary>
        public Flowable BindFocusGainedArgs(Compound exp, Environment env, Globals globals)
        {
            Frame nframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                nframe = nframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, 
                            exp.car));
                return nframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Forwards to EvaluateFocusGained.
        /// </summary>
        public Flowable FocusGainedBody(Environment env, Globals globals)
        {
			return EvaluateFocusGained(env, globals);
        }
        
        /// <summary>
        /// Mirrors EvaluateFocusLost, with the FocusGained event name.
        /// </summary>
        public Flowable EvaluateFocusGained(Environment env, Globals globals)
        {
            Flowable matched = null;
            Frame nframe = PairFrame.nil;
            if (((matched = MatchFocusGainedParams(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                        nframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(matched.getHead())));
                // Same as the FocusLost declaration apart from FocusGainedName: EventArgsType for
                // the second parameter and SystemVoidPascal as the return type.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)(Globals.FALSE)).cross(Compound.consFunc, 
                        env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, 
                                null, globals).cross(Compound.consFunc, Compound.nil), 
                            null, globals).cross(Compound.consFunc, ((Sexp)(EventNameMappings.FocusGainedName)).cross(Compound.consFunc, 
                                env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                            null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)(EventNameMappings.EventSenderName)).cross(Compound.consFunc, 
                                                    Compound.nil), 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemObjectType)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, Compound.nil))), 
                                        null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, 
                                                null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, 
                                                            Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, 
                                                        Compound.nil), 
                                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.EventArgsType)).cross(Compound.consFunc, 
                                                            Compound.nil), 
                                                        null, globals).cross(Compound.consFunc, Compound.nil))), 
                                            null, globals).cross(Compound.consFunc, Compound.nil)), 
                                    null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)(EventNameMappings.SystemVoidPascal)).cross(Compound.consFunc, 
                                            Compound.nil), 
                                        null, globals).cross(Compound.consFunc, Compound.nil))))), 
                    null, globals);
            }
            else
            {
                // Falls back to the catch-all matcher, which returns the PairFrame.nil passed to
                // it.
                if (((matched = MatchFocusGainedAny(env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead(), 
                            nframe, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(matched.getHead())));
                    return Compound.nil;
                }
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns cframe without looking at expr.
        /// </summary>
        public Flowable MatchFocusGainedAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			return cframe;
        }
        
        /// <summary>
        /// Requires the OldParamsSymbol form; otherwise it returns the empty stream.
        /// </summary>
        public Flowable MatchFocusGainedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                        WellKnownSymbols.OldParamsSymbol)) != null))
            {
                return BindFocusGainedParam((((Compound)(exp)).cdr), 
                    cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds PSymbol to the single element of exp, or returns the empty stream.
        /// </summary>
        public Flowable BindFocusGainedParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, 
                            exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Selects the event branch in apply. Only 0 to 3 have cases.
        /// </summary>
        private int closureid=0;
        /// <summary>
        /// Only cid is kept here; env goes to the base class, which supplies the env used in apply.
        /// </summary>
        public ClosureDispatch(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
		/// <summary>
		/// The exp parameter is used only when argument binding fails. Successful calls return the
		/// body's result, which may be a declaration, Compound.nil or Globals.FALSE.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable nframe = null;
            // An id outside 0 to 3 matches no case. nframe then stays null, so the fallback below
            // is skipped, unless the empty stream is itself null, and result is returned as null.
            switch (this.closureid) {
                case 3:
                    // For args (e), the frame binds ExpressionSymbol to e, and the body runs in
                    // the inherited env extended with that frame.
                    nframe = BindKeyPressedArgs(args, env, globals);
                    if ((nframe != KStream.theEmptyStream))
                    {
                        result = KeyPressedBody(env.adjoin(((Frame)(nframe.getHead()))), 
                            globals);
                    }
                    break;
                case 2:
                    nframe = BindItemStateChangedArgs(args, env, globals);
                    if ((nframe != KStream.theEmptyStream))
                    {
                        result = ItemStateChangedBody(env.adjoin(((Frame)(nframe.getHead()))), 
                            globals);
                    }
                    break;
                case 1:
                    nframe = BindFocusLostArgs(args, env, globals);
                    if ((nframe != KStream.theEmptyStream))
                    {
                        result = FocusLostBody(env.adjoin(((Frame)(nframe.getHead()))), 
                            globals);
                    }
                    break;
                case 0:
                    nframe = BindFocusGainedArgs(args, env, globals);
                    if ((nframe != KStream.theEmptyStream))
                    {
                        result = FocusGainedBody(env.adjoin(((Frame)(nframe.getHead()))), 
                            globals);
                    }
                    break;
            }
            // Runs only when argument binding returned the empty stream, for example when args has
            // zero or two or more elements.
            if ((nframe == KStream.theEmptyStream))
            {
                // When exp is CallXOperatorSymbol, the failure is passed on as the empty stream.
                if ((exp == WellKnownSymbols.CallXOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is returned unchanged as the result.
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // Anything else throws, with "Out of the language" when exp is null and
                        // otherwise with exp's text.
                        throw new UnknownErrorException(((exp == null) ? 
                                                "Out of the language" : exp.ToString()));
                    }
                }
            }
            // Holds either the body's result or the fallback value set above.
            return result;
        }
    }
}
