/*
 * Implements translation rules as a closure whose constructor-chosen id selects one of four
 * pattern-directed rewrites over s-expression argument lists. Each rule matches its arguments
 * against a functor shape and collects variable bindings in a frame. It then adjoins that frame to
 * the closure's environment and builds its result by looking up translator symbols and applying
 * them to consed argument lists. Multi-step matches and reductions continue through flatmap with
 * GenericInternalFunction objects, whose numeric labels and state arrays line up with the cases in
 * call; one rule's conditional returns through ifmethod. A failed match yields
 * KStream.theEmptyStream, and apply's exp argument decides whether that becomes an empty stream,
 * the symbol itself or an error.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    /// <summary>
    /// Which rule an instance runs is fixed by closureid; the match helpers return either the
    /// extended frame or KStream.theEmptyStream, and callers test for failure by comparing against
    /// that shared instance.
    /// </summary>
    public class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Branch bodies for the conditional built in ConditionalDispatch, which passes labels 3584
        /// and 3583 to ifinternalfunction; any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable rev = null;
            switch (label)
            {
                // Applies IdToken to the one-element list (NewName).
                case 3583: rev = env.lookupVariable(TranslatorSymbols.IdToken).apply(env.lookupVariable(TranslatorSymbols.NewName).cross(Compound.consFunc, Compound.nil), null, globals); break;
                // Applies Dot to the two-element list (This(), NewName), where This is itself
                // applied to an empty argument list first.
                case 3584: rev = env.lookupVariable(TranslatorSymbols.Dot).apply(env.lookupVariable(TranslatorSymbols.This).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.NewName).cross(Compound.consFunc, Compound.nil)), null, globals); break;
            }
            return rev;
        }

        /// <summary>
        /// Rule 3 matcher: expects args shaped ((Dot e o) n), e.g. Exp=e, OldName=o from the head,
        /// then NewName=n from the tail via label 7.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // An empty argument list cannot match, so it fails at once without starting the
            // flatmap chain.
            if (exp != Compound.nil)
            {
                Flowable bodycores = MatchTwoArgumentForm(exp.car, cframe, env, globals);
                RuleClosure3 closurevariable = this;
                // State layout [rest of args, env, globals] is what case 7 in call unpacks; the
                // frame produced by the head match arrives there as arg.
                int cid = 7; object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return bodycores.flatmap(new GenericInternalFunction(closurevariable, cid, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exactly one element remains after the head, binding it to NewName;
        /// zero or two or more remaining elements fail.
        /// </summary>
        public Flowable BindSoleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.NewName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr
        /// holds the functor's arguments.
        /// </summary>
        public Flowable MatchTwoArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.Dot)) != null)
            {
                return BindTwoArguments(((Compound)matched).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments to Dot: the first becomes Exp and the second OldName.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.Exp, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.OldName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Result of rule 3: applies the Dot value to the list (Exp, NewName), so for ((Dot e o) n)
        /// it yields Dot applied to (e n); OldName is matched but not used here.
        /// </summary>
        public Flowable ApplyStoredCall(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.Dot).
                apply(env.lookupVariable(TranslatorSymbols.Exp). // first argument
                      cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.NewName).
                          cross(Compound.consFunc, Compound.nil)), null, globals); // create the list
        }

        /// <summary>
        /// Rule 2 matcher: expects args shaped ((IdToken o) n), binding OldName=o from the head
        /// and, through label 5, NewName=n from the one remaining element.
        /// </summary>
        public Flowable EvaluateOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable bodycores = MatchOperandForm(exp.car, cframe, env, globals);
                RuleClosure3 closurevariable = this;
                int cid = 5; object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return bodycores.flatmap(new GenericInternalFunction(closurevariable, cid, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element tail check as BindSoleValue, used by rule 2's continuation.
        /// </summary>
        public Flowable BindSoleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.NewName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches an IdToken form and passes its argument list on to BindSoleResult.
        /// </summary>
        public Flowable MatchOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.IdToken)) != null)
            {
                return BindSoleResult(((Compound)matched).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The IdToken form must carry exactly one argument, which becomes OldName.
        /// </summary>
        public Flowable BindSoleResult(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.OldName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Result of rule 2: compares StGetCompleteName(GetVarHandle(NewName)) with NewName through
        /// IsEqual, then ifinternalfunction routes the comparison result to ifmethod label 3584 or
        /// 3583.
        /// </summary>
        public Flowable ConditionalDispatch(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.IsEqual).
                apply(env.lookupVariable(TranslatorSymbols.StGetCompleteName).
                          apply(env.lookupVariable(TranslatorSymbols.GetVarHandle).
                                    apply(env.lookupVariable(TranslatorSymbols.NewName).cross(Compound.consFunc, Compound.nil), null, globals).
                                cross(Compound.consFunc, Compound.nil), null, globals).
                      cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.NewName).
                          cross(Compound.consFunc, Compound.nil)), null, globals).
                flatmap(new ifinternalfunction(3584, 3583, this, env, globals));
        }

        /// <summary>
        /// Rule 1: accepts exactly two arguments and binds only the first to SymbolX; the second is
        /// required by the length check but not bound.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.SymbolX, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Result of rule 1: the value bound by BindSingleVariable, so args (x y) give x.
        /// </summary>
        public Flowable LookupBoundVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.SymbolX);
        }

        /// <summary>
        /// Rule 0 matcher: args must be a single element, which must be a CallDecl form.
        /// </summary>
        public Flowable BindSingleForm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFormPrefix(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The CallDecl's arguments go to EvaluateFormOperands, whose first element must be a
        /// DotDecl form.
        /// </summary>
        public Flowable MatchFormPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.CallDecl)) != null)
            {
                return EvaluateFormOperands(((Compound)matched).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For (CallDecl (DotDecl a b) p1 p2), the head binds SymbolA=a and SymbolB=b, and label 3
        /// binds the remaining (p1 p2) as Params.
        /// </summary>
        public Flowable EvaluateFormOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable bodycores = MatchSegmentForm(exp.car, cframe, env, globals);
                RuleClosure3 closurevariable = this;
                int cid = 3; object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return bodycores.flatmap(new GenericInternalFunction(closurevariable, cid, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The whole remaining operand list is bound, so an empty tail gives an empty segment
        /// rather than a failure.
        /// </summary>
        public Flowable BindSegmentOfForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Params holds a SegmentAtom over the list instead of a single value; the iseg
            // argument is not used.
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Only a DotDecl form passes; anything else fails the whole rule 0 match.
        /// </summary>
        public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.DotDecl)) != null)
            {
                return BindSegmentPair(((Compound)matched).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The DotDecl form must have exactly two arguments: the first becomes SymbolA, the second
        /// SymbolB.
        /// </summary>
        public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.SymbolA, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.SymbolB, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Result of rule 0, first test: IsEqual compares CurrentStatement with CallDecl applied to
        /// DotDecl(SymbolA, SymbolB) followed by Params, joined with appendFunc rather than
        /// consFunc. Label 2 then sends the outcome to ReduceWhenFalse, so a FALSE result falls
        /// through to the next alternative.
        /// </summary>
        public Flowable BuildSegmentExpansion(Environment env, Globals globals)
        {
            Flowable expansion = env.lookupVariable(TranslatorSymbols.IsEqual).
                apply(env.lookupVariable(TranslatorSymbols.CurrentStatement).
                          cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.CallDecl).
                              apply(env.lookupVariable(TranslatorSymbols.DotDecl).
                                        apply(env.lookupVariable(TranslatorSymbols.SymbolA).
                                                  cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.SymbolB).
                                                      cross(Compound.consFunc, Compound.nil)), null, globals).
                                    cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Params).
                                        cross(Compound.appendFunc, Compound.nil)), null, globals).
                              cross(Compound.consFunc, Compound.nil)), null, globals);
            RuleClosure3 closurevariable = this;
            int cid = 2; object[] state = new object[2];
            state[0] = env; state[1] = globals;
            return expansion.flatmap(new GenericInternalFunction(closurevariable, cid, state));
        }

        /// <summary>
        /// Second alternative of rule 0. A non-FALSE result of the first test is returned
        /// unchanged, while FALSE triggers a retry that compares CurrentStatement with
        /// CallDecl(Id(SymbolB), Params...), dropping SymbolA.
        /// </summary>
        public Flowable ReduceWhenFalse(Sexp arg, Environment env, Globals globals)
        {
            // The comparison must have reduced to a constant; a symbolic outcome cannot choose
            // between alternatives, so it is rejected with an exception.
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                Flowable expansion = env.lookupVariable(TranslatorSymbols.IsEqual).
                    apply(env.lookupVariable(TranslatorSymbols.CurrentStatement).
                              cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.CallDecl).
                                  apply(env.lookupVariable(TranslatorSymbols.Id).
                                            apply(env.lookupVariable(TranslatorSymbols.SymbolB).cross(Compound.consFunc, Compound.nil), null, globals).
                                        cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Params).
                                            cross(Compound.appendFunc, Compound.nil)), null, globals).
                                  cross(Compound.consFunc, Compound.nil)), null, globals);
                RuleClosure3 closurevariable = this;
                int cid = 1; object[] state = new object[2];
                state[0] = env; state[1] = globals;
                return expansion.flatmap(new GenericInternalFunction(closurevariable, cid, state));
            }
            return arg;
        }

        /// <summary>
        /// Third alternative: after a FALSE second test, compares CurrentStatement with the same
        /// CallDecl(Id(SymbolB), Params...) wrapped in NewDecl, and hands the outcome to
        /// ReduceToBoolean via label 0.
        /// </summary>
        public Flowable ReduceWhenFalseNested(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                Flowable expansion = env.lookupVariable(TranslatorSymbols.IsEqual).
                    apply(env.lookupVariable(TranslatorSymbols.CurrentStatement).
                              cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.NewDecl).
                                  apply(env.lookupVariable(TranslatorSymbols.CallDecl).
                                            apply(env.lookupVariable(TranslatorSymbols.Id).
                                                      apply(env.lookupVariable(TranslatorSymbols.SymbolB).cross(Compound.consFunc, Compound.nil), null, globals).
                                                  cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Params).
                                                      cross(Compound.appendFunc, Compound.nil)), null, globals).
                                        cross(Compound.consFunc, Compound.nil), null, globals).
                                  cross(Compound.consFunc, Compound.nil)), null, globals);
                RuleClosure3 closurevariable = this;
                int cid = 0; object[] state = new object[2];
                state[0] = env; state[1] = globals;
                return expansion.flatmap(new GenericInternalFunction(closurevariable, cid, state));
            }
            return arg;
        }

        /// <summary>
        /// Last step of the chain. It rejects symbolic outcomes and otherwise returns the value
        /// unchanged, so rule 0 yields FALSE only when all three comparisons gave FALSE.
        /// </summary>
        public Flowable ReduceToBoolean(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction; each label's state indices must
        /// match the array built where that label is created, e.g. label 7 expects [args tail, env,
        /// globals].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable rev = null;
            switch (label)
            {
                case 0: rev = ReduceToBoolean(arg, (Environment)state[0], (Globals)state[1]); break;
                case 1: rev = ReduceWhenFalseNested(arg, (Environment)state[0], (Globals)state[1]); break;
                case 2: rev = ReduceWhenFalse(arg, (Environment)state[0], (Globals)state[1]); break;
                case 3: rev = BindSegmentOfForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                // Labels 4, 6 and 8 handle one matched frame each: they adjoin it to the closure's
                // environment, store the result in InternalFunction.addjoinresult, and build the
                // rule's result from it.
                case 4: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); rev = BuildSegmentExpansion(InternalFunction.addjoinresult, (Globals)state[0]); break;
                case 5: rev = BindSoleOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 6: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); rev = ConditionalDispatch(InternalFunction.addjoinresult, (Globals)state[0]); break;
                case 7: rev = BindSoleValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 8: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); rev = ApplyStoredCall(InternalFunction.addjoinresult, (Globals)state[0]); break;
            }
            return rev;
        }

        /// <summary>
        /// Selects the rule run by apply: 0 through 3.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; apply and the helpers receive it again on every
        /// call.
        /// </summary>
        public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. Without CallXOperator, only the first
        /// matching frame is used; with CallXOperator, every frame in the match stream is mapped
        /// through a labelled continuation.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable rev = null;
            Flowable vmatch = null;
            object[] state;

            switch (closureid)
            {
                // Rule 3 (Dot rename): continuation label 8 rebuilds ApplyStoredCall per frame.
                case 3:
                    vmatch = EvaluateSequence(args, env, globals);
                    if (vmatch != KStream.theEmptyStream)
                    {
                        // Any exp other than CallXOperator takes the first match only, via
                        // getHead.
                        if (exp != TranslatorSymbols.CallXOperator)
                            rev = ApplyStoredCall(env.adjoin((Frame)vmatch.getHead()), globals);
                        else
                        {
                            RuleClosure3 closurevariable = this;
                            state = new object[1];
                            state[0] = globals;
                            rev = vmatch.flatmap(new GenericInternalFunction(closurevariable, 8, state));
                        }
                    }
                    break;
                // Rule 2 (IdToken rename): continuation label 6 runs ConditionalDispatch per
                // frame.
                case 2:
                    vmatch = EvaluateOperands(args, env, globals);
                    if (vmatch != KStream.theEmptyStream)
                    {
                        if (exp != TranslatorSymbols.CallXOperator)
                            rev = ConditionalDispatch(env.adjoin((Frame)vmatch.getHead()), globals);
                        else
                        {
                            RuleClosure3 closurevariable = this;
                            state = new object[1];
                            state[0] = globals;
                            rev = vmatch.flatmap(new GenericInternalFunction(closurevariable, 6, state));
                        }
                    }
                    break;
                // Rule 1 has no CallXOperator branch and always uses the head frame only.
                case 1:
                    vmatch = BindSingleVariable(args, env, globals);
                    if (vmatch != KStream.theEmptyStream)
                        rev = LookupBoundVariable(env.adjoin((Frame)vmatch.getHead()), globals);
                    break;
                // Rule 0 (CallDecl comparison): continuation label 4 runs BuildSegmentExpansion
                // per frame.
                case 0:
                    vmatch = BindSingleForm(args, env, globals);
                    if (vmatch != KStream.theEmptyStream)
                    {
                        if (exp != TranslatorSymbols.CallXOperator)
                            rev = BuildSegmentExpansion(env.adjoin((Frame)vmatch.getHead()), globals);
                        else
                        {
                            RuleClosure3 closurevariable = this;
                            state = new object[1];
                            state[0] = globals;
                            rev = vmatch.flatmap(new GenericInternalFunction(closurevariable, 4, state));
                        }
                    }
                    break;
            }
            // No rule matched: CallXOperator asks for an empty stream, a symbol exp is returned as
            // itself, and anything else raises an error naming exp, or "Out of the language" when
            // exp is null.
            if (vmatch == KStream.theEmptyStream)
            {
                if (exp == TranslatorSymbols.CallXOperator)
                    rev = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    rev = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return rev;
        }
    }
}
