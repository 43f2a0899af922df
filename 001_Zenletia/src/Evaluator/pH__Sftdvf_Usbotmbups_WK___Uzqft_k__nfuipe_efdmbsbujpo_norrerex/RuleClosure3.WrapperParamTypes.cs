/*
 * Rule-closure clauses that match s-expressions against fixed functor shapes and then evaluate
 * over the resulting bindings. Here they recognise zero-argument access-modifier terms and check
 * whether a parameter's type wraps a primitive. Each Parse…Functor step tests the head functor,
 * then a CheckEnd or Bind step tests the argument count and returns a frame of bindings; a failed
 * match returns KStream.theEmptyStream. The evaluating methods read a variable's first solution,
 * try matchers in a fixed order, adjoin the first matching frame to the environment and evaluate
 * in it, falling back to Globals.FALSE. The wrapper branch updates the shared WrapperTypes
 * variable, and ExecuteWithSolutions passes a warning to AddPreStats on StatementsControl.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;


    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Yields the public-keyword match interleaved with a GenericPromise built from this
        /// closure, selector 11 and the same four arguments; f0 keeps the frame exactly as it was
        /// passed in.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe,
                                Environment env, Globals globals)
        {
            Frame f0 = cframe;
            Flowable matched;

            // matched is not tested for emptiness before use; an empty match is still interleaved
            // with the promise.
            matched = this.ParseFifthFunctor(exp, cframe, env, globals);

            {
                return matched.interleave(new GenericPromise(
                    this,
                    11,
                    new object[] { exp, f0, env, globals }
                ));
            }


        }
        /// <summary>
        /// ExpandSecondClause through ExpandFifthClause each forward to one zero-argument keyword
        /// matcher: second to ProtectedOverridedKeyword, third to DefaultAccessKeyword, fourth to
        /// ProtectedKeyword and fifth to PrivateKeyword.
        /// </summary>
        public Flowable ExpandSecondClause(Sexp exp, Frame cframe,
                                Environment env, Globals globals)
        {
            return this.ParseFirstFunctor(exp, cframe, env, globals);
        }
        public Flowable ExpandThirdClause(
                            Sexp exp,
                            Frame cframe,
                            Environment env,
                            Globals globals)
        {
            return this.ParseSecondFunctor(exp, cframe, env, globals);
        }
        public Flowable ExpandFourthClause(Sexp exp, Frame cframe,
                                Environment env, Globals globals)
        {
            return this.ParseThirdFunctor(exp, cframe, env, globals);
        }
        public Flowable ExpandFifthClause(Sexp exp, Frame cframe,
                                Environment env, Globals globals)
        {
            return this.ParseFourthFunctor(exp, cframe, env, globals);
        }
        public Flowable ParseFirstFunctor(Sexp exp, Frame cframe,
                    Environment env, Globals globals)
        {
            // The functor check returns null for any other shape; on success the cdr of the
            // returned compound holds the arguments, which must be empty for the match to succeed.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ProtectedOverridedKeyword))
                != null)
                return this.CheckEndOfFirstArguments((Compound)(exp).cdr,
                          cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for an empty argument list and returns the incoming frame unchanged as the
        /// single solution; for example (keyword) matches, while (keyword x) gives the empty
        /// stream. The other CheckEnd methods follow the same rule.
        /// </summary>
        public Flowable CheckEndOfFirstArguments(Compound exp, Frame cframe,
                    Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return KStream.theEmptyStream;
        }
        public Flowable ParseSecondFunctor(Sexp exp, Frame cframe,
                                    Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DefaultAccessKeyword))
                != null)
                return this.CheckEndOfSecondArguments((Compound)(exp).cdr,
                       cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable CheckEndOfSecondArguments(Compound exp, Frame cframe,
                         Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return KStream.theEmptyStream;
        }
        public Flowable ParseThirdFunctor(Sexp exp, Frame cframe,
                                       Environment env,
                                       Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ProtectedKeyword))
                != null)
                return this.CheckEndOfThirdArguments((Compound)(exp).cdr,
                              cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable CheckEndOfThirdArguments(Compound exp, Frame cframe,
                       Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return KStream.theEmptyStream;
        }
        public Flowable ParseFourthFunctor(Sexp exp, Frame cframe,
                           Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.PrivateKeyword))
                != null)
                return this.CheckEndOfFourthArguments((Compound)(exp).cdr,
                              cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable CheckEndOfFourthArguments(Compound exp, Frame cframe,
                        Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// This is the public-keyword matcher used by EvaluateInterleaved; no Expand method here
        /// forwards to it.
        /// </summary>
        public Flowable ParseFifthFunctor(Sexp exp, Frame cframe,
                            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.PublicKeyword))
                != null)
                return this.CheckEndOfFifthArguments((Compound)(exp).cdr,
                              cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable CheckEndOfFifthArguments(Compound exp, Frame cframe,
                            Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Params to the sole element of a one-element list in a fresh frame. An empty list,
        /// or one with two or more elements, yields the empty stream. The element is cast to
        /// Flowable, so it must be one.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame te = PairFrame.nil;
            if (exp != Compound.nil
                    && exp.cdr == Compound.nil)
            {
                te = te.addBinding(new Binding(
                       TranslationSymbols.Params, (Flowable)(exp.car)));

                return te;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable RunWithEnvironment(Environment env, Globals globals)
        {
            return this.ExecuteWithSolutions(env, globals);
        }
        /// <summary>
        /// Tries two clauses in order. The first matches a three-element Epair and passes a warning
        /// on; the second is a catch-all that returns nil.
        /// </summary>
        public Flowable ExecuteWithSolutions(Environment env, Globals globals)
        {
            // getHead takes only the first solution of Params; later solutions are not examined.
            Sexp value = env.lookupVariable(TranslationSymbols.Params).getHead();
            Flowable matched;
            Frame f0 = PairFrame.nil;
            // The head of a successful match is the bound frame. Adjoining it makes Wrapper, Cts
            // and PrimType readable as variables in the call below.
            if ((matched = this.ParseSixthFunctor(value, f0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());

                // Builds the list (LogOverloadedMethodsWithPrimitiveWrapper Wrapper Cts PrimType)
                // and applies PrintWarning to it. That result is wrapped in a one-element list and
                // passed to the AddPreStats method run on the StatementsControl object. Each
                // argument list is assembled by crossing values with consFunc onto Compound.nil.
                return MUtils.theexecuting(new Compound(TranslationSymbols.AddPreStats, Compound.nil),
                env.lookupVariable(TranslationSymbols.StatementsControl)).apply(
            env.lookupVariable(TranslationSymbols.PrintWarning).apply(
            env.lookupVariable(TranslationSymbols.LogOverloadedMethodsWithPrimitiveWrapper).cross(
            Compound.consFunc, env.lookupVariable(TranslationSymbols.Wrapper).cross(
            Compound.consFunc, env.lookupVariable(TranslationSymbols.Cts).cross(
            Compound.consFunc, env.lookupVariable(TranslationSymbols.PrimType).cross(
            Compound.consFunc, Compound.nil)))), null, globals).cross(
            Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((matched = this.PassThroughFrame2(value,
                        PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Matches any expression without binding anything and returns the given frame, so it
        /// serves as the fallback clause in ExecuteWithSolutions.
        /// </summary>
        public Flowable PassThroughFrame2(
                          Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Accepts only an Epair functor and hands its arguments to BindThreeArguments.
        /// </summary>
        public Flowable ParseSixthFunctor(Sexp exp, Frame cframe,
                                  Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.Epair))
                != null)
                return BindThreeArguments((Compound)(exp).cdr,
                               cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Wrapper, Cts and PrimType to the three arguments in order, so (Epair w c p) gives
        /// Wrapper=w, Cts=c and PrimType=p. The length test comes before the car/cdr walk, so that
        /// walk stays within the list; any other count yields the empty stream.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe,
                   Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.Wrapper, (Flowable)(exp.car)));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.Cts, (Flowable)(exp.car)));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.PrimType, (Flowable)(exp.car)));
                exp = exp.cdr;

                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Works like BindSingleArgument but binds Param, the value that DefineAndForceSolutions
        /// passes to GetTypeSymbol.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame te = PairFrame.nil;
            if (exp != Compound.nil
                    && exp.cdr == Compound.nil)
            {
                te = te.addBinding(new Binding(
                       TranslationSymbols.Param, (Flowable)(exp.car)));
                return te;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines CompleteParamType as GetTypeSymbol applied to (Param) and forces all its
        /// solutions before ResolveBranches reads the head of that variable.
        /// </summary>
        public Flowable DefineAndForceSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(
                TranslationSymbols.CompleteParamType, env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(
                env.lookupVariable(TranslationSymbols.Param).cross(
                Compound.consFunc, Compound.nil), null, globals)))
                .forceAllSolutions();
            return this.ResolveBranches(env, globals);
        }
        /// <summary>
        /// Takes the first solution of CompleteParamType. If BindTypedExpression matches it, the
        /// result is TypeSymbol looked up after adjoining that frame. Otherwise BindExpression2
        /// binds the whole value as PossibleWrapper and the search continues in
        /// DefineSecondAndForce.
        /// </summary>
        public Flowable ResolveBranches(Environment env, Globals globals)
        {
            Sexp value = env.lookupVariable(TranslationSymbols.CompleteParamType).getHead();
            Flowable matched;
            Frame f0 = PairFrame.nil;
            if ((matched = this.BindTypedExpression(value, PairFrame.nil, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());

                return env.lookupVariable(
                    TranslationSymbols.TypeSymbol);
            }
            else if ((matched = this.BindExpression2(
            value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                return this.DefineSecondAndForce(env.adjoin((Frame)matched.getHead()), globals);

            else return Globals.FALSE;
        }
        /// <summary>
        /// Defines ResType as EquivalentPrimitive applied to (PossibleWrapper) and forces its
        /// solutions before ResolveSecondBranches inspects the head.
        /// </summary>
        public Flowable DefineSecondAndForce(Environment env, Globals globals)
        {

            ((Sexp)env.defineVariable(
                TranslationSymbols.ResType, env.lookupVariable(
            TranslationSymbols.EquivalentPrimitive).apply(env.lookupVariable(
            TranslationSymbols.PossibleWrapper).cross(Compound.consFunc, Compound.nil),
            null, globals))).forceAllSolutions();
            return this.ResolveSecondBranches(env, globals);

        }
        /// <summary>
        /// The stricter ParseEighthFunctor is tried first: a two-element Epair whose first element
        /// is a VjPrimitiveType gets recorded in WrapperTypes. Any other two-element Epair falls to
        /// ParseSeventhFunctor, which only returns its first element. Swapping the two tests would
        /// let the seventh clause catch every pair, so the recording branch would never run.
        /// </summary>
        public Flowable ResolveSecondBranches(Environment env, Globals globals)
        {
            Sexp value = env.lookupVariable(TranslationSymbols.ResType).getHead();
            Flowable matched;
            Frame f0 = PairFrame.nil;
            if ((matched = this.ParseEighthFunctor(
            value, f0, env, globals)) != KStream.theEmptyStream)
                return this.ApplyAppendAndForce(
                        env.adjoin((Frame)matched.getHead()), globals);
            else if ((matched = this.ParseSeventhFunctor(
                        value, f0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                return env.lookupVariable(TranslationSymbols.P1);
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts only an Epair functor and hands its arguments to BindTwoArguments.
        /// </summary>
        public Flowable ParseSeventhFunctor(Sexp exp, Frame cframe,
                                       Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.Epair))
                != null)
                return this.BindTwoArguments((Compound)(exp).cdr,
                              cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds P1 and P2 to a two-element list, so (Epair a b) gives P1=a and P2=b; any other
        /// length yields the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe,
                           Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.P1, (Flowable)(exp.car)));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.P2, (Flowable)(exp.car)));
                exp = exp.cdr;

                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Appends one entry to the shared WrapperTypes list and returns P1, the primitive element
        /// of ResType. Cts here is the second element bound by BindTypedArguments.
        /// </summary>
        public Flowable ApplyAppendAndForce(Environment env, Globals globals)
        {



            // The new entry is Epair applied to three values: the result of GetCompleteName run on
            // PossibleWrapper, then Cts, then GetCompleteName run on P1. The old list is joined to
            // this one-entry list with appendFunc and passed through Segment. setVariable stores
            // the result, and its return value is forced.
            env.setVariable(TranslationSymbols.WrapperTypes, env.lookupVariable(TranslationSymbols.Segment).apply(
                env.lookupVariable(TranslationSymbols.WrapperTypes).cross(Compound.appendFunc,
                env.lookupVariable(TranslationSymbols.Epair).apply(
                MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName, Compound.nil),
                env.lookupVariable(TranslationSymbols.PossibleWrapper)).apply
            (Compound.nil, null, globals).cross(Compound.consFunc,
            env.lookupVariable(TranslationSymbols.Cts).cross(Compound.consFunc,
            MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName, Compound.nil),
            env.lookupVariable(TranslationSymbols.P1)
                ).apply(Compound.nil, null, globals)
                .cross(Compound.consFunc, Compound.nil)))
                , null, globals).cross(Compound.consFunc, Compound.nil)
               ), null, globals
            )).forceAllSolutions();

            return env.lookupVariable(TranslationSymbols.P1);
        }
        public Flowable ParseEighthFunctor(Sexp exp, Frame cframe,
                  Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.Epair))
                != null)
                return this.BindTypedArguments((Compound)(exp).cdr,
                            cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses the same two-element shape as BindTwoArguments, but the first element must pass
        /// AMHelper.isType for VjPrimitiveType, or the match fails before anything is bound. The
        /// second element is bound as Cts, not P2.
        /// </summary>
        public Flowable BindTypedArguments(Compound exp, Frame cframe,
                                  Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                if (AMHelper.isType(
                            TranslationSymbols.VjPrimitiveType, exp.car, env, globals))
                    cframe = cframe.addBinding(new Binding(
                        TranslationSymbols.P1, (Flowable)(exp.car)));
                else return KStream.theEmptyStream;
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.Cts, (Flowable)(exp.car)));
                exp = exp.cdr;

                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Catch-all matcher: binds the whole expression as PossibleWrapper without any shape
        /// check.
        /// </summary>
        public Flowable BindExpression2(Sexp expr, Frame cframe,
                                  Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(
                    TranslationSymbols.PossibleWrapper, (Flowable)expr));
            return cframe;
        }
    }
}
