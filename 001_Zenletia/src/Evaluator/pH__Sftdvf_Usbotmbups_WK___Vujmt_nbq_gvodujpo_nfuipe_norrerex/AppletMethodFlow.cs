/*
 * Rewrites a single argument expression for a Kablok closure, using one of four rules chosen by
 * closure id. apply checks that exactly one argument came in, binds it to BodySymbol in a fresh
 * frame, adjoins that frame to the closure's environment and runs the matching Evaluate method.
 * Each Evaluate body tries to match a SeqSymbol functor form; on a match it builds a new
 * expression by applying functions looked up in the environment, and otherwise it binds the
 * argument to BdSymbol and returns it unchanged. When the argument list is not one element long,
 * apply falls back on its exp parameter.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_nbq_gvodujpo_nfuipe_norrerex {
	using StringAtoms = Zenletia.Evaluator.MapFunctionMethod.StringAtoms;
	using SymbolAtoms = Zenletia.Evaluator.MapFunctionMethod.SymbolAtoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


    

    /// <summary>
    /// Each instance runs one rule, fixed at construction by closureid; the environment handed to
    /// the base constructor is the one apply extends with argument bindings.
    /// </summary>
    public class AppletMethodFlow:ClosureAtom {
        #region Methods

        /// <summary>
        /// Accepts exactly one argument: for (x) it returns a frame binding BodySymbol to x, while
        /// an empty list or (x y) yields the empty stream, which apply treats as a failed binding.
        /// BindSoleArgument, BindThirdArgument and BindFourthArgument repeat the same check.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil) {
                result = result.addBinding(new Binding(SymbolAtoms.BodySymbol, exp.car));

                return result;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable Evaluate(Environment env, Globals globals) {
            return EvaluateBody(env,globals);
        }

        public Flowable EvaluateBody(Environment env, Globals globals) {
            // getHead takes the first value of the Flowable bound to BodySymbol, which is the
            // expression the binding step stored.
            Sexp argument = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable match = null;

            // Matching starts from an empty frame, so only bindings made by this rule are adjoined
            // below.
            Frame rframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // The rule fires only for a SeqSymbol form with nothing after the head; for example
            // (Seq) matches, but (Seq a) fails in MatchEndOfArguments and reaches the fallback.
            if ((match = MatchFunctorArguments(argument, rframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                // Builds the result inside out: the object returned by MUtils.theexecuting for the
                // list holding AppendNamesSymbol and the AppletVarSymbol binding is applied to no
                // arguments. That value is consed onto nil as the sole argument of the IdSymbol
                // function, whose result becomes the sole argument of ReturnSymbol, and that in
                // turn of SeqSymbol. Each function is looked up in the adjoined environment at
                // call time.
                return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(MUtils.theexecuting(new Compound((Sexp)SymbolAtoms.AppendNamesSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.AppletVarSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((match = BindResult(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                // Returns the incoming argument, so an expression this rule does not recognise
                // passes through untouched.
                return env.lookupVariable(SymbolAtoms.BdSymbol);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Adds a BdSymbol binding for expr to cframe and returns the frame addBinding gives back;
        /// it never returns the empty stream.
        /// </summary>
        public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, expr));

            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when the expression is not accepted as
        /// a SeqSymbol form; otherwise its returned value is cast to Compound and only its cdr, the
        /// elements after the head, is checked further.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return MatchEndOfArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the frame as it stands only for an empty remainder, so no element may
        /// follow the functor.
        /// </summary>
        public Flowable MatchEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindSoleArgument(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil) {
                result = result.addBinding(new Binding(SymbolAtoms.BodySymbol, exp.car));

                return result;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable EvaluateAlternate(Environment env, Globals globals) {
            return EvaluateAlternateBody(env,globals);
        }

        public Flowable EvaluateAlternateBody(Environment env, Globals globals) {
            Sexp argument = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable match = null;

            Frame rframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // Unlike the other rules, this one accepts a SeqSymbol form with any number of
            // elements after the head, because ExpandArguments never returns the empty stream.
            if ((match = MatchAlternateFunctor(argument, rframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                // Builds a Seq call whose argument list starts with one Assign call, followed by
                // the contents of S1 joined with appendFunc. Assign gets two arguments: Dot
                // applied to the result of This() and BackColorName, and Dot applied to
                // Id(ColorName) and LightGrayName. Example: for (Seq a b), S1 holds a and b, so
                // Seq receives the assignment, then a, then b.
                return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ThisSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)StringAtoms.BackColorName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((Sexp)StringAtoms.ColorName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)StringAtoms.LightGrayName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, Compound.nil)), null, globals);
            }
            else if ((match = BindAlternateResult(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                return env.lookupVariable(SymbolAtoms.BdSymbol);
            }
            else
                return Globals.FALSE;
        }

        public Flowable BindAlternateResult(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, expr));

            return cframe;
        }

        /// <summary>
        /// Same SeqSymbol check as MatchFunctorArguments, but the remainder is captured instead of
        /// being required to be empty.
        /// </summary>
        public Flowable MatchAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return ExpandArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable ExpandArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S1 to a SegmentAtom over the whole remainder, so (Seq) gives an empty segment and
        /// (Seq a b) a segment holding a and b.
        /// </summary>
        public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, new SegmentAtom(exp, Compound.nil))));
        }

        public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil) {
                result = result.addBinding(new Binding(SymbolAtoms.BodySymbol, exp.car));

                return result;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable EvaluateThird(Environment env, Globals globals) {
            return EvaluateThirdBody(env,globals);
        }

        public Flowable EvaluateThirdBody(Environment env, Globals globals) {
            Sexp argument = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable match = null;

            Frame rframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // Rules three and four accept only a bare (Seq), as in the first rule.
            if ((match = MatchThirdFunctor(argument, rframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                // Rewrites (Seq) to Seq(Return(Id(NullKeyword))), each call getting a
                // single-element argument list; EvaluateFourthBody builds the same expression.
                return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((Sexp)StringAtoms.NullKeyword).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((match = BindThirdResult(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                return env.lookupVariable(SymbolAtoms.BdSymbol);
            }
            else
                return Globals.FALSE;
        }

        public Flowable BindThirdResult(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, expr));

            return cframe;
        }

        public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return MatchThirdEnd(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty remainder keeps the frame; any trailing element gives the empty stream.
        /// </summary>
        public Flowable MatchThirdEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil) {
                result = result.addBinding(new Binding(SymbolAtoms.BodySymbol, exp.car));

                return result;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable EvaluateFourth(Environment env, Globals globals) {
            return EvaluateFourthBody(env,globals);
        }

        public Flowable EvaluateFourthBody(Environment env, Globals globals) {
            Sexp argument = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable match = null;

            Frame rframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            if ((match = MatchFourthFunctor(argument, rframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((Sexp)StringAtoms.NullKeyword).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((match = BindFourthResult(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());

                return env.lookupVariable(SymbolAtoms.BdSymbol);
            }
            else
                return Globals.FALSE;
        }

        public Flowable BindFourthResult(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, expr));

            return cframe;
        }

        public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return MatchFourthEnd(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFourthEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        #endregion
        /// <summary>
        /// Selects which rule apply runs; values outside 0 to 3 match no case.
        /// </summary>
        private int closureid = (0);

        public AppletMethodFlow(int cid, Environment env, Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Id 3 uses the first rule, 2 the alternate one, 1 the third and 0 the fourth.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;

            switch (this.closureid) {
            case 3:
                bindings = BindFirstArgument(((Compound)args),((Environment)env),((Globals)globals));
                // Evaluation runs in a new environment formed by adjoining the BodySymbol frame to
                // the closure's env, which is how the Evaluate body finds the argument.
                if ((bindings) != KStream.theEmptyStream)
                    result = Evaluate(env.adjoin((Frame)bindings.getHead()), globals);
                break;
            case 2:
                bindings = BindSoleArgument(((Compound)args),((Environment)env),((Globals)globals));
                if ((bindings) != KStream.theEmptyStream)
                    result = EvaluateAlternate(env.adjoin((Frame)bindings.getHead()), globals);
                break;
            case 1:
                bindings = BindThirdArgument(((Compound)args),((Environment)env),((Globals)globals));
                if ((bindings) != KStream.theEmptyStream)
                    result = EvaluateThird(env.adjoin((Frame)bindings.getHead()), globals);
                break;
            case 0:
                bindings = BindFourthArgument(((Compound)args),((Environment)env),((Globals)globals));
                if ((bindings) != KStream.theEmptyStream)
                    result = EvaluateFourth(env.adjoin((Frame)bindings.getHead()), globals);
                break;
            }
            // For a closureid outside 0 to 3, bindings stays null, this test fails and null is
            // returned. When the argument count is wrong, a CallXOperatorSymbol exp gives the
            // empty stream, any other symbol is returned as itself, and anything else, including
            // null, raises UnknownErrorException with exp's text or "Out of the language".
            if (bindings == KStream.theEmptyStream)
                if (exp == SymbolAtoms.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return result;
        }

    }

}
