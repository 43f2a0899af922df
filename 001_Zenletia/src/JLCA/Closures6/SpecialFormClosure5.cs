/*
 * Implements a closure with four variants, chosen by the id given at construction, and each
 * variant turns a single argument into a declaration term or falls back to a default result. apply
 * binds the one argument under ExpressionSymbol and evaluates a body in the environment extended
 * by that frame. The body checks the expression against OldParamsSymbol and binds its single
 * operand to PSymbol. It then calls the NewDeclSymbol closure with a fixed parameter template.
 * When the argument list does not hold exactly one item, apply returns an empty stream or the
 * symbol passed as exp, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures6
{
    /// <summary>
    /// The four variants share one shape and differ only in the name atom and in the type atom of
    /// the second parameter that they put into the declaration; closureid picks which variant apply
    /// runs.
    /// </summary>
    public class SpecialFormClosure5: ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list: (a) gives a fresh frame binding
        /// ExpressionSymbol to a, while () or (a b) give KStream.theEmptyStream, which apply treats
        /// as a failed match and routes to its fallback.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
        {
            // Starting from PairFrame.nil keeps the returned frame down to this one binding, so no
            // earlier bindings are carried into the body.
            Frame targetFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                targetFrame = targetFrame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return targetFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for variant 3, called by apply with the environment already extended by the
        /// frame from BindSingleArgument.
        /// </summary>
        public Flowable EvaluateSingleArgument(Environment env,Globals globals)
        {
            return EvaluateBindingBody(env, globals);
        }
        /// <summary>
        /// Reads the bound expression back from the environment and tries the OldParamsSymbol check
        /// first; only when that yields the empty stream does it try PassFrame, and Globals.FALSE
        /// is returned when both give the empty stream.
        /// </summary>
        public Flowable EvaluateBindingBody(Environment env,Globals globals)
        {
            Sexp rh1;
            Flowable exp1 = null;
            Frame frame = PairFrame.nil;
            // The ExpressionSymbol binding was made by BindSingleArgument, so this lookup depends
            // on apply having adjoined that frame; getHead takes the bound expression out of the
            // looked-up value.
            rh1 = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            // On success CheckFunctorBinding returns a frame in which PSymbol is bound to the
            // expression's single operand; the empty stream means the shape did not match.
            if ((exp1 = CheckFunctorBinding(rh1, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes the PSymbol binding visible to the lookup of PSymbol
                // inside the template built below.
                env = env.adjoin((Frame)exp1.getHead());
                // Calls the NewDeclSymbol closure with a list that starts with FALSE and holds, in
                // order, modifiers built from PublicSymbol, the WindowDeiconifiedName atom, a
                // parameter list and the return type from IdSymbol applied to SystemVoidLower. The
                // parameter list has two ByVal variables. The first has EventSenderName typed
                // SystemObjectType. The second takes its name from MUtils.theexecuting over
                // (NameSymbol) and the PSymbol value, and is typed EventArgsType. Each cross with
                // Compound.consFunc chains a value onto the list that follows it, ending in
                // Compound.nil.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowDeiconifiedName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((exp1 = PassFrame(rh1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached when the expression failed the OldParamsSymbol check; PassFrame is
                // handed PairFrame.nil and returns it, and on this path the result is
                // Compound.nil.
                env = env.adjoin((Frame)exp1.getHead());
                return Compound.nil;
            }
            // Reached only when both the functor check and PassFrame produced the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame it is given, ignoring expr and env, so whether the caller's second
        /// branch runs depends only on how that frame compares with KStream.theEmptyStream.
        /// </summary>
        public Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when the expression does not pass the
        /// OldParamsSymbol check. A non-null result is cast to Compound and its cdr drops the first
        /// element, so the remaining list must hold exactly one operand to be bound.
        /// </summary>
        public Flowable CheckFunctorBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
                return BindArgumentList(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds PSymbol to the sole element of exp on top of cframe; for a list of zero or of two
        /// or more items it returns the empty stream, which makes CheckFunctorBinding report no
        /// match.
        /// </summary>
        public Flowable BindArgumentList(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element rule as BindSingleArgument, used by variant 2.
        /// </summary>
        public Flowable BindSingleValue(Compound exp,Environment env,Globals globals)
        {
            Frame targetFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                targetFrame = targetFrame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return targetFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for variant 2.
        /// </summary>
        public Flowable EvaluateSingleValue(Environment env,Globals globals)
        {
            return EvaluateValueBody(env, globals);
        }
        /// <summary>
        /// Same flow as EvaluateBindingBody; the declaration it builds differs only in the name
        /// atom and in the type of the second parameter.
        /// </summary>
        public Flowable EvaluateValueBody(Environment env,Globals globals)
        {
            Sexp rh2;
            Flowable exp2 = null;
            Frame frame = PairFrame.nil;
            rh2 = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            if ((exp2 = CheckValueFunctor(rh2, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)exp2.getHead());
                // Builds the same declaration shape as the variant 3 body, but with
                // WindowClosingName as the name and CancelEventArgsType in place of EventArgsType
                // for the second parameter.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowClosingName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.CancelEventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((exp2 = PassValueFrame(rh2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback branch for variant 2, taken when CheckValueFunctor reports no match; on
                // this path the result is Compound.nil.
                env = env.adjoin((Frame)exp2.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Returns cframe unchanged, as PassFrame does for variant 3.
        /// </summary>
        public Flowable PassValueFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Same OldParamsSymbol check as CheckFunctorBinding, feeding BindValueArgument.
        /// </summary>
        public Flowable CheckValueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
                return BindValueArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds PSymbol only when exp holds exactly one element; otherwise it returns the empty
        /// stream.
        /// </summary>
        public Flowable BindValueArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element rule, used by variant 1.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp,Environment env,Globals globals)
        {
            Frame targetFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                targetFrame = targetFrame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return targetFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for variant 1.
        /// </summary>
        public Flowable EvaluateOperand(Environment env,Globals globals)
        {
            return EvaluateOperandBody(env, globals);
        }
        /// <summary>
        /// Same flow as EvaluateBindingBody, building a declaration named by WindowOpenedName.
        /// </summary>
        public Flowable EvaluateOperandBody(Environment env,Globals globals)
        {
            Sexp rh3;
            Flowable exp3 = null;
            Frame frame = PairFrame.nil;
            rh3 = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            if ((exp3 = CheckOperandFunctor(rh3, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)exp3.getHead());
                // Same template as the variant 3 body, with WindowOpenedName as the name and
                // EventArgsType for the second parameter.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowOpenedName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((exp3 = PassOperandFrame(rh3, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback branch for variant 1, taken when CheckOperandFunctor reports no match;
                // on this path the result is Compound.nil.
                env = env.adjoin((Frame)exp3.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Returns cframe unchanged.
        /// </summary>
        public Flowable PassOperandFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Same OldParamsSymbol check, feeding BindOperandArgument.
        /// </summary>
        public Flowable CheckOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
                return BindOperandArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds PSymbol only for a one-element list; any other length gives the empty stream.
        /// </summary>
        public Flowable BindOperandArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element rule, used by variant 0.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp,Environment env,Globals globals)
        {
            Frame targetFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                targetFrame = targetFrame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, exp.car));
                return targetFrame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for variant 0.
        /// </summary>
        public Flowable EvaluateTerm(Environment env,Globals globals)
        {
            return EvaluateTermBody(env, globals);
        }
        /// <summary>
        /// Same flow as EvaluateBindingBody, building a declaration named by WindowDeactivatedName.
        /// </summary>
        public Flowable EvaluateTermBody(Environment env,Globals globals)
        {
            Sexp rh4;
            Flowable exp4 = null;
            Frame frame = PairFrame.nil;
            rh4 = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            if ((exp4 = CheckTermFunctor(rh4, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)exp4.getHead());
                // Same template as the variant 3 body, with WindowDeactivatedName as the name and
                // EventArgsType for the second parameter.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowDeactivatedName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((exp4 = PassTermFrame(rh4, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback branch for variant 0, taken when CheckTermFunctor reports no match; on
                // this path the result is Compound.nil.
                env = env.adjoin((Frame)exp4.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Returns cframe unchanged.
        /// </summary>
        public Flowable PassTermFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Same OldParamsSymbol check, feeding BindTermArgument.
        /// </summary>
        public Flowable CheckTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
                return BindTermArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds PSymbol only for a one-element list; any other length gives the empty stream.
        /// </summary>
        public Flowable BindTermArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil )
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Selects the branch in apply: 3, 2, 1 and 0 map to the single-argument, single-value,
        /// operand and term variants.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// env goes to the base class and is later read as the inherited env field in apply, so
        /// every variant evaluates against the environment captured here.
        /// </summary>
        public SpecialFormClosure5(int cid,Environment env,Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid, binds the arguments and evaluates only when binding succeeded;
        /// exp is consulted only when the argument list did not have exactly one element.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            Flowable result = null;
            Flowable bound = null;
            switch (closureid)
            {
                // Example: args (x) gives a frame binding ExpressionSymbol to x, and the body then
                // runs in env extended by that frame.
                case 3:
                    bound = BindSingleArgument(args, env, globals);
                    if (bound != KStream.theEmptyStream)
                        result = EvaluateSingleArgument(env.adjoin((Frame)bound.getHead()), globals);
                    break;
                case 2:
                    bound = BindSingleValue(args, env, globals);
                    if (bound != KStream.theEmptyStream)
                        result = EvaluateSingleValue(env.adjoin((Frame)bound.getHead()), globals);
                    break;
                case 1:
                    bound = BindSingleOperand(args, env, globals);
                    if (bound != KStream.theEmptyStream)
                        result = EvaluateOperand(env.adjoin((Frame)bound.getHead()), globals);
                    break;
                case 0:
                    bound = BindSingleTerm(args, env, globals);
                    if (bound != KStream.theEmptyStream)
                        result = EvaluateTerm(env.adjoin((Frame)bound.getHead()), globals);
                    break;
            }
            // Runs only after a failed bind; for a closureid outside 0 to 3, bound stays null, so
            // this block is skipped.
            if (bound == KStream.theEmptyStream)
            {
                // CallXOperatorSymbol yields the empty stream and any other SymbolAtom is returned
                // as is; anything else, null included, raises UnknownErrorException, with "Out of
                // the language" as the message for null.
                if (exp == WellKnownSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            // Null when closureid is outside 0 to 3, since neither the switch nor the fallback
            // assigns result in that case.
            return result;
        }
    }
}
