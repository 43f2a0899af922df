/*
 * Builds a declaration term from a call with exactly one argument, using constructor closures
 * looked up in the environment. Each instance runs one of four variants, chosen by the closureid
 * given to its constructor. The variants differ only in the name constant and the second
 * parameter's type. apply binds the lone argument to ExpressionSymbol in a fresh frame and
 * evaluates the matching body in the environment extended by that frame. The body matches the
 * expression against the OldParamsSymbol functor with one argument, binds that argument to
 * PSymbol, and then assembles the declaration. When the argument count is wrong, apply returns the
 * empty stream for CallXOperatorSymbol, returns any other symbol atom unchanged, and throws for
 * anything else.
 */
#pragma warning disable
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Closures6
{
    /// <summary>
    /// One closure type serves four variants: the closureid field picks the Bind/Evaluate pair that
    /// apply runs, so the bind helper and body for each variant must stay in step.
    /// </summary>
    public class SpecialFormClosure4 : ClosureAtom
    {
        /// <summary>
        /// Variant 3 binder: accepts only a one-element argument list. For args (X), exp is not nil
        /// and exp.cdr is nil, so the result is a frame binding ExpressionSymbol to X. For nil, or
        /// for (X Y) whose cdr is not nil, it returns KStream.theEmptyStream, which apply reads as
        /// "no match".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame so the frame holds only this call's binding and
            // nothing left over from other calls.
            Frame f = PairFrame.nil;
            // Reference comparisons against the shared Compound.nil sentinel are what detect the
            // empty list and the end of the list.
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                // The frame is returned directly as the Flowable; apply later calls getHead on it
                // and casts the result to Frame before adjoining it.
                f = f.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return f;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Entry for variant 3. The env it receives must already contain the ExpressionSymbol
        /// binding made by BindSingleArgument, because the body reads it back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateBody(env, globals);
        }


        /// <summary>
        /// Produces the declaration for the WindowActivatedName constant whose second parameter is
        /// typed EventArgsType. If the expression does not match, it tries the pass-through frame
        /// and returns Compound.nil when that frame is not the empty stream, or Globals.FALSE
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // lookupVariable yields a stream; getHead takes its first value, which is the single
            // argument bound by the binder.
            Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable res = null;
            // The match starts from an empty frame, so after a success the only binding it holds
            // is PSymbol.
            Frame cframe = PairFrame.nil;
            // Assigning inside the condition keeps the matcher's result in res, so the success
            // branch can adjoin that same frame without matching again.
            if ((Object)((res = this.MatchFunctor(exp, cframe, env, globals))) != (Object)KStream.theEmptyStream)
            {
                // Adjoining the match frame is what makes PSymbol visible to the lookup inside the
                // construction below; without it the lookup of PSymbol would not see this match.
                env = env.adjoin((Frame)(res).getHead());
                // Each chain of cross with Compound.consFunc that ends in Compound.nil forms the
                // argument list for the apply it feeds. The outer list passed to NewDeclSymbol
                // holds Globals.FALSE, a NewModifiersSymbol result built from PublicSymbol, the
                // name constant, a NewParamsSymbol list of two by-value VariableSymbol entries,
                // and an IdSymbol result for SystemVoidLower. The first entry is named by
                // EventSenderName and typed SystemObjectType. The second entry's name comes from
                // MUtils.theexecuting applied to a NameSymbol compound and the PSymbol value.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.WindowActivatedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((Object)(res = this.PassFrame(exp, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream)
            {
                // This branch is taken when PassFrame's result is not the empty stream. PassFrame
                // returns the frame it was given, which is PairFrame.nil at this call.
                env = env.adjoin((Frame)(res).getHead());
                // On this path the result is Compound.nil and no declaration is built.
                return Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }




        /// <summary>
        /// Returns the frame it receives, unchanged; the expression, environment and globals are
        /// not consulted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Succeeds only when WfeHelper.wfeFunctorCheckExpression returns a non-null result for the
        /// OldParamsSymbol functor. That result is cast to Compound, and its cdr, the argument
        /// list, is handed to BindArgument. A null result gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the checker's result, so the cast on the next line works on
            // what the checker returned, not on the original input.
            if ((Object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol))) != (Object)null)
                return BindArgument(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream
;
        }


        /// <summary>
        /// Same one-element rule as the binders, but it extends the caller's cframe and binds
        /// PSymbol instead of ExpressionSymbol. For (A) the result is cframe plus the binding
        /// PSymbol to A. Zero arguments, or two or more, give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                // PSymbol is the name that the declaration construction later looks up to derive
                // the second parameter's name.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Variant 2 binder. It uses the same rule as BindSingleArgument: a one-element list binds
        /// ExpressionSymbol to its element in a fresh frame, and any other length gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                f = f.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return f;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Entry for variant 2. It expects ExpressionSymbol to be bound by BindOperand in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateOperandBody(env, globals);
        }


        /// <summary>
        /// Builds the same declaration shape as EvaluateBody, but with TextValueChangedName as the
        /// name and EventArgsType for the second parameter. It uses the same fallbacks:
        /// Compound.nil from the pass-through path, or Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // This succeeds only for an OldParamsSymbol form with exactly one argument, which
            // becomes the PSymbol binding.
            if ((Object)((res = this.MatchOperandFunctor(exp, cframe, env, globals))) != (Object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res).getHead());
                // Only the name constant differs from the variant 3 construction. The PSymbol
                // lookup depends on the frame adjoined just above.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.TextValueChangedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((Object)(res = this.PassOperandFrame(exp, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream)
            {
                // Reached when the pass-through frame, PairFrame.nil at this call, is not the
                // empty stream. It returns Compound.nil.
                env = env.adjoin((Frame)(res).getHead());
                return Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }




        /// <summary>
        /// Returns the given frame as it is, just like PassFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Checks for the OldParamsSymbol functor and passes the matched term's argument list to
        /// BindOperandArgument. A null check result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol))) != (Object)null)
                return BindOperandArgument(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream
;
        }


        /// <summary>
        /// Binds PSymbol to the single argument on top of cframe. If the list is empty or has more
        /// than one element, it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Variant 1 binder. A one-element list yields a fresh frame with ExpressionSymbol bound to
        /// its element; otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                f = f.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return f;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Entry for variant 1. It expects ExpressionSymbol to be bound by BindTail in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateTailBody(env, globals);
        }


        /// <summary>
        /// Builds the declaration with MouseDraggedName as the name. Its second parameter is typed
        /// MouseEventArgsType rather than EventArgsType. The fallbacks match the other bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ((Object)((res = this.MatchTailFunctor(exp, cframe, env, globals))) != (Object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res).getHead());
                // Apart from the name constant and the MouseEventArgsType lookup, the argument
                // structure matches the other three constructions. A change to one shape probably
                // needs the same change in all four.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.MouseDraggedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.MouseEventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((Object)(res = this.PassTailFrame(exp, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res).getHead());
                return Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }




        /// <summary>
        /// Returns the given frame unchanged, serving as the pass-through used by EvaluateTailBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Accepts only an OldParamsSymbol form, as the other matchers do, and passes its argument
        /// list to BindTailArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol))) != (Object)null)
                return BindTailArgument(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream
;
        }


        /// <summary>
        /// Binds PSymbol to the lone argument on top of cframe. Any other argument count gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Variant 0 binder. It uses the same one-element check and ExpressionSymbol binding as the
        /// other three binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                f = f.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return f;
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// Entry for variant 0. It expects ExpressionSymbol to be bound by BindHead in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateHeadBody(env, globals);
        }


        /// <summary>
        /// Builds the declaration with MouseMovedName as the name and MouseEventArgsType for the
        /// second parameter. It shares the fallbacks of the other bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ((Object)((res = this.MatchHeadFunctor(exp, cframe, env, globals))) != (Object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res).getHead());
                // The same layout as the variant 1 construction, with MouseMovedName in place of
                // MouseDraggedName.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)EventNameMappings.MouseMovedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.MouseEventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((Object)(res = this.PassHeadFrame(exp, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res).getHead());
                return Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }




        /// <summary>
        /// Returns the given frame unchanged, serving as the pass-through used by EvaluateHeadBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Matches the OldParamsSymbol functor and passes the argument list to BindHeadArgument, or
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol))) != (Object)null)
                return BindHeadArgument(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream
;
        }


        /// <summary>
        /// Binds PSymbol to the single argument on top of cframe. Lists with any other length give
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
/// <summary>
/// Selects the variant in apply. Values 0 to 3 map to the Head, Tail, Operand and single-argument
/// pairs in that order.
/// </summary>
private int closureid = 0;
      /// <summary>
      /// The env argument goes to the ClosureAtom base, and apply extends the inherited env with
      /// each call's frame. The globals argument is not stored.
      /// </summary>
      public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
      {
         this.closureid = cid;
      }
      /// <summary>
      /// Dispatches on closureid to one binder and its evaluator. The evaluator runs in env
      /// adjoined with the binder's frame, so ExpressionSymbol holds the call's single argument.
      /// The args parameter is the call's argument list; the exp parameter is consulted only when
      /// binding fails.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // nexpr stays null unless a binder succeeds and its evaluator runs.
         Flowable nexpr = null;
         Flowable head = null;
         // If closureid is outside 0 to 3, no case runs and head stays null. That null is not the
         // empty stream, so the failure handling below is skipped and apply returns null.
         switch (closureid) {
         // Variant 3: for args (X), BindSingleArgument yields a frame with ExpressionSymbol bound
         // to X, and Evaluate builds the WindowActivatedName declaration.
         case 3:
            head = BindSingleArgument(args, env, globals);
            // The frame is adjoined to a new environment for this call only, so the inherited env
            // is not modified between calls.
            if (head != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) nexpr = Evaluate(env.adjoin((Frame)head.getHead()), globals);
            break;
         // Variant 2 pairs BindOperand with EvaluateOperand, which builds the TextValueChangedName
         // form.
         case 2:
            head = BindOperand(args, env, globals);
            if (head != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) nexpr = EvaluateOperand(env.adjoin((Frame)head.getHead()), globals);
            break;
         // Variant 1 pairs BindTail with EvaluateTail, which builds the MouseDraggedName form.
         case 1:
            head = BindTail(args, env, globals);
            if (head != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) nexpr = EvaluateTail(env.adjoin((Frame)head.getHead()), globals);
            break;
         // Variant 0 pairs BindHead with EvaluateHead, which builds the MouseMovedName form.
         case 0:
            head = BindHead(args, env, globals);
            if (head != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) nexpr = EvaluateHead(env.adjoin((Frame)head.getHead()), globals);
            break;
         }
         // The empty stream here means the argument list did not have exactly one element.
         // CallXOperatorSymbol yields the empty stream, any other SymbolAtom is returned
         // unchanged, and anything else raises UnknownErrorException. Its message is exp's text,
         // or "Out of the language" when exp is null.
         if (head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            if (exp == WellKnownSymbols.CallXOperatorSymbol)
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
               return exp;
            else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
         // This holds the evaluator's result: a declaration, Compound.nil, or Globals.FALSE. It is
         // null only when closureid matched no case.
         return nexpr;
      }

    }
}
