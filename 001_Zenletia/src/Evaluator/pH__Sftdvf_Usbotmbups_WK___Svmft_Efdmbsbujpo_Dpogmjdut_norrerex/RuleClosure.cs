/*
 * Implements three rewriting rules in one closure, and the closure id given at construction picks
 * which one `apply` runs. Rule 1 writes its single argument into the BadParameterNameToSearch
 * variable. Rule 2 matches Dot(Id(BaseName), OnPaintName) followed by Param(Id(x)), where
 * StringEquals holds between x and that variable, and rewrites the pair into a Call form. Rule 0
 * yields nil when the InitQuery test passes. Each matcher returns a frame or the empty stream, and
 * results with several values are resumed through GenericInternalFunction continuations that
 * re-enter `call` with a label and captured state.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.environments;

    /// <summary>
    /// Rule 2 compares against the value rule 1 stores in the environment, so which rules have run
    /// before decides what rule 2 can match.
    /// </summary>
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Resolves the branch labels handed to ifinternalfunction in EvaluateTruthTest: 3501
        /// yields the TRUE constant and 3502 yields FALSE. Any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable retvalue = null;
            switch(label)
            {
                case 3501:
                {
                    retvalue = Globals.TRUE;
                    break;
                }
                case 3502:
                {
                    retvalue = Globals.FALSE;
                    break;
                }
            }
            return retvalue;
        }
        /// <summary>
        /// Selects the rule that `apply` runs: 0, 1 or 2. With any other id no case runs, options
        /// stays null, the fallback is skipped because null is not the empty stream, and `apply`
        /// returns null.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The environment is handed to the base class and becomes the `env` field that `apply` and
        /// `call` adjoin frames onto.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Entry matcher for rule 2, starting from an empty frame. The first argument must match
        /// the Dot pattern. Each frame that survives is passed by continuation label 4 to
        /// MatchSingleArgument together with the remaining arguments. An empty argument list gives
        /// the empty stream.
        /// </summary>
        public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object) exp != (object) Compound.nil )
            {
                return this.MatchPatternHead(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After the Dot pattern exactly one argument must remain. For example, three arguments in
        /// total leave two here, which gives the empty stream.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil )
            {
                return MatchHeadFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A null result from wfeFunctorCheckExpression means exp is not a Param form. A non-null
        /// result is treated as a compound whose cdr holds the form's operands.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exps = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SpecialFormSymbols.ParamSymbol );
            if( (object) exps != null )
            {
                return MatchSingleBody(((Compound) (object) (exps)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Param form must have exactly one operand, and that operand must itself be an Id
        /// form.
        /// </summary>
        public Flowable MatchSingleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil )
            {
                return MatchSecondFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same functor check as MatchHeadFunctor, but for IdSymbol. Here it is applied to the
        /// operand of Param.
        /// </summary>
        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exps = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SpecialFormSymbols.IdSymbol );
            if( (object) exps != null )
            {
                return MatchPairOfArguments(((Compound) (object) (exps)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Id form must have exactly one operand. That operand is bound to Name, and the frame
        /// is then filtered by the string comparison.
        /// </summary>
        public Flowable MatchPairOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil )
            {
                return ApplyMatchResult(BindPatternHead(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Keeps the match frame only if the comparison holds. An empty comparison drops it, and a
        /// singleton FALSE drops it. Any other singleton returns the frame itself. A longer stream
        /// is filtered per element through label 3, which keeps the frame for each non-FALSE
        /// element.
        /// </summary>
        public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object) matchresult == (object) KStream.theEmptyStream )
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable outcome = null;
                // Adjoining the frame makes Name visible to BuildMatchBindings, and the comparison
                // is evaluated in that extended environment.
                outcome = BuildMatchBindings(env.adjoin(((Frame) (object) (matchresult))), globals);
                if ((object) outcome == (object) KStream.theEmptyStream )
                {
                    outcome = KStream.theEmptyStream;
                }
                else if (outcome.isSingletonStream())
                {
                    if ((object) outcome != (object) Globals.FALSE )
                    {
                        outcome = matchresult;
                    }
                    else
                    {
                        outcome = KStream.theEmptyStream;
                    }
                }
                else
                {
                    outcome = outcome.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[] { matchresult }));
                }
                return outcome;
            }
        }

        /// <summary>
        /// Applies whatever StringEqualsSymbol is bound to. Its argument is the two-element list
        /// (Name, BadParameterNameToSearch), built by crossing each value with consFunc onto nil.
        /// </summary>
        public Flowable BuildMatchBindings(Environment env, Globals globals)
        {
                    return env.lookupVariable(SpecialFormSymbols.StringEqualsSymbol).apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BadParameterNameToSearchSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds Name to the matched operand. The caller uses the frame that is returned, so the
        /// binding lives in that frame.
        /// </summary>
        public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol, ((Flowable) (exp))));
            return cframe;
        }

        /// <summary>
        /// Requires exp to be a Dot form, then hands its operands to MatchPatternTail. Anything
        /// else gives the empty stream.
        /// </summary>
        public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exps = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SpecialFormSymbols.DotFormSymbol );
            if( (object) exps != null )
            {
                return MatchPatternTail(((Compound) (object) (exps)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first Dot operand must match Id(BaseName). The remaining operands travel with
        /// continuation label 2 to MatchLiteralMarker for each resulting frame. A Dot form with no
        /// operands gives the empty stream.
        /// </summary>
        public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp != (object) Compound.nil )
            {
                return MatchFirstPattern(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain, and it must be equalp to OnPaintName. The frame passes
        /// through with no new binding. For example, Dot(Id(BaseName), OnPaintName) matches, but
        /// adding a third operand fails here.
        /// </summary>
        public Flowable MatchLiteralMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil && exp.car.equalp( (Sexp) StringConstants.OnPaintName ) )
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the first Dot operand to be an Id form. Its operands then go to
        /// MatchLiteralTail.
        /// </summary>
        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exps = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SpecialFormSymbols.IdSymbol );
            if( (object) exps != null )
            {
                return MatchLiteralTail(((Compound) (object) (exps)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Id form must hold exactly BaseName. Nothing is bound, so a match returns the
        /// incoming frame unchanged.
        /// </summary>
        public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil && exp.car.equalp( (Sexp) StringConstants.BaseName ) )
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 2's result by applying the functions bound to each symbol in env. Given Name
        /// bound to x, it evaluates Call(Dot(Id(BaseName), OnPaintName), Param(Id(StringAppend(x,
        /// EventArgName)))). Each argument list is built by crossing values with consFunc onto nil.
        /// </summary>
        public Flowable BuildRuleExpression(Environment env, Globals globals)
        {
                    return env.lookupVariable(SpecialFormSymbols.CallSymbol).apply(env.lookupVariable(SpecialFormSymbols.DotFormSymbol).apply(env.lookupVariable(SpecialFormSymbols.IdSymbol).apply(((Sexp) StringConstants.BaseName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) StringConstants.OnPaintName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SpecialFormSymbols.ParamSymbol).apply(env.lookupVariable(SpecialFormSymbols.IdSymbol).apply(env.lookupVariable(SpecialFormSymbols.StringAppendSymbol).apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross((InternalFunction) Compound.consFunc, ((Sexp) StringConstants.EventArgName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 1's matcher. Exactly one argument binds Variable in a fresh frame. Zero arguments,
        /// or more than one, give the empty stream.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil )
            {
                cframe = cframe.addBinding(new Binding(SpecialFormSymbols.VariableSymbol, ((Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Copies Variable's looked-up value into BadParameterNameToSearch, the variable that
        /// BuildMatchBindings later reads. Whatever setVariable returns becomes rule 1's result.
        /// </summary>
        public Flowable SetBoundVariable(Environment env, Globals globals)
        {
            return env.setVariable(SpecialFormSymbols.BadParameterNameToSearchSymbol, env.lookupVariable(SpecialFormSymbols.VariableSymbol));
        }

        /// <summary>
        /// Rule 0's matcher. Exactly one argument is accepted and bound to Name. The frame is then
        /// kept or dropped by the InitQuery test.
        /// </summary>
        public Flowable MatchVariableRule(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((object) exp != (object) Compound.nil ) && (object) exp.cdr == (object) Compound.nil )
            {
                return ApplyVariableMatch(BindVariablePattern(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same filtering scheme as ApplyMatchResult, but it uses EvaluateTruthTest and resumes
        /// through continuation label 0.
        /// </summary>
        public Flowable ApplyVariableMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object) matchresult == (object) KStream.theEmptyStream )
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable outcome = null;
                outcome = EvaluateTruthTest(env.adjoin(((Frame) (object) (matchresult))), globals);
                if ((object) outcome == (object) KStream.theEmptyStream )
                {
                    outcome = KStream.theEmptyStream;
                }
                else if (outcome.isSingletonStream())
                {
                    if ((object) outcome != (object) Globals.FALSE )
                    {
                        outcome = matchresult;
                    }
                    else
                    {
                        outcome = KStream.theEmptyStream;
                    }
                }
                else
                {
                    outcome = outcome.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[] { matchresult }));
                }
                return outcome;
            }
        }

        /// <summary>
        /// Maps each value of InitQuery through ifinternalfunction with labels 3502 and 3501.
        /// ifmethod turns those labels into FALSE and TRUE, so the outcome holds only those
        /// constants. Name is not read here.
        /// </summary>
        public Flowable EvaluateTruthTest(Environment env, Globals globals)
        {
                    return env.lookupVariable(SpecialFormSymbols.InitQuerySymbol).flatmap((InternalFunction) new ifinternalfunction(3502, 3501, this, env, globals));
        }

        /// <summary>
        /// Binds Name to the single argument of rule 0. The test in EvaluateTruthTest does not
        /// depend on this binding.
        /// </summary>
        public Flowable BindVariablePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol, ((Flowable) (exp))));
            return cframe;
        }

        /// <summary>
        /// Rule 0's result is always nil, whatever the environment holds.
        /// </summary>
        public Flowable EmptyResult(Environment env, Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects created above. Labels 0
        /// and 3 keep the captured frame when arg is not FALSE. Labels 2 and 4 resume rule 2
        /// matching with arg as the current frame. Labels 1 and 5 build a result for one match.
        /// Unknown labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retvalue = null;
            switch(label)
            {
                case 0:
                {
                    if ((object) arg != (object) Globals.FALSE )
                    {
                        retvalue = ((Flowable) (state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                case 1:
                {
                    // Adjoins the frame held at arg's head onto this closure's own env field, not
                    // an environment from state. The result is stored in the static
                    // InternalFunction.addjoinresult before it is used.
                    InternalFunction.addjoinresult = env.adjoin((Frame) (object) (arg.getHead()));
                    retvalue = EmptyResult(InternalFunction.addjoinresult, (Globals) (state[0]));
                    break;
                }
                case 2:
                {
                    // State holds the remaining Dot operands, then the environment and globals, in
                    // the order packed by MatchPatternTail.
                    retvalue = MatchLiteralMarker((Compound) (state[0]), (Frame) (object) (arg), (Environment) (state[1]), (Globals) (state[2]));
                    break;
                }
                case 3:
                {
                    if ((object) arg != (object) Globals.FALSE )
                    {
                        retvalue = ((Flowable) (state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                case 4:
                {
                    // State holds the arguments after the first, then the environment and globals,
                    // as packed by EvaluateArguments.
                    retvalue = MatchSingleArgument((Compound) (state[0]), (Frame) (object) (arg), (Environment) (state[1]), (Globals) (state[2]));
                    break;
                }
                case 5:
                {
                    // Same adjoin step as label 1, but builds rule 2's Call expression for this
                    // match.
                    InternalFunction.addjoinresult = env.adjoin((Frame) (object) (arg.getHead()));
                    retvalue = BuildRuleExpression(InternalFunction.addjoinresult, (Globals) (state[0]));
                    break;
                }
            }
            return retvalue;
        }

        /// <summary>
        /// When exp is CallXOperatorSymbol, rules 0 and 2 expand every matching frame through
        /// flatmap. Otherwise only the first frame, taken with getHead, is used. Rule 1 always uses
        /// the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retvalue = null;
            Flowable options = null;
            switch(this.closureid)
            {
                case 2:
                {
                    options = EvaluateArguments(args, env, globals);
                    if ((object) options != (object) KStream.theEmptyStream )
                    {
                        if ((object) exp != (object) SpecialFormSymbols.CallXOperatorSymbol )
                        {
                            retvalue = BuildRuleExpression(env.adjoin((Frame) (object) (options.getHead())), globals);
                        }
                        else
                        {
                            retvalue = options.flatmap((InternalFunction) new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 1:
                {
                    options = BindSingleVariable(args, env, globals);
                    if ((object) options != (object) KStream.theEmptyStream )
                    {
                        retvalue = SetBoundVariable(env.adjoin((Frame) (object) (options.getHead())), globals);
                    }
                    break;
                }
                case 0:
                {
                    options = MatchVariableRule(args, env, globals);
                    if ((object) options != (object) KStream.theEmptyStream )
                    {
                        if ((object) exp != (object) SpecialFormSymbols.CallXOperatorSymbol )
                        {
                            retvalue = EmptyResult(env.adjoin((Frame) (object) (options.getHead())), globals);
                        }
                        else
                        {
                            retvalue = options.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                }
            }
            // Fallback when the chosen rule matched nothing. Under CallXOperatorSymbol the result
            // is the empty stream. A symbol exp is returned unchanged. Anything else throws, with
            // exp's text as the message, or "Out of the language" when exp is null.
            if ((object) options == (object) KStream.theEmptyStream )
            {
                if ((object) exp == (object) SpecialFormSymbols.CallXOperatorSymbol )
                {
                    retvalue = KStream.theEmptyStream;
                }
                else if( exp is SymbolAtom )
                {
                    retvalue = exp;
                }
                else
                {
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return retvalue;
        }
    }
}
