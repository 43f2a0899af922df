/*
 * Rewrites two patterns of call expression into new expression trees, or binds and returns a
 * single argument, with the closureid fixed at construction choosing the behaviour in apply. For
 * ids 3 and 1, the sole argument is matched by one of the nested matcher classes against a call
 * whose first argument is a member access naming DisposeAtom on an identifier (ComponentsAtom or
 * BaseAtom) and which has exactly one further argument. Each matching frame is adjoined to the
 * captured env, and EvaluateBody or EvaluateAlternative builds the replacement by applying
 * constructor functions looked up in that environment. When exp is CallXOperator every frame goes
 * through flatmap, which calls back into call with label 1 or 0 and globals in state[0]; otherwise
 * only the head frame is used. Ids 0 and 2 bind the argument under Code and read it back. When
 * nothing matches, exp decides whether the result is an empty stream, exp itself, or an exception.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the apply branch; values 0 to 3 have branches, and any other value makes apply
        /// return null.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Continuation entry reached through the GenericInternalFunction objects that apply passes
        /// to flatmap. Label 0 comes from closureid 1 and label 1 from closureid 3, state[0] is the
        /// Globals packed there, and the head of arg is the matched frame to adjoin to env.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case 0:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult before use, so that field holds the value
                    // from the latest call across all instances.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = EvaluateAlternative(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = EvaluateBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return res;
        }
        /// <summary>
        /// Only env reaches the base class; the globals argument is not kept, since apply and call
        /// receive globals on each invocation.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
            {
                case 3:
                    // ExpandForm yields the empty stream unless args has exactly one element that
                    // matches PatternMatcher.
                    frame = ExpandForm(args, env, globals) as Flowable;
                    if (frame != KStream.theEmptyStream)
                    {
                        // Outside CallXOperator only the first frame is used; with CallXOperator
                        // every frame is mapped, label 1 sending each to EvaluateBody through
                        // call.
                        if (exp != LispSymbols.CallXOperator)
                        {
                            result = EvaluateBody(env.adjoin((Frame)frame.getHead()), (Globals)globals);
                        }
                        else
                        {
                            result = frame.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals }));
                        }

                    }
                    break;
                case 2:
                    // Returns a frame with Code bound to the sole argument, or the empty stream
                    // when args does not have exactly one element.
                    frame = BindSingleArgument(args, env, globals) as Flowable;
                    if (frame != KStream.theEmptyStream)
                        result = LookupSingleArgument(env.adjoin((Frame)frame.getHead()), globals);
                    break;
                case 1:
                    // Same flow as case 3, but matched by RulePatternMatcher and rewritten by
                    // EvaluateAlternative.
                    frame = MatchFormArgs(args, env, globals) as Flowable;
                    if (frame != KStream.theEmptyStream)
                    {
                        if (exp != LispSymbols.CallXOperator)
                        {
                            result = EvaluateAlternative(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            // Label 0 routes each frame through call to EvaluateAlternative,
                            // mirroring label 1 in case 3.
                            result = frame.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { globals }));
                        }
                    }

                    break;
                case 0:
                    frame = BindArgument(args, env, globals) as Flowable;
                    if (frame != KStream.theEmptyStream)
                    {
                        result = LookupArgument(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                // frame stays null here, so the empty-stream check below does not fire and null is
                // returned.
                default:
                    break;
            }
            // Fallback when no frame matched: with exp equal to CallXOperator the result is the
            // empty stream, a SymbolAtom exp is returned unchanged, and any other exp throws
            // UnknownErrorException, whose message is "Out of the language" when exp is null.
            if (frame == KStream.theEmptyStream)
                if (exp == LispSymbols.CallXOperator) result = KStream.theEmptyStream; else if (exp is SymbolAtom) result = exp; else throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
            return result;
        }

        /// <summary>
        /// Accepts only CallMarker(DotMarker(IdMarker(ComponentsAtom), DisposeAtom), X) with
        /// exactly one X. No bindings are added: each successful step returns cframe as given and
        /// any mismatch returns the empty stream.
        /// </summary>
        public class PatternMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Resumes matching after a flatmap. state holds the remaining list, env and globals,
            /// packed by MatchLeadingTerms (label 0) and MatchFunctorArgs (label 1), and arg is the
            /// frame from the previous step.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable res = null;
                switch (label)
                {
                    case 0:
                        res = MatchLiteralAtom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 1:
                        res = MatchSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                }
                return res;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFunctorExpression(exp, cframe, env, globals);
            }
            public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // wfeFunctorCheckExpression gives null when exp is not a form headed by the given
                // marker; otherwise its cdr is taken as the argument list.
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.CallMarker);
                if (exp != null)
                {
                    return MatchFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The first call argument must be the dot form, and the rest goes to
                // MatchSingleArgument through label 1. For example, (CallMarker dot X) leaves (X)
                // and passes, while (CallMarker dot) leaves nil and (CallMarker dot X Y) leaves
                // two elements, and both fail.
                if ((exp != Compound.nil))
                    return MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Checks only that exactly one element remains; its content is not inspected.
            /// </summary>
            public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp != Compound.nil && exp.cdr == Compound.nil))
                    return cframe;
                return KStream.theEmptyStream;
            }
            public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotMarker);
                if (exp != null)
                {
                    return MatchLeadingTerms(((Compound)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchLeadingTerms(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The dot form's first operand must be an IdMarker form; the remaining operands go
                // through label 0 to MatchLiteralAtom.
                if ((exp != Compound.nil))
                {
                    Flowable frame = MatchSecondFunctor(exp.car, cframe, env, globals);
                    return frame.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchLiteralAtom(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The member name must be the single element and equalp to DisposeAtom.
                if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomConstants.DisposeAtom)))
                    return cframe;
                return KStream.theEmptyStream;
            }
            public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.IdMarker);
                if (exp != null)
                {
                    return MatchSecondLiteral(((Compound)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchSecondLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The identifier must be exactly ComponentsAtom; this is the only step where
                // PatternMatcher differs from RulePatternMatcher.
                if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomConstants.ComponentsAtom)))
                    return cframe;
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same chain of steps and labels as PatternMatcher, except that MatchRuleSecondLiteral
        /// requires BaseAtom, so it accepts CallMarker(DotMarker(IdMarker(BaseAtom), DisposeAtom),
        /// X).
        /// </summary>
        public class RulePatternMatcher : SchMatcherFunc
        {
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable res = null;
                switch (label)
                {
                    case 0:
                        res = MatchRuleLiteral((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 1:
                        res = MatchRuleSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                }
                return res;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchRuleExpression(exp, cframe, env, globals);
            }
            public Flowable MatchRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.CallMarker);
                if (exp != null)
                {
                    return MatchRuleArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The dot form is matched first; label 1 then requires exactly one remaining call
                // argument.
                if ((exp != Compound.nil))
                    return MatchRuleHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp != Compound.nil && exp.cdr == Compound.nil))
                    return cframe;
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotMarker);
                if (exp != null)
                {
                    return MatchRuleTail(((Compound)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Label 0 checks the operands after the identifier for a lone DisposeAtom.
                if ((exp != Compound.nil))
                    return MatchRuleSecondFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomConstants.DisposeAtom)))
                    return cframe;
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.IdMarker);
                if (exp != null)
                {
                    return MatchRuleSecondLiteral(((Compound)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            public Flowable MatchRuleSecondLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // BaseAtom here in place of ComponentsAtom.
                if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomConstants.BaseAtom)))
                    return cframe;
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument. Starting from the empty PairFrame.nil, it runs
        /// MatchSchArgs with a one-item matcher list holding a PatternMatcher, then flatmaps the
        /// results through a SchMatcherInternalFunction built from Sch, another PatternMatcher
        /// list, the same argument and env.
        /// </summary>
        public Flowable ExpandForm(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new PatternMatcher(), null), exp.car, frame, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(LispSymbols.Sch, new SchMatcherFuncList((SchMatcherFunc)new PatternMatcher(), null), exp.car, env));
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the replacement tree by applying functions found in env under marker symbols
        /// rather than building nodes directly. Each argument list is made by crossing elements
        /// with Compound.consFunc onto Compound.nil, and the finished tree is Caret applied to Sch
        /// and the outer if.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            InternalFunction cons = (InternalFunction)Compound.consFunc;
            Flowable nil = (Flowable)Compound.nil;
            Compound noArgs = (Compound)Compound.nil;

            // Condition of the outer if: an IdMarker form naming DisposingAtom.
            var disposingTest = env.lookupVariable(LispSymbols.IdMarker).apply(((Sexp)AtomConstants.DisposingAtom).cross(cons, nil), (Flowable)null, globals);
            var componentsId = env.lookupVariable(LispSymbols.IdKeyword).apply(((Sexp)AtomConstants.ComponentsAtom).cross(cons, nil), (Flowable)null, globals);
            // Compares an IdKeyword form of ComponentsAtom with the result of Null() through
            // NotEqualKeyword; IdKeyword here and IdMarker below are separate lookups.
            var notNullTest = env.lookupVariable(LispSymbols.NotEqualKeyword).apply(componentsId.cross(cons, env.lookupVariable(LispSymbols.NullKeyword).apply(noArgs, (Flowable)null, globals).cross(cons, nil)), (Flowable)null, globals);
            // The comparison is wrapped in Arrow before serving as the inner if's condition.
            var condition = env.lookupVariable(LispSymbols.Arrow).apply(notNullTest.cross(cons, nil), (Flowable)null, globals);
            var componentsRef = env.lookupVariable(LispSymbols.IdMarker).apply(((Sexp)AtomConstants.ComponentsAtom).cross(cons, nil), (Flowable)null, globals);
            var disposeMember = env.lookupVariable(LispSymbols.DotMarker).apply(componentsRef.cross(cons, ((Sexp)AtomConstants.DisposeAtom).cross(cons, nil)), (Flowable)null, globals);
            // Produces the same shape PatternMatcher accepts, with ParamMarker applied to no
            // arguments as the call's second argument.
            var disposeCall = env.lookupVariable(LispSymbols.CallMarker).apply(disposeMember.cross(cons, env.lookupVariable(LispSymbols.ParamMarker).apply(noArgs, (Flowable)null, globals).cross(cons, nil)), (Flowable)null, globals);
            // Third operand of the inner if: EmbeddedComments applied to two empty Segment values;
            // the outer if gets an identical one below.
            var innerComments = env.lookupVariable(LispSymbols.EmbeddedComments).apply(env.lookupVariable(LispSymbols.Segment).apply(noArgs, (Flowable)null, globals).cross(cons, env.lookupVariable(LispSymbols.Segment).apply(noArgs, (Flowable)null, globals).cross(cons, nil)), (Flowable)null, globals);
            var innerIf = env.lookupVariable(LispSymbols.IfMarker).apply(condition.cross(cons, disposeCall.cross(cons, innerComments.cross(cons, nil))), (Flowable)null, globals);
            var outerComments = env.lookupVariable(LispSymbols.EmbeddedComments).apply(env.lookupVariable(LispSymbols.Segment).apply(noArgs, (Flowable)null, globals).cross(cons, env.lookupVariable(LispSymbols.Segment).apply(noArgs, (Flowable)null, globals).cross(cons, nil)), (Flowable)null, globals);
            // Nesting order: the outer if tests disposingTest and holds the inner if, which tests
            // the not-null condition before disposeCall.
            var outerIf = env.lookupVariable(LispSymbols.IfMarker).apply(disposingTest.cross(cons, innerIf.cross(cons, outerComments.cross(cons, nil))), (Flowable)null, globals);
            return env.lookupVariable(LispSymbols.Caret).apply(env.lookupVariable(LispSymbols.Sch).cross(cons, outerIf.cross(cons, nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Builds a one-binding frame from PairFrame.nil; identical to BindArgument.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(LispSymbols.Code, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Works only after apply has adjoined the frame from BindSingleArgument, which put Code
        /// into env.
        /// </summary>
        public Flowable LookupSingleArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Code);
        }
        /// <summary>
        /// Same as ExpandForm but with RulePatternMatcher, so only the BaseAtom pattern passes.
        /// </summary>
        public Flowable MatchFormArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new RulePatternMatcher(), null), exp.car, frame, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(LispSymbols.Sch, new SchMatcherFuncList((SchMatcherFunc)new RulePatternMatcher(), null), exp.car, env));
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds CallMarker(DotMarker(IdMarker(BaseAtom), DisposeAtom),
        /// ParamMarker(TrueLiteral())) with the same env lookups and cons lists as EvaluateBody,
        /// then wraps it as Caret applied to Sch.
        /// </summary>
        public Flowable EvaluateAlternative(Environment env, Globals globals)
        {
            InternalFunction cons = (InternalFunction)Compound.consFunc;
            Flowable nil = (Flowable)Compound.nil;
            Compound noArgs = (Compound)Compound.nil;

            var baseRef = env.lookupVariable(LispSymbols.IdMarker).apply(((Sexp)AtomConstants.BaseAtom).cross(cons, nil), (Flowable)null, globals);
            var disposeMember = env.lookupVariable(LispSymbols.DotMarker).apply(baseRef.cross(cons, ((Sexp)AtomConstants.DisposeAtom).cross(cons, nil)), (Flowable)null, globals);
            var trueArgument = env.lookupVariable(LispSymbols.TrueLiteral).apply(noArgs, (Flowable)null, globals);
            // The parameter list holds one element, the value of TrueLiteral applied to no
            // arguments.
            var arguments = env.lookupVariable(LispSymbols.ParamMarker).apply(trueArgument.cross(cons, nil), (Flowable)null, globals);
            var disposeCall = env.lookupVariable(LispSymbols.CallMarker).apply(disposeMember.cross(cons, arguments.cross(cons, nil)), (Flowable)null, globals);
            return env.lookupVariable(LispSymbols.Caret).apply(env.lookupVariable(LispSymbols.Sch).cross(cons, disposeCall.cross(cons, nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Returns the empty stream unless exp has exactly one element; that element is bound under
        /// Code.
        /// </summary>
        public Flowable BindArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(LispSymbols.Code, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the Code value that apply placed in env by adjoining the frame from
        /// BindArgument.
        /// </summary>
        public Flowable LookupArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Code);
        }
    }
}
