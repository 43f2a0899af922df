/*
 * Implements four rewrite rules as one closure atom. apply picks a rule by closureid, runs that
 * rule's hand-built pattern matcher over the argument list, and evaluates the rule's body in the
 * closure environment adjoined with the matched bindings. Matchers pass a Frame through chained
 * helpers: each helper either adds a binding and returns the frame as a one-solution stream, or
 * returns KStream.theEmptyStream to reject. Further solutions and alternatives are
 * GenericInternalFunction and GenericPromise objects whose integer labels lead back into call, and
 * ifinternalfunction labels lead into ifmethod, so those numbers must stay in step with the switch
 * cases. With CallXOperator every match is used; otherwise only the first match is used.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{

    /// <summary>
    /// Zenletia.Kablok.Runtime.parser.sexpressions.atoms.closureatom.
    /// </summary>
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Kablok if method.
        /// </summary>
        /// <param name="label"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Maps the label numbers carried by the ifinternalfunction objects built in
            // DefineRuleSet to constant branch values; a label outside 3623 to 3626 leaves result
            // null.
            Flowable result = null;
            switch (label)
            {
                // Labels 3625 and 3626 form the second branch pair: 3625 gives the empty list and
                // 3626 a PrivateModifier application with no arguments, so after appendFunc in
                // DefineRuleSet one branch adds a modifier and the other adds nothing.
                case 3625:
                    result = Compound.nil;
                    break;
                case 3626:
                    result = env.lookupVariable(SymbolCatalog.PrivateModifier).apply(Compound.nil, null, globals);
                    break;
                // Labels 3623 and 3624 turn the InsideFunction value into Globals TRUE or FALSE,
                // which the second ifinternalfunction step then branches on.
                case 3623:
                    result = Globals.TRUE;
                    break;
                case 3624:
                    result = Globals.FALSE;
                    break;
            }
            return result;
        }

        #region Flowable EvaluateArgs

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable EvaluateArgs(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from an empty frame, and the X and Y bindings are added as the match
            // proceeds.
            Frame cframe = PairFrame.nil;

            // Entry matcher for closureid 3. args must be exactly (first second), where first
            // passes wfeCheckExpression and its head has type SingleLineOperator; e.g. (e1 e2)
            // with e1 = (op a b) yields a frame with SlotS = (a b), X = e1 and Y = e2.
            if (exp != Compound.nil)
            {
                // Label 11 resumes in call with args.cdr, so Y is bound separately for each frame
                // produced from the first argument.
                return MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            }
            else
            {
                // An empty argument list never matches.
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Only a one-element remainder is accepted, so an argument list of three or more items
            // fails here.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Y is the sole remaining argument; the frame is returned as a one-solution
                // stream.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = null;

            // The first argument must pass MatchWellFormed; label 10 then binds X to the argument
            // as given, not to the checked form MatchWellFormed works on.
            matches = MatchWellFormed(exp, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 10, exp, env, globals));
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Adds X and returns the frame itself, which serves as a one-solution stream.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
            return cframe;
        }

        #endregion

        #region Flowable MatchWellFormed

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression signals rejection with null; a non-null result is cast to
            // Compound by the next step.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchTypedHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The head element must have type SingleLineOperator in the current environment;
                // on success only the tail is carried on.
                if (!AMHelper.isType(SymbolCatalog.SingleLineOperator, ((Compound)exp).car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // BindSegment receives the tail for both of its list parameters.
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SlotS spans the whole tail to the end of the list, e.g. for (op a b) it covers (a
            // b).
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SlotS, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        #endregion

        #region Flowable BuildResultList

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BuildResultList(Environment env, Globals globals)
        {
            // Body of closureid 3: applies ParenExpr to the one-element list (X), then applies
            // DotOperator to the two-element list of that result and Y. cross with consFunc conses
            // each value onto the given tail, building the argument lists from the stream values.
            return env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.ParenExpr).apply(env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Y).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        #endregion

        #region Flowable MatchPairSequence

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchPairSequence(Compound exp, Environment env, Globals globals)
        {
            // Entry matcher for closureid 2. args must be (first second): first must match a
            // NewKeyword/CallExpr form in one of the two shapes tried by MatchWithFallback, the
            // AssembleList guard must hold, and second becomes LeftSide.
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil)
            {
                // Label 7 applies the guard to each frame before label 8 binds the second argument
                // from exp.cdr, so a frame that fails the guard is dropped before the tail is
                // examined.
                return MatchWithFallback(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, env, globals)).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Exactly one argument must remain after the first.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // LeftSide holds the second argument and is read by DefineRuleSet when it builds
                // the result.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSide, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion

        #region Flowable AssembleList

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable AssembleList(Environment env, Globals globals)
        {
            // Guard used by call label 7: applies IsEqualPredicate to the values of TargetLanguage
            // and Vb7, so rule 2 only matches when the predicate does not yield FALSE.
            return env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Vb7).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        #endregion

        #region Flowable MatchWithFallback

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchWithFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Delegates directly to MatchWithFallbackCore.
            return MatchWithFallbackCore(exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchWithFallbackCore(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = null;

            // Every frame from MatchEnvironmentStep then gets a NewExp binding through label 5,
            // holding the first argument as given.
            matches = MatchEnvironmentStep(exp, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 5, exp, env, globals));
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindExpressionPlain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // NewExp keeps the unchanged first argument; DefineRuleSet and DefineAssertion read it
            // later.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NewExp, exp));
            return cframe;
        }

        #endregion

        #region Flowable MatchEnvironmentStep

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchEnvironmentStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframea = cframe;
            Flowable matches = null;

            // Two ways to match: directly as (NewKeyword (CallExpr type rest...)), or through
            // label 4, which binds exp as ParenNew and accepts it if RemoveParen exposes that
            // shape. The promise defers the second attempt, and interleave merges the solutions of
            // both.
            matches = MatchFirstFunctor(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 4, exp, cframea, env, globals));
        }

        /// <summary>
        /// Flowable
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Alternative branch: bind ParenNew to exp, then keep the frame only if
            // CheckMatchResult accepts it.
            return CheckMatchResult(BindPattern(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="matchresult"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            // A rejected binding step passes straight through as failure.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable test = null;

                // The test runs in the environment adjoined with the candidate frame, so
                // RunDefinitionRule can look up ParenNew.
                test = ExtendEnvironmentWithRules(env.adjoin((Frame)matchresult), globals);

                // An empty test result means no value was produced, so the candidate is dropped.
                if (test == KStream.theEmptyStream)
                {
                    test = KStream.theEmptyStream;
                }
                else if (test.isSingletonStream())
                {
                    // With one value, anything other than Globals.FALSE keeps the candidate frame
                    // and FALSE rejects it.
                    if (test != Globals.FALSE)
                    {
                        test = matchresult;
                    }
                    else
                    {
                        test = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // With several values, label 3 yields matchresult once for each non-FALSE
                    // value and nothing for each FALSE.
                    test = test.flatmap(new GenericInternalFunction(this, 3, matchresult));
                }

                return test;
            }
        }

        #endregion

        #region Flowable ExtendEnvironmentWithRules

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable ExtendEnvironmentWithRules(Environment env, Globals globals)
        {
            // The acceptance test for the fallback branch is RunDefinitionRule.
            return RunDefinitionRule(env, globals);
        }

        public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds ParenNew to the whole candidate expression.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ParenNew, exp));
            return cframe;
        }

        #endregion

        #region Flowable RunDefinitionRule

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable RunDefinitionRule(Environment env, Globals globals)
        {
            // Applies RemoveParen to (ParenNew) and takes the first result, so a wrapped form such
            // as (ParenExpr (NewKeyword ...)) is checked in its unwrapped form.
            Sexp target = env.lookupVariable(SymbolCatalog.RemoveParen).apply(env.lookupVariable(SymbolCatalog.ParenNew).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable match = null;

            Frame frame;
            frame = PairFrame.nil;

            // TRUE only when the unwrapped form has the shape (NewKeyword (CallExpr type
            // rest...)); the bindings from that match are not part of the returned value.
            if ((match = MatchFunctorPattern(target, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return Globals.TRUE;
            }
            else if ((match = PassThroughFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Both the PassThroughFrame branch and the final else return FALSE, so the outcome
                // depends only on the first pattern.
                env = env.adjoin((Frame)match.getHead());
                return Globals.FALSE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        #endregion

        #region Flowable PassThroughFrame

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="expr"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Catch-all pattern: accepts any expression and returns the frame unchanged.
            return cframe;
        }

        #endregion

        #region Flowable MatchFunctorPattern

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // exp must be a form headed by NewKeyword; its operand list goes to
            // MatchSingleOperand.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewKeyword)) != null)
            {
                return MatchSingleOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // NewKeyword must have exactly one operand.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchNestedFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // That operand must be a form headed by CallExpr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallExpr)) != null)
            {
                return MatchOperandList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first CallExpr operand becomes TypeKeyword; an empty operand list fails.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // The operands after the type go to Rest, e.g. (CallExpr T a b) gives TypeKeyword = T
            // and Rest = (a b).
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest spans from exp to the end of the list.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        #endregion

        #region Flowable MatchFirstFunctor

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Direct branch of MatchEnvironmentStep: the same NewKeyword/CallExpr shape as
            // MatchFunctorPattern, but here the TypeKeyword and Rest bindings stay in the frame
            // that is returned.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewKeyword)) != null)
            {
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // NewKeyword must have exactly one operand.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFunctorTail(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The operand must be headed by CallExpr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallExpr)) != null)
            {
                return MatchFunctorRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first CallExpr operand is bound as TypeKeyword; with no operands the match
                // fails.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest covers all operands after the type, e.g. () when the call has only a type.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        #endregion

        #region Flowable DefineRuleSet

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable DefineRuleSet(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.TypeExp, DefineAssertion(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.NewVarName, MUtils.theexecuting(new Compound(SymbolCatalog.Name, Compound.nil), env.lookupVariable(SymbolCatalog.GetNewVar).apply(((Sexp)ReservedAtoms.TempAtom).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
            // Both earlier defineVariable results are forced with forceAllSolutions before this
            // statement reads TypeExp and NewVarName. InsideFunction passes through ifmethod
            // labels 3624/3623 and then 3626/3625, giving either a PrivateModifier value or nil.
            // appendFunc puts that before (TypeExp (FieldDecl NewVarName NewExp)), FieldsDecl is
            // applied to the result, and the outer apply runs for its effect only.
            MUtils.theexecuting(
                 new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(
                    SymbolCatalog.StatementsControl)).apply(env.lookupVariable(
                        SymbolCatalog.FieldsDecl).apply(env.lookupVariable(
                            SymbolCatalog.InsideFunction).flatmap(new ifinternalfunction(3624,
                                3623, this, env, globals)).flatmap(new ifinternalfunction(3626, 3625, this,
                                env, globals)).cross(Compound.appendFunc, env.lookupVariable(
                                    SymbolCatalog.TypeExp).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.FieldDecl).apply(env.lookupVariable(
                                        SymbolCatalog.NewVarName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewExp).cross(Compound.consFunc,
                                            Compound.nil)), null, globals).cross
                                                (Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null,
                                                globals).forceAllSolutions();
            // The rule's value is DotOperator applied to the two-element list of
            // IdKeyword(NewVarName) and LeftSide.
            return env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewVarName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Flowable
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable DefineAssertion(Environment env, Globals globals)
        {
            // Computes the value for TypeExp from NewExp after RemoveParen, taking the first
            // result.
            Sexp target = env.lookupVariable(SymbolCatalog.RemoveParen).apply(env.lookupVariable(SymbolCatalog.NewExp).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable match = null;

            Frame frame;
            frame = PairFrame.nil;

            // For (NewKeyword (CallExpr T ...)) the value is T, read from the TypeKeyword binding
            // in the adjoined environment.
            if ((match = MatchAssertionForm(target, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(SymbolCatalog.TypeKeyword);
            }
            else if ((match = BindAlternative(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Otherwise BindAlternative binds Exp to the whole unwrapped expression, and that
                // expression is returned.
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(SymbolCatalog.Exp);
            }
            else
            {
                // Reached only if BindAlternative returns the empty stream.
                return Globals.FALSE;
            }
        }
        #endregion

        #region Flowable BindAlternative

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="expr"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Catch-all pattern: binds Exp to the whole expression.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, expr));
            return cframe;
        }

        #endregion

        #region Flowable MatchAssertionForm

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same three-level check as MatchFunctorPattern: a NewKeyword form with one operand
            // that is a CallExpr form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewKeyword)) != null)
            {
                return MatchAssertionBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchAssertionBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // NewKeyword must have exactly one operand.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchAssertionHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // That operand must be headed by CallExpr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallExpr)) != null)
            {
                return MatchAssertionArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Flowable.
        /// </summary> 
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchAssertionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // TypeKeyword is the first CallExpr operand, which DefineAssertion returns.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // The remaining operands are bound as Rest.
            return BindAssertionSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest spans from exp to the end of the list.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        #endregion

        #region Flowable BindQueryHead

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindQueryHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // Entry matcher for closureid 1: exactly one argument, bound to Exp; anything else
            // fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable RunAssertionQuery(Environment env, Globals globals)
        {
            // Delegates directly to RunAssertionQueryCore.
            return RunAssertionQueryCore(env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable RunAssertionQueryCore(Environment env, Globals globals)
        {
            // Uses the first value of Exp as the expression to examine.
            Sexp target = env.lookupVariable(SymbolCatalog.Exp).getHead();
            Flowable match = null;

            Frame frame;
            frame = PairFrame.nil;

            // A form (ParenExpr x) with exactly one operand gives RemoveParen applied to (x), so
            // one wrapper is removed here and the inner value is handled by RemoveParen; e.g.
            // (ParenExpr (ParenExpr y)) is passed on as (ParenExpr y).
            if ((match = MatchRuleHead(target, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(SymbolCatalog.RemoveParen).apply(env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((match = BindEmptyFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Any other form matches the catch-all, which adds no bindings, and the expression
                // is returned unchanged.
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(SymbolCatalog.Exp);
            }
            else
            {
                // Reached only if BindEmptyFrame returns the empty stream.
                return Globals.FALSE;
            }
        }
        #endregion

        #region Flowable BindEmptyFrame

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="expr"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Catch-all that adds no bindings.
            return cframe;
        }

        #endregion

        #region Flowable MatchRuleHead

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // exp must be a form headed by ParenExpr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenExpr)) != null)
            {
                return BindRuleHeadArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindRuleHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // ParenExpr must have exactly one operand, bound as X.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion

        #region Flowable MatchQueryClauses

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchQueryClauses(Compound exp, Environment env, Globals globals)
        {
            // Entry matcher for closureid 0. args must be (name block): name is bound to Name, and
            // block must be a BlockMarker form whose operands are searched for a nested
            // BlockMarker form.
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Exactly one item must follow the name.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchClauseBody(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchClauseBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The outer item must be headed by BlockMarker.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlockMarker)) != null)
            {
                return MatchClauseArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Starts the search with an empty prefix, since the list and the search position are
            // the same.
            return ProcessClauseList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable ProcessClauseList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // cframea keeps the frame without Slot1, so the promise for later positions binds its
            // own Slot1.
            Frame cframea = cframe;
            Flowable matches = null;
            // The segment runs from iseg up to, but not including, the current position, so it
            // begins empty.
            SegmentAtom segment = new SegmentAtom(iseg, exp);

            // Slot1 is the prefix before the matched element.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segment));

            // Tries each position in turn; each step also calls setEnd on the segment passed to
            // the Slot1 binding, moving its end to the new position.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // The first position whose element is a nested BlockMarker form gives a match. For
                // operands (a (BlockMarker s t) c), position 0 fails and position 1 matches with
                // Slot1 (a), Stats (s t) and Slot2 (c).
                if ((matches = EvaluateClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 1 resumes the search just after the matched element with the same
                    // iseg, and interleave merges those later matches with this one.
                    return matches.interleave(new GenericPromise(this, 1, exp, iseg, cframea, env, globals));
                }
            }
            // After the loop exp is nil, so this returns the empty stream: no nested BlockMarker
            // form was found.
            return EvaluateClauses(exp, cframe, env, globals);
        }
        #endregion

        #region Flowable EvaluateClauses

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable EvaluateClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the element at the current position, then label 0 binds everything after it
            // as Slot2.
            if (exp != Compound.nil)
            {
                return MatchClauseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable ProcessClauseSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passes the remainder for both list parameters of BindClauseSegment.
            return BindClauseSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 is the suffix from exp to the end, e.g. (c) in the example above.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        #endregion

        #region Flowable MatchClauseFunctor

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element must itself be headed by BlockMarker.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlockMarker)) != null)
            {
                return MatchClauseOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable MatchClauseOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passes the nested form's operand list for both list parameters.
            return BindClauseOperands(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="iseg"></param>
        /// <param name="cframe"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BindClauseOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Stats holds all operands of the nested BlockMarker form.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Stats, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        #endregion

        #region Flowable BuildQueryResult

        /// <summary>
        /// Flowable.
        /// </summary>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public Flowable BuildQueryResult(Environment env, Globals globals)
        {
            // Body of closureid 0: rebuilds the block as BlockMarker applied to Slot1, then
            // InstanceBlock applied to BlockMarker(Stats), then Slot2, and applies AnonymousClass
            // to (Name, rebuilt block). In the example the operands become a, the InstanceBlock
            // value, c. appendFunc splices segment contents, while consFunc adds single items.
            return env.lookupVariable(SymbolCatalog.AnonymousClass).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.InstanceBlock).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Stats).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        #endregion

        /// <summary>
        /// Kablok call method.
        /// </summary>
        /// <param name="label"></param>
        /// <param name="state"></param>
        /// <param name="arg"></param>
        /// <returns></returns>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Continuation dispatcher: each label belongs to one GenericInternalFunction or
            // GenericPromise built in this class, state holds that constructor's extra arguments
            // in order, and arg is the value flowing through the stream.
            Flowable result = null;
            switch (label)
            {
                // Label 0, from EvaluateClauses: binds Slot2 from the elements after the matched
                // one.
                case 0:
                    result = ProcessClauseSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 1, promise from ProcessClauseList: searches again starting after the
                // previously matched element.
                case 1:
                    result = ProcessClauseList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Label 2, from apply for closureid 0 with CallXOperator. The frame is adjoined to
                // the closure's own env, and the result is stored in the static
                // InternalFunction.addjoinresult and then read at once, so the two lines must stay
                // together.
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildQueryResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Label 3, from CheckMatchResult: keeps the stored frame unless the test value is
                // FALSE.
                case 3:
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Label 4, promise from MatchEnvironmentStep: runs the ParenNew fallback branch.
                case 4:
                    result = MatchFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Label 5, from MatchWithFallbackCore: adds NewExp to each frame.
                case 5:
                    result = BindExpressionPlain((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 6, from label 7: keeps the stored frame unless the guard value is FALSE.
                case 6:
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Label 7, from MatchPairSequence: runs the AssembleList guard in the environment
                // adjoined with the frame.
                case 7:
                    Flowable test = null;

                    test = AssembleList(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);

                    if (test == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }

                    else
                    {
                        // Same single/multiple handling as CheckMatchResult, but here the frame
                        // arg itself is returned on success.
                        if (test.isSingletonStream())
                        {
                            if (test != Globals.FALSE)
                            {
                                return arg;
                            }
                            else
                            {
                                return KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            result = test.flatmap(new GenericInternalFunction(this, 6, arg));
                        }
                    }
                    break;
                // Label 8, from MatchPairSequence: binds LeftSide from the second argument.
                case 8:
                    result = BindSingleItem((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 9, from apply for closureid 2 with CallXOperator: runs DefineRuleSet for
                // each frame, using the same static field as label 2.
                case 9:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = DefineRuleSet(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Label 10, from MatchExpression: binds X.
                case 10:
                    result = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 11, from EvaluateArgs: binds Y.
                case 11:
                    result = BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 12, from apply for closureid 3 with CallXOperator: runs BuildResultList
                // for each frame.
                case 12:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildResultList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Kablok closureid.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Closureatom constructor.
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="env"></param>
        /// <param name="globals"></param>
        public RuleClosure2(int cid, Environment env, Globals globals)
        : base(env)
        {
            // closureid picks the rule run by apply: 0 the nested BlockMarker pattern, 1 the
            // ParenExpr pattern, 2 the NewKeyword pattern, 3 the SingleLineOperator pattern.
            closureid = cid;
        }

        /// <summary>
        /// Apply.
        /// </summary>
        /// <param name="args"></param>
        /// <param name="exp"></param>
        /// <param name="globals"></param>
        /// <returns></returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // res is the stream of matching frames and result the rule's value.
            Flowable result = null;
            Flowable res = null;

            switch (closureid)
            {
                // closureid 3: SingleLineOperator pattern.
                case 3:
                    res = EvaluateArgs(args, env, globals);

                    if (res != KStream.theEmptyStream)
                    {
                        // Without CallXOperator only the first frame is used and the body runs
                        // once; with it, label 12 runs the body for every frame.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = BuildResultList(env.adjoin((Frame)res.getHead()), globals);
                        }
                        else
                        {
                            result = res.flatmap(new GenericInternalFunction(this, 12, globals));
                        }
                    }
                    break;
                // closureid 2: NewKeyword pattern, with the same single-frame or all-frames choice
                // through label 9.
                case 2:
                    res = MatchPairSequence(args, env, globals);

                    if (res != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = DefineRuleSet(env.adjoin((Frame)res.getHead()), globals);
                        }
                        else
                        {
                            result = res.flatmap(new GenericInternalFunction(this, 9, globals));
                        }
                    }
                    break;
                // closureid 1: ParenExpr pattern.
                case 1:
                    res = BindQueryHead(args, env, globals);

                    if (res != KStream.theEmptyStream)
                    {
                        // Always uses only the first frame, whatever exp is.
                        result = RunAssertionQuery(env.adjoin((Frame)res.getHead()), globals);
                    } //else default behaviour
                    break;
                // closureid 0: nested BlockMarker pattern, with the all-frames case through label
                // 2.
                case 0:
                    res = MatchQueryClauses(args, env, globals);

                    if (res != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = BuildQueryResult(env.adjoin((Frame)res.getHead()), globals);
                        }
                        else
                        {
                            result = res.flatmap(new GenericInternalFunction(this, 2, globals));
                        }
                    }
                    break;
            }

            // No match: under CallXOperator the result is the empty stream, a SymbolAtom exp is
            // returned as the result, and any other exp raises an error.
            if (res == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // The message is the text of exp, or "Out of the language" when exp is null.
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }

            return result;
        }
    }
}
