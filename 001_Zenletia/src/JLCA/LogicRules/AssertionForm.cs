/*
 * Defines a rule-language type constructor that binds itself as the VjReference type, fills an
 * environment with rule variables and accessor closures, and matches two-element forms. A form
 * matches when its first element is a primitive type, a reference type or a DollarArray form with
 * two arguments, and its second element equals ClassKeyword. Install declares the type and binds
 * the functor. execbody defines the variables in a fixed order, then branches on the type of the
 * LeftSide value. match and its helpers build lazy streams of frames, and each continuation
 * re-enters through call by an integer label, while ifinternalfunction steps come back through
 * ifmethod.
 */
namespace Zenletia.JLCA.LogicRules
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// An instance acts as the VjReference type. call and ifmethod are the two label-driven entry
    /// points that the stream helpers use to resume work on this object.
    /// </summary>
    public class AssertionForm : TypeConstructor
    {
        /// <summary>
        /// Declares VjReference before constructing the instance, then binds functor to it. The
        /// constructor also binds VjReference to the same instance, so it ends up reachable under
        /// two names.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals
        )
        {
            env.declareType(SymbolCatalog.VjReference);
            return env.defineVariable(functor, new AssertionForm(env, globals));
        }

        /// <summary>
        /// Expects env to already bind LeftSide, ExpressionName, TypeName, Segment and
        /// StringAppend, since the steps below read them. Each step's stream is forced before the
        /// next one runs.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            DefineBaseRules(env, globals).forceAllSolutions();
            // EvaluateAlternative yields TRUE when the head of LeftSide is a VjReference type,
            // FALSE otherwise. The labels given to ifinternalfunction map in ifmethod to calling
            // SetContextClassification on LeftSide with TypeName (1698) or with ExpressionName
            // (1697).
            this.EvaluateAlternative(env, globals).flatmap(new ifinternalfunction(1698, 1697, this, env, globals)).forceAllSolutions();
            // SetContextClassification is bound three times during execbody: MatchClosure 0 in
            // DefineRuleVariables, MatchClosure 3 here, and MatchClosure2 3 below. Reordering
            // these lines changes which closure is bound while the steps between them run.
            env.defineVariable(SymbolCatalog.SetContextClassification, new MatchClosure(3, env, globals));
            // setVariable is used because DefineRuleVariables already created CompleteName as nil.
            // The EvaluateAssertion test is for a primitive type: label 1700 computes a string
            // with StringAppend and label 1699 yields nil.
            env.setVariable(SymbolCatalog.CompleteName, this.EvaluateAssertion(env, globals).flatmap(new ifinternalfunction(1700, 1699, this, env, globals))).forceAllSolutions();
            env.defineVariable(SymbolCatalog.DotNameCorrection, new MatchClosure2(0, env, globals));
            env.defineVariable(SymbolCatalog.AppendNames, new MatchClosure2(1, env, globals));
            env.defineVariable(SymbolCatalog.Clone, new MatchClosure2(2, env, globals));
            env.defineVariable(SymbolCatalog.SetContextClassification, new MatchClosure2(3, env, globals));
            env.defineVariable(SymbolCatalog.CalcHandle, new PatternClosure(0, env, globals));
            env.defineVariable(SymbolCatalog.CalcType, new PatternClosure(1, env, globals));
            env.defineVariable(SymbolCatalog.Trans, new PatternClosure(2, env, globals));
        }

        /// <summary>
        /// Tests the head of LeftSide. MatchTypeCheck returns the nil frame for a primitive type,
        /// giving TRUE. KeepFrame returns its frame for any input, so a non-primitive head falls to
        /// the second branch and gives FALSE.
        /// </summary>
        public Flowable EvaluateAssertion(Environment env, Globals globals)
        {
            Sexp astlistVariable = env.lookupVariable(SymbolCatalog.LeftSide).getHead();            Flowable matchResult;
            Frame rootFrame = PairFrame.nil;
            if ((matchResult = MatchTypeCheck(astlistVariable, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchResult.getHead());

                return Globals.TRUE;
            }
            else if ((matchResult = KeepFrame(astlistVariable, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            { env = env.adjoin((Frame)matchResult.getHead()); return Globals.FALSE; }
            else
                return Globals.FALSE;

        }

        /// <summary>
        /// Catch-all alternative: it returns the incoming frame unchanged whatever expr is.
        /// </summary>
        public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Yields the frame when expr is a VjPrimitiveType in env, otherwise the empty stream.
        /// Callers detect failure by comparing the result by reference with KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchTypeCheck(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VjPrimitiveType, expr, env, globals)) return KStream.theEmptyStream;

            return cframe;
        }

        /// <summary>
        /// Same shape as EvaluateAssertion, but the test is for VjReference. It gives TRUE for a
        /// reference type and FALSE for anything else through PassThroughFrame.
        /// </summary>
        public Flowable EvaluateAlternative(Environment env, Globals globals)
        {
            Sexp astlistVariable = env.lookupVariable(SymbolCatalog.LeftSide).getHead();            Flowable matchResult;
            Frame rootFrame = PairFrame.nil;
            if ((matchResult = RejectIfNotType(astlistVariable, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchResult.getHead());

                return Globals.TRUE;
            }
            else if ((matchResult = this.PassThroughFrame(astlistVariable, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            { env = env.adjoin((Frame)matchResult.getHead()); return Globals.FALSE; }
            else
                return Globals.FALSE;

        }

        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RejectIfNotType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VjReference, expr, env, globals)) return KStream.theEmptyStream;

            return cframe;
        }

        /// <summary>
        /// Builds on DefineRuleVariables, then sets VisualComponentPredicate to
        /// InteropConstants.MinusOne and binds IsVisualComponent to MatchClosure label 2. The last
        /// stream is returned unforced, and execbody forces it.
        /// </summary>
        public Flowable DefineBaseRules(Environment env, Globals globals)
        {
            DefineRuleVariables(env, globals).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VisualComponentPredicate, InteropConstants.MinusOne).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.IsVisualComponent, new MatchClosure(2, env, globals));
        }

        /// <summary>
        /// Most fields start as nil. ContextClassification copies the current value of
        /// ExpressionName, and ParametersList is the result of applying Segment to an empty
        /// argument list, so both of those must already be bound. The accessor closures share
        /// classes and differ only by their integer labels.
        /// </summary>
        public Flowable DefineRuleVariables(Environment env, Globals globals)
        {
            DefineRuleSetVariables(env, globals).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Handle, (Flowable)Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CompleteName, (Flowable)Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Parent, (Flowable)Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Path, (Flowable)Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.FromUserPredicate, (Flowable)Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.ExpressionName)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.ParametersList, env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetHandle, new ConsClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetCompleteName, new ConsClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetParent, new QueryClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetPath, new QueryClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IsFromUser, new QueryClosure(4, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.SetContextClassification, new MatchClosure(0, env, globals)).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.SetParametersList, new MatchClosure(1, env, globals));
        }

        /// <summary>
        /// Innermost layer of definitions: Type starts as nil and GetExpType is ConsClosure label
        /// 0.
        /// </summary>
        public Flowable DefineRuleSetVariables(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.Type, (Flowable)Compound.nil).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.GetExpType, new ConsClosure(0, env, globals));
        }

        /// <summary>
        /// Example: for (T c) with T a primitive type, MatchPattern yields the nil frame, label 2
        /// binds LeftSide to T, and label 5 checks the tail (c) through MatchSingleArgument. A nil
        /// exp yields no frames.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame rootFrame = PairFrame.nil;

            if (exp != Compound.nil)
            {
                var matchResult = MatchWithFrame(exp.car, rootFrame, env, globals);
                return matchResult.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }



        /// <summary>
        /// The tail must hold exactly one element. For a three-element form the tail has two
        /// elements, so cdr is not nil and the match fails here.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            return MatchEqualTerm(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Compares exp with ClassKeyword using equalp. On success, label 4 continues with
        /// MatchAndSolve on the same term, using the frame built so far.
        /// </summary>
        public Flowable MatchEqualTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchResult = null;

            if (!exp.equalp(InteropConstants.ClassKeyword)) return KStream.theEmptyStream;
            matchResult = cframe;
            return matchResult.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
        }

        /// <summary>
        /// Binds Name to the term, then keeps that frame only if the StringEqualPredicate check
        /// accepts it.
        /// </summary>
        public Flowable MatchAndSolve(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ApplyMatchResult(BindExpression(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Runs the check in env extended with the match frame, so Name resolves to the bound term.
        /// An empty answer drops the frame, and a single answer keeps it unless it is
        /// Globals.FALSE. A longer stream goes through label 3, which re-emits the frame once for
        /// each non-FALSE answer.
        /// </summary>
        public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;

            Flowable result = null;

            result = ApplyRuleSubstitution(env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
                result = result.flatmap(new GenericInternalFunction(this, 3, matchresult));

            return result;
        }

        /// <summary>
        /// Builds the two-element argument list (ClassKeyword, value of Name) with cross and
        /// consFunc, then applies StringEqualPredicate to it. The result is a stream of answers.
        /// </summary>
        public Flowable ApplyRuleSubstitution(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.StringEqualPredicate)
               .apply(
                    ((Sexp)InteropConstants.ClassKeyword).cross(
                            Compound.consFunc,
                            (env.lookupVariable(SymbolCatalog.Name))
                            .cross(Compound.consFunc,
                            Compound.nil)),
                            null,
                            globals
                    );
        }

        /// <summary>
        /// The extended frame is returned directly and serves as a one-frame result stream.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp));

            return cframe;
        }

        /// <summary>
        /// Each frame produced by MatchPattern gets LeftSide bound to exp through call label 2.
        /// </summary>
        public Flowable MatchWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPattern(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
        }

        public Flowable BindAssertionVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSide, exp));

            return cframe;
        }

        /// <summary>
        /// Tries three alternatives lazily: a primitive type now, a reference type through promise
        /// label 1, and a DollarArray form through label 0 reached from label 1. interleave merges
        /// the results, so an exp passing more than one test yields one frame per test it passes.
        /// </summary>
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame currentframe = cframe;

            return CheckTypeMatch(exp, cframe, env, globals).interleave(new GenericPromise(this, 1, exp, currentframe, env, globals));
        }



        public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckFunctorExpression(exp, cframe, env, globals);
        }
        public Flowable CheckTypeFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VjReference, exp, env, globals)) return KStream.theEmptyStream;

            return cframe;
        }

        public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VjPrimitiveType, exp, env, globals)) return KStream.theEmptyStream;

            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null expression when exp is headed by DollarArray.
        /// The cdr of that expression, its argument list, is then checked by BindTwoArguments.
        /// </summary>
        public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarArray)) != null)
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: for (DollarArray E 2) the argument list (E 2) has length 2, so AType is bound
        /// to E and Dimensions to 2. One or three arguments give the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.AType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimensions, exp.car));
                exp = exp.cdr;
                return cframe;

            }
            else return KStream.theEmptyStream;

        }

        /// <summary>
        /// The state layout follows how each continuation was built. GenericPromise (labels 0 and
        /// 1) packs exp, frame, env and globals in state[0..3] and ignores arg.
        /// GenericInternalFunction (labels 2, 4 and 5) packs the term, env and globals in
        /// state[0..2], with the produced frame arriving as arg. Label 3 carries only the saved
        /// match frame. An unmatched label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 0:
                    {
                        result = this.MatchTail(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));

                    }
                    break;

                case 1:
                    {
                        // Chains the second and third alternatives of MatchPattern: the
                        // reference-type test now, then the DollarArray test lazily through label
                        // 0.
                        result = this.CheckTypeFrame(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]))
                          .interleave(new GenericPromise(this, 0, ((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])));
                    }
                    break;

                case 2:
                    {
                        result = this.BindAssertionVariable(((Sexp)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
                    }
                    break;

                case 3:
                    {
                        // Filters one StringEqualPredicate answer: a non-FALSE answer re-emits the
                        // saved frame, while FALSE emits nothing.
                        if (arg != Globals.FALSE)
                            result = (Flowable)((Flowable)state[0]);
                        else
                            return KStream.theEmptyStream;
                    }
                    break;

                case 4:
                    {
                        result = this.MatchAndSolve(((Sexp)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));

                    }
                    break;

                case 5:
                    {
                        result = this.MatchSingleArgument(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Bodies of the ifinternalfunction branches used in execbody, each evaluated against the
        /// current env. An unmatched label yields null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;

            switch (label)
            {
                case 1699:
                    {
                        result = Compound.nil;
                    }
                    break;

                case 1700:
                    {
                        // The argument list is (CompleteName of LeftSide, Dot, ClassKeyword). The
                        // first element comes from MUtils.theexecuting applied to the CompleteName
                        // selector and the LeftSide value.
                        result = env.lookupVariable(SymbolCatalog.StringAppend)
                          .apply(
                          MUtils.theexecuting(
                              new Compound(SymbolCatalog.CompleteName,
                                  Compound.nil),
                              env.lookupVariable(SymbolCatalog.LeftSide)
                          ).cross(Compound.consFunc,
                            ((Sexp)InteropConstants.Dot).cross(
                              Compound.consFunc,
                              ((Sexp)InteropConstants.ClassKeyword).cross(
                                      Compound.consFunc,
                                      Compound.nil))),
                            null,
                            globals
                        );
                    }
                    break;

                case 1697:
                    {
                        // Calls SetContextClassification as resolved by MUtils.theexecuting on
                        // LeftSide, with a one-element list holding ExpressionName.
                        result = (MUtils.theexecuting(
                              new Compound(SymbolCatalog.SetContextClassification,
                                  Compound.nil),
                            env.lookupVariable(SymbolCatalog.LeftSide)
                          ).apply(
                          env.lookupVariable(SymbolCatalog.ExpressionName)
                          .cross(Compound.consFunc, Compound.nil),
                          null,
                          globals));
                    }
                    break;

                case 1698:
                    {
                        // Same call as label 1697, but the argument is TypeName instead of
                        // ExpressionName.
                        result = MUtils.theexecuting(
                              new Compound(SymbolCatalog.SetContextClassification,
                                  Compound.nil),
                              env.lookupVariable(SymbolCatalog.LeftSide)
                           ).apply(
                           env.lookupVariable(SymbolCatalog.TypeName)
                           .cross(Compound.consFunc, Compound.nil),
                           null,
                           globals);
                    }
                    break;

            }
            return result;
        }

        /// <summary>
        /// Passes DollarDot to the base constructor and stores e and g in the inherited fields. It
        /// marks the instance as type VjReference and binds VjReference in e to this instance.
        /// </summary>
        public AssertionForm(Environment e, Globals g)
            : base(SymbolCatalog.DollarDot)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VjReference;
            e.defineVariable(SymbolCatalog.VjReference, this);
        }

    }
}
