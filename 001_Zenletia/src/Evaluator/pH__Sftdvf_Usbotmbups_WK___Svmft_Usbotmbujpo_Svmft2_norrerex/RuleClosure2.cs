/*
 * Runs four translation rules as one closure, and the id given to the constructor picks which rule
 * apply runs. Each rule first matches the argument list against a pattern and builds a Frame of
 * bindings. The small match methods pass partial frames along through flatmap and interleave, and
 * integer labels send control back into call and ifmethod. The rule body then runs in the closure
 * environment adjoined with that frame. Two bodies translate a statement inside a block opened on
 * StatementsControl and close it depending on whether the result is a SecondaryEffectsExp. When
 * nothing matches, apply falls back on the kind of exp it received.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;

    /// <summary>
    /// Keeps its environment through ClosureAtom. A match method here returns a Frame on success,
    /// KStream.theEmptyStream for no match, or a lazy stream of frames built with flatmap or
    /// interleave.
    /// </summary>
    public  class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Receives the branch labels named by the ifinternalfunction objects built in
        /// MatchRuleHead, ResolveConditionalTail, ResolveAlternative and ResolveClauseValue. The
        /// labels come in pairs: 3582/3581, 3580/3579, 3578/3577 and 3576/3575. In each pair the
        /// higher label carries on with the next test and the lower one yields FALSE. Any other
        /// label leaves result null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 3581:
                    result = Globals.FALSE;
                    break;
                // Params has exactly one element, so the name is tested against the first prefix
                // rule.
                case 3582:
                    result = ApplyFirstRule(env, globals);
                    break;
                case 3579:
                    result = Globals.FALSE;
                    break;
                // Upper half of the range test. It is reached only after Letter1 passed the
                // LessOrEqual check against Code90Atom, and now Letter1 must also be at least
                // Code65Atom.
                case 3580:
                    result = env.lookupVariable(TranslatorSymbols.GreaterOrEqual).apply(env.lookupVariable(TranslatorSymbols.Letter1).cross(Compound.consFunc, AtomConstants.Code65Atom
                        .cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 3577:
                    result = Globals.FALSE;
                    break;
                // Params is empty, so the name is tested against the second prefix rule.
                case 3578:
                    result = TryConditionMatch(env, globals);
                    break;
                case 3575:
                    result = Globals.FALSE;
                    break;
                // Same lower-bound check as label 3580, but for the letter test of the second
                // prefix rule.
                case 3576:
                    result = env.lookupVariable(TranslatorSymbols.GreaterOrEqual).apply(env.lookupVariable(TranslatorSymbols.Letter1).cross(Compound.consFunc, AtomConstants.Code65Atom
                        .cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Pattern for closure 3. It takes the whole argument list, nil included, and binds it as
        /// one segment under Anything.
        /// </summary>
        public Flowable BindWholeExpression(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to the end of the list; iseg plays no part in it.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.Anything,
                new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body of closure 3: whatever the arguments were, the rule answers FALSE. It is also
        /// reached through call label 23.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Pattern for closure 2. The argument list must hold exactly one element, which is bound
        /// to Expression. Nil, or two or more arguments, give the empty stream. Example: (x) binds
        /// Expression to x, while (x y) fails.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
            {
                
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.Expression, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 2. The steps run in this order: open a block, translate Expression while
        /// it is open, roll back the logged instructions, then close the block. Each
        /// forceAllSolutions makes its lazy call run at that point, so the order holds. The outcome
        /// is decided only afterwards, from the saved TranslatedStat.
        /// </summary>
        public Flowable RunDefinition(Environment env, Globals globals)
        {
            // Invokes InitNewBlock, with no arguments, on the value bound to StatementsControl.
            MUtils.theexecuting(new Compound(TranslatorSymbols.InitNewBlock, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            // TranslatedStat is defined in this closure's environment so that CheckMatchResult can
            // read it back after the block is closed.
            env.defineVariable(TranslatorSymbols.TranslatedStat, (env.lookupVariable(TranslatorSymbols.ProcessStatementFromBlock))
                .apply((env.lookupVariable(TranslatorSymbols.Expression).cross(Compound.consFunc, Compound.nil)),
                    null, globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(TranslatorSymbols.RollbackLogInstructions, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            MUtils.theexecuting(new Compound(TranslatorSymbols.CloseBlock, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            // The rule's value comes only from the TRUE or FALSE test on the translated statement,
            // not from the block operations.
            return CheckMatchResult(env, globals);
        }

        /// <summary>
        /// Tests the head of TranslatedStat against two patterns in order. A SecondaryEffectsExp
        /// binds Result and gives TRUE. Anything else falls to KeepFrame, which matches without
        /// checking, and gives FALSE.
        /// </summary>
        public Flowable CheckMatchResult(Environment env, Globals globals)
        {
            Sexp head = env
                .lookupVariable(TranslatorSymbols.TranslatedStat).getHead();
            Flowable result = null;
            if (!((result = MatchTypedExpression(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(Sexp) result.getHead()));
                return Globals.TRUE;
            }
            else
            if (!((result = KeepFrame(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(Sexp) result.getHead()));
                return Globals.FALSE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Catch-all second pattern. It returns the frame it was given with no new bindings, so the
        /// second branch of its caller is taken whenever the first fails.
        /// </summary>
        public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when AMHelper.isType reports expr as a SecondaryEffectsExp, binding expr
        /// to Result. Any other expression gives no match.
        /// </summary>
        public Flowable MatchTypedExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(TranslatorSymbols.SecondaryEffectsExp, expr, env, globals))
                        cframe = cframe.addBinding(new Binding(TranslatorSymbols.Result, expr));
            else
                        return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Pattern for closure 1. There must be exactly one argument, and it must be a CallDecl
        /// form (see MatchWithFrame). Each frame that matches goes through label 21, which runs
        /// MatchRuleHead as a guard and keeps the frame only if the guard holds.
        /// </summary>
        public Flowable MatchOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                        return MatchExpression(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 21, new object[]{ env, globals }));
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for closure 1. If Params has exactly one element, label 3582 runs ApplyFirstRule;
        /// otherwise label 3581 gives FALSE. When that yields FALSE, label 19 checks whether Params
        /// is empty and, if so, runs TryConditionMatch. A one-element Params can therefore pass
        /// only by the first rule and an empty one only by the second. Any other length gives
        /// FALSE.
        /// </summary>
        public Flowable MatchRuleHead(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.IsEqual).apply(env.lookupVariable(TranslatorSymbols.SegmentLength).apply(env.lookupVariable(
                                TranslatorSymbols.Params).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                        AtomConstants.OneAtom
                        .cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3582,
                    3581, this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this,
                    19, new object[]{ env, globals }));
        }

        /// <summary>
        /// Delegates to MatchWithFrame, which matches the CallDecl form.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWithFrame(exp, cframe, env, globals);
        }

        /// <summary>
        /// Converts Name with StringToNumbers and examines only the head of the result. That head
        /// must be a segment: Code115Atom, Code101Atom, Code116Atom, then one element that passes
        /// the letter test in MatchPatternBody, then any rest. A match gives TRUE. Otherwise
        /// TryAlternativeRule matches as a catch-all and the result is FALSE.
        /// </summary>
        public Flowable ApplyFirstRule(Environment env, Globals globals)
        {
            Sexp head = env
            .lookupVariable(TranslatorSymbols.StringToNumbers).apply(env.lookupVariable(TranslatorSymbols.Name)
                    .cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (!((result = MatchSegment(head, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(Sexp) result.getHead()));
                return Globals.TRUE;
            }
            else
            if (!((result = TryAlternativeRule(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(Sexp) result.getHead()));
                return Globals.FALSE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Catch-all second pattern for ApplyFirstRule. It returns the frame unchanged, so any head
        /// that fails the prefix rule leads to FALSE.
        /// </summary>
        public Flowable TryAlternativeRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Anything other than a SegmentAtom fails at once; a segment is unwrapped to its element
        /// list before the prefix walk.
        /// </summary>
        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                        return MatchKeywordPrefix(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Consumes three fixed elements in order, and a short list or any mismatch gives the empty
        /// stream. Example: the elements (Code115Atom Code101Atom Code116Atom v w) reach the last
        /// step with v as the tested element and (w) as the rest.
        /// </summary>
        public Flowable MatchKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.Code115Atom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.Code101Atom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.Code116Atom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            // The fourth element goes to MatchHeadPattern. Label 18 then binds the remaining
            // elements, possibly nil, to Rest.
            if (!(exp == Compound.nil))
                        return MatchHeadPattern(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,
                        18, new object[]{ exp.cdr, env, globals }));
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the rest as a segment that runs to the end of the list.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe,
            Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.Rest,
                        new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Binds the element to Letter1 and filters that frame through the letter test. Label 17
        /// then binds the same element as FirstLetter in each surviving frame.
        /// </summary>
        public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = ApplyPatternMatch(BindPatternHead(exp, cframe, env, globals), env, globals);
            return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this, 17,
                                new object[]{ exp, env, globals }));
        }

        public Flowable BindPatternPart(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.FirstLetter, exp));
            return cframe;
        }

        /// <summary>
        /// Runs the letter test in the environment extended with the candidate frame; the cast
        /// relies on BindPatternHead supplying a single frame. An empty test result means no match.
        /// A single value keeps the frame unless the value is FALSE. A stream of several results is
        /// filtered by label 16, which yields the frame once for each non-FALSE value.
        /// </summary>
        public Flowable ApplyPatternMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                        return KStream.theEmptyStream;
            else
                        {
                Flowable result = null;
                result = MatchPatternBody(env.adjoin(((Frame)(Sexp) matchresult)), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                if (result.isSingletonStream())
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
                else
                    result = result.flatmap((InternalFunction)new GenericInternalFunction(this,
                    16, new object[]{ matchresult }));
                return result;
                    }
        }

        /// <summary>
        /// Letter test on Letter1. It passes when Letter1 equals Code304Atom. Otherwise label 15
        /// checks that Letter1 lies between Code65Atom and Code90Atom inclusive. Example: a Letter1
        /// equal to Code304Atom stops at the first test, and its non-FALSE result is passed through
        /// unchanged.
        /// </summary>
        public Flowable MatchPatternBody(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.IsEqual).apply(env.lookupVariable(TranslatorSymbols.Letter1).cross(Compound.consFunc,
                        AtomConstants.Code304Atom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new GenericInternalFunction(this,
                    15, new object[]{ env, globals }));
        }

        /// <summary>
        /// Binds the tested element to Letter1 so that the comparison calls in MatchPatternBody can
        /// look it up.
        /// </summary>
        public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Letter1, exp));
            return cframe;
        }

        /// <summary>
        /// Second stage of the letter test, applied to the result of the equality check. A symbolic
        /// result cannot be decided and raises UnknownErrorException. A non-FALSE result is
        /// returned as is. FALSE starts the range check, whose outcome goes through
        /// ResolveCondition via label 14.
        /// </summary>
        public Flowable ResolveConditionalTail(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                        throw (new UnknownErrorException("Condition not reducible to constant"));
            else
                        if (arg == Globals.FALSE)
                        return env.lookupVariable(TranslatorSymbols.LessOrEqual).apply(env.lookupVariable(
                                    TranslatorSymbols.Letter1).cross(Compound.consFunc, AtomConstants.Code90Atom.cross(Compound.consFunc, Compound.nil)), null, globals)
                                .flatmap(new ifinternalfunction(3580, 3579, this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 14, new object[]{ env, globals }));
            else
                        return arg;
        }

        /// <summary>
        /// Last stage of the range check. It raises on a symbolic value and otherwise returns the
        /// value, FALSE included, so the frame filter can decide.
        /// </summary>
        public Flowable ResolveCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                        throw (new UnknownErrorException("Condition not reducible to constant"));
            else
                        if (arg == Globals.FALSE)
                        return Globals.FALSE;
            else
                        return arg;
        }

        /// <summary>
        /// Runs after the first prefix rule. A symbolic value raises, and a non-FALSE value passes
        /// through. FALSE leads to the IsEmptySegment test on Params, and an empty Params runs the
        /// second rule through label 3578. That outcome is checked once more by
        /// ResolveBooleanResult through label 13.
        /// </summary>
        public Flowable ResolveAlternative(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                        throw (new UnknownErrorException("Condition not reducible to constant"));
            else
                        if (arg == Globals.FALSE)
                        return env.lookupVariable(TranslatorSymbols.IsEmptySegment).apply(env.lookupVariable(
                                    TranslatorSymbols.Params).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3578,
                            3577, this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this,
                        13, new object[]{ env, globals }));
            else
                        return arg;
        }

        /// <summary>
        /// Second rule for closure 1, used when Params is empty. It follows the same steps as
        /// ApplyFirstRule but requires the prefix Code103Atom, Code101Atom, Code116Atom. It gives
        /// TRUE on a match and FALSE through the catch-all otherwise.
        /// </summary>
        public Flowable TryConditionMatch(Environment env, Globals globals)
        {
            Sexp head = env
                .lookupVariable(TranslatorSymbols.StringToNumbers).apply(env.lookupVariable(TranslatorSymbols.Name)
                        .cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (!((result = MatchSegmentArgument(head, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(Sexp) result.getHead()));
                return Globals.TRUE;
            }
            else
            if (!((result = TryAlternateMatch(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(Sexp) result.getHead()));
                return Globals.FALSE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Catch-all second pattern for TryConditionMatch; it returns the frame unchanged.
        /// </summary>
        public Flowable TryAlternateMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Only a SegmentAtom can match; its elements are passed on to the prefix walk.
        /// </summary>
        public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                        return MatchElseClause(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same three-step prefix walk as MatchKeywordPrefix, with Code103Atom as the first
        /// element. The fourth element goes through the letter test in MatchClauseHead, and label
        /// 12 binds whatever follows to Rest.
        /// </summary>
        public Flowable MatchElseClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.Code103Atom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.Code101Atom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.Code116Atom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
                        return MatchClauseHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,
                        12, new object[]{ exp.cdr, env, globals }));
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the remaining elements to Rest as a segment that runs to the end of the list.
        /// </summary>
        public Flowable BindClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindClauseSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env,
            Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.Rest,
                        new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Binds the element to Letter1 and filters the frame through the letter test. Label 11
        /// then binds the element as FirstLetter.
        /// </summary>
        public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = ApplyClauseMatch(BindClauseExpression(exp, cframe, env, globals), env, globals);
            return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this, 11,
                                new object[]{ exp, env, globals }));
        }

        public Flowable BindClauseStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.FirstLetter, exp));
            return cframe;
        }

        /// <summary>
        /// Same filter as ApplyPatternMatch: no result drops the frame, a single non-FALSE value
        /// keeps it, and several values are filtered one by one through label 10.
        /// </summary>
        public Flowable ApplyClauseMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                        return KStream.theEmptyStream;
            else
                        {
                Flowable result = null;
                result = MatchClauseBody(env.adjoin(((Frame)(Sexp) matchresult)), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                if (result.isSingletonStream())
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
                else
                    result = result.flatmap((InternalFunction)new GenericInternalFunction(this,
                    10, new object[]{ matchresult }));
                return result;
                    }
        }

        /// <summary>
        /// Same letter test as MatchPatternBody. It checks equality with Code304Atom first; if that
        /// fails, label 9 goes on to the Code65Atom to Code90Atom range check.
        /// </summary>
        public Flowable MatchClauseBody(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.IsEqual).apply(env.lookupVariable(TranslatorSymbols.Letter1).cross(Compound.consFunc,
                        AtomConstants.Code304Atom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new GenericInternalFunction(this,
                    9, new object[]{ env, globals }));
        }

        public Flowable BindClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Letter1, exp));
            return cframe;
        }

        /// <summary>
        /// Raises on a symbolic value and passes any non-FALSE value through. FALSE starts the
        /// range check, which uses labels 3576 and 3575 and ends in ResolveClauseCheck.
        /// </summary>
        public Flowable ResolveClauseValue(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                        throw (new UnknownErrorException("Condition not reducible to constant"));
            else
                        if (arg == Globals.FALSE)
                        return env.lookupVariable(TranslatorSymbols.LessOrEqual).apply(env.lookupVariable(
                                    TranslatorSymbols.Letter1).cross(Compound.consFunc, AtomConstants.Code90Atom.cross(Compound.consFunc, Compound.nil)), null, globals)
                                .flatmap(new ifinternalfunction(3576, 3575, this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[]{ env, globals }));
            else
                        return arg;
        }

        /// <summary>
        /// Last stage of the second rule's range check. It raises on a symbolic value and returns
        /// any other value unchanged.
        /// </summary>
        public Flowable ResolveClauseCheck(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                        throw (new UnknownErrorException("Condition not reducible to constant"));
            else
                        if (arg == Globals.FALSE)
                        return Globals.FALSE;
            else
                        return arg;
        }

        /// <summary>
        /// Checks the outcome of the second rule in the closure 1 guard. It raises on a symbolic
        /// value and returns any other value unchanged for label 21 to judge.
        /// </summary>
        public Flowable ResolveBooleanResult(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                        throw (new UnknownErrorException("Condition not reducible to constant"));
            else
                        if (arg == Globals.FALSE)
                        return Globals.FALSE;
            else
                        return arg;
        }

        /// <summary>
        /// Matches a CallDecl form. Label 7 then binds the whole form to Statement in each
        /// resulting frame, so that StoreBinding can pass it to ProcessStatementAlone.
        /// </summary>
        public Flowable MatchWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = MatchFunctor(exp, cframe, env, globals);
            return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this, 7,
                                new object[]{ exp, env, globals }));
        }

        public Flowable BindFrameExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Statement, exp));
            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression gives null when the functor check fails. Otherwise
        /// only the arguments after the functor are matched further.
        /// </summary>
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper
                        .wfeFunctorCheckExpression(exp, TranslatorSymbols.CallDecl)) != null)
            return MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument. The first must pass MatchWfeExpression, and label 6 binds
        /// every argument after it to Params. Example: arguments (e p1 p2) bind Params to the
        /// segment (p1 p2); with only (e), Params is an empty segment.
        /// </summary>
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            return MatchWfeExpression(exp.car, cframe, env, globals)
                        .flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[]{ exp.cdr,
                        env, globals }));
            else
            return KStream.theEmptyStream;
        }

        public Flowable BindFunctorSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddFunctorSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Params is a segment from exp to the end of the argument list, so its length is what the
        /// guard in MatchRuleHead compares with one.
        /// </summary>
        public Flowable AddFunctorSegment(Compound exp, Compound iseg, Frame cframe,
            Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.Params,
                        new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// wfeCheckExpression returns null for an expression it rejects. An accepted expression is
        /// treated as a list whose head and tail are matched separately.
        /// </summary>
        public Flowable MatchWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper
                        .wfeCheckExpression(exp)) != null)
            return MatchExpressionArguments(((Compound) exp), cframe, env, globals);
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// The head must be Id or DotDecl. Label 5 then searches the remaining elements for a split
        /// that ends in a single string.
        /// </summary>
        public Flowable MatchExpressionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            return MatchCallHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,
                        5, new object[]{ exp.cdr, env, globals }));
            else
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the split search with the segment start equal to the list itself, so the first
        /// DotRef segment tried is empty.
        /// </summary>
        public Flowable InterleaveClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Looks for a way to split exp into a DotRef segment followed by exactly one last element
        /// that MatchLastClause accepts. A single SegmentAtom is bound once and setEnd moves its
        /// end forward, so it always covers iseg up to the current exp. On success, the result is
        /// interleaved with promise label 4, which resumes from the original frame iframe. Example:
        /// for (a b c) the segment tries (), (a) and (a b), and only (a b) leaves the single
        /// element c.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env,
            Globals globals)
        {
            Frame iframe = cframe;
            Flowable result = null;

            SegmentAtom isegatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.DotRef, isegatom));
            while (exp != Compound.nil)
            {
                // Only the split that leaves one element can succeed, because MatchLastClause
                // rejects lists of any other length.
                if (!((result = MatchLastClause(exp, cframe, env, globals)) == KStream.theEmptyStream))
                return result.interleave(
                            (Forzable)new GenericPromise(this, 4, new object[]{ exp, iseg, iframe, env,
                            globals }));
                else
                {
                    exp = exp.cdr;
                    isegatom.setEnd(exp);
                }
            }
            // Reached when the list is used up or was empty. Here exp is nil, so this call gives
            // the empty stream.
            return MatchLastClause(exp, cframe, env, globals);
        }

        /// <summary>
        /// The remaining list must hold exactly one element; a nil or longer list fails.
        /// </summary>
        public Flowable MatchLastClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                        return MatchClauseSingle(exp.car, cframe, env, globals);
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// The last element must be a string of the shape checked by MatchStringLiteral. Label 3
        /// then binds that string to Name, which the guard later converts with StringToNumbers.
        /// </summary>
        public Flowable MatchClauseSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = MatchStringLiteral(exp, cframe, env, globals);
            return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this, 3,
                                new object[]{ exp, env, globals }));
        }

        public Flowable BindFrameClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Name, exp));
            return cframe;
        }

        /// <summary>
        /// Anything but a StringAtom fails. A string is matched as its list of characters.
        /// </summary>
        public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                        return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
            else
                        return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty string fails. The first character is checked by MatchDefineHead, and label 2
        /// checks the characters after it.
        /// </summary>
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            return MatchDefineHead(exp.car, cframe, env, globals)
                        .flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[]{ exp.cdr,
                        env, globals }));
            else
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The characters after the first must start with ECharAtom and then TCharAtom. Whatever
        /// follows, possibly nothing, is bound to RestChars as a segment that runs to the end.
        /// </summary>
        public Flowable MatchDefineKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.ECharAtom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
                        if (exp.car.equalp(AtomConstants.TCharAtom))
                        exp = exp.cdr;
                        else
                        return KStream.theEmptyStream;
            else
                        return KStream.theEmptyStream;
            return BindDefineSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindDefineSegment(Compound exp, Compound iseg, Frame cframe,
            Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestChars,
                        new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The first character may be GCharAtom, tested directly, or SCharAtom, tested through
        /// promise label 1. Interleave lets both alternatives add frames to the same stream.
        /// </summary>
        public Flowable MatchDefineHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;

            Flowable isegResult = MatchAltKeyword(exp, cframe, env, globals);
            return (isegResult).interleave((Forzable)new GenericPromise(this, 1,
                            new object[]{ exp, iframe, env, globals }));
        }

        /// <summary>
        /// Passes the frame through unchanged when exp equals SCharAtom and binds nothing.
        /// </summary>
        public Flowable MatchKeywordEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(AtomConstants.SCharAtom)))
            return KStream.theEmptyStream;
            else
            return cframe;
        }

        /// <summary>
        /// Passes the frame through unchanged when exp equals GCharAtom and binds nothing.
        /// </summary>
        public Flowable MatchAltKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(AtomConstants.GCharAtom)))
            return KStream.theEmptyStream;
            else
            return cframe;
        }

        /// <summary>
        /// The call head may be Id, tested first, or DotDecl through promise label 0; frames from
        /// both are interleaved.
        /// </summary>
        public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;

            Flowable isegResult = MatchTypedIdentifier(exp, cframe, env, globals);
            return (isegResult).interleave((Forzable)new GenericPromise(this, 0,
                            new object[]{ exp, iframe, env, globals }));
        }

        /// <summary>
        /// Accepts DotDecl itself, or a typed expression whose inner expression is DotDecl.
        /// Anything else fails. No binding is added.
        /// </summary>
        public Flowable MatchIdentifierAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(TranslatorSymbols.DotDecl)))
        if (!exp.typedExpressionp() || !exp.getExpression().equalp(TranslatorSymbols.DotDecl))
                        return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Accepts Id itself, or a typed expression whose inner expression is Id. No binding is
        /// added.
        /// </summary>
        public Flowable MatchTypedIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(TranslatorSymbols.Id)))
        if (!exp.typedExpressionp() || !exp.getExpression().equalp(TranslatorSymbols.Id))
                        return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Body of closure 1. Result is defined from ProcessStatementAlone applied to Statement and
        /// forced at once, because the AddPreStats call that follows reads Result back from the
        /// environment. The rule's value is nil.
        /// </summary>
        public Flowable StoreBinding(Environment env, Globals globals)
        {
            env.defineVariable(TranslatorSymbols.Result, env.lookupVariable(TranslatorSymbols.ProcessStatementAlone).apply(env
                            .lookupVariable(TranslatorSymbols.Statement).cross(Compound.consFunc, Compound.nil), null,
                        globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(TranslatorSymbols.AddPreStats, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(env.lookupVariable(TranslatorSymbols.Result).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            return Compound.nil;
        }

        /// <summary>
        /// Pattern for closure 0. There must be exactly one argument, which is bound to SymbolX;
        /// any other count gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
            {
                
                cframe = cframe.addBinding(new Binding(TranslatorSymbols.SymbolX, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 0. It opens a block and translates SymbolX inside it, then
        /// ResolveAssertion decides how the block is finished. Forcing each step keeps this order.
        /// The rule's value is nil whatever the outcome.
        /// </summary>
        public Flowable DefineValue(Environment env, Globals globals)
        {
            MUtils.theexecuting(new Compound(TranslatorSymbols.InitNewBlock, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            env.defineVariable(TranslatorSymbols.TranslatedStat, (env.lookupVariable(TranslatorSymbols.ProcessStatementFromBlock))
                .apply((env.lookupVariable(TranslatorSymbols.SymbolX).cross(Compound.consFunc, Compound.nil)),
                    null, globals)).forceAllSolutions();
            ResolveAssertion(env, globals).forceAllSolutions();
            return Compound.nil;
        }

        /// <summary>
        /// If the translated head is a SecondaryEffectsExp, it is bound to Result and RetractFact
        /// runs. Any other head goes through the catch-all KeepNegationFrame to AssertAndRetract.
        /// The last FALSE branch is taken only if the catch-all gives the empty stream.
        /// </summary>
        public Flowable ResolveAssertion(Environment env, Globals globals)
        {
            Sexp head = env
                .lookupVariable(TranslatorSymbols.TranslatedStat).getHead();
            Flowable result = null;
            if (!((result = MatchAssertion(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            return RetractFact(env.adjoin(((Frame)(Sexp) result.getHead())), globals);
            else
            if (!((result = KeepNegationFrame(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            return AssertAndRetract(env.adjoin(((Frame)(Sexp) result.getHead())), globals);
            else
            return Globals.FALSE;
        }

        /// <summary>
        /// Rolls back the logged instructions, then closes the block, the same order RunDefinition
        /// uses. The CloseBlock result is returned unforced, and DefineValue forces it.
        /// </summary>
        public Flowable AssertAndRetract(Environment env, Globals globals)
        {
            MUtils.theexecuting(new Compound(TranslatorSymbols.RollbackLogInstructions, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            return MUtils.theexecuting(new Compound(TranslatorSymbols.CloseBlock, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Catch-all second pattern for ResolveAssertion; it returns the frame unchanged.
        /// </summary>
        public Flowable KeepNegationFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Closes the block first and then adds Result with AddPreStats. Unlike AssertAndRetract,
        /// nothing is rolled back. The AddPreStats result is returned unforced for DefineValue to
        /// force.
        /// </summary>
        public Flowable RetractFact(Environment env, Globals globals)
        {
            MUtils.theexecuting(new Compound(TranslatorSymbols.CloseBlock, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            return MUtils.theexecuting(new Compound(TranslatorSymbols.AddPreStats, Compound.nil), env.lookupVariable(
                        TranslatorSymbols.StatementsControl)).apply(env.lookupVariable(TranslatorSymbols.Result).cross(Compound.consFunc,
                    Compound.nil), null, globals);
        }

        /// <summary>
        /// Same test as MatchTypedExpression: only a SecondaryEffectsExp matches, and it is bound
        /// to Result.
        /// </summary>
        public Flowable MatchAssertion(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(TranslatorSymbols.SecondaryEffectsExp, expr, env, globals))
                        cframe = cframe.addBinding(new Binding(TranslatorSymbols.Result, expr));
            else
                        return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction and GenericPromise. A flatmap label
        /// receives the current frame or test value in arg and its saved values in state. The
        /// promise labels 0, 1 and 4 ignore arg and take everything from state.
        /// </summary>
        public override Flowable call(int label, object [] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = MatchIdentifierAtom(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 1:
                    result = MatchKeywordEquals(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 2:
                    result = MatchDefineKeywords(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 3:
                    result = BindFrameClause(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 4:
                    // Label 4 moves one element past the previous split point and searches again
                    // from the original frame.
                    result = InterleaveSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 5:
                    result = InterleaveClauses(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 6:
                    result = BindFunctorSegment(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 7:
                    result = BindFrameExpression(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 8:
                    result = ResolveClauseCheck(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 9:
                    result = ResolveClauseValue(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 10:
                    // Labels 10, 16 and 20 filter a test that gave several values. Each non-FALSE
                    // value yields the saved frame, and each FALSE drops it.
                    if (!(arg == Globals.FALSE))
                        result = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 11:
                    result = BindClauseStep(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 12:
                    result = BindClauseFrame(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 13:
                    result = ResolveBooleanResult(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 14:
                    result = ResolveCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 15:
                    result = ResolveConditionalTail(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 16:
                    if (!(arg == Globals.FALSE))
                        result = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 17:
                    result = BindPatternPart(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 18:
                    result = BindSegmentRest(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 19:
                    result = ResolveAlternative(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 20:
                    if (!(arg == Globals.FALSE))
                        result = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 21:
                    // Guard for closure 1's pattern. It runs MatchRuleHead with the matched frame
                    // and keeps the frame when the single result is not FALSE. A result with
                    // several values is filtered through label 20.
                    Flowable matchresult = null;
                    matchresult = MatchRuleHead(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
                    if (matchresult == KStream.theEmptyStream)
                        return KStream.theEmptyStream;
                    else
                        {
                            if (matchresult.isSingletonStream())
                            {
                                if (matchresult != Globals.FALSE)
                                    return arg;
                                else
                                    return KStream.theEmptyStream;
                            }
                            else
                                return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,
                                20, new object[]{ matchresult }));
                        }
                case 22:
                    // Labels 22 and 23 run a rule body for each matched frame when apply was
                    // called with CallXOperator. The environment is built from the head of arg and
                    // this closure's env, and it is stored in the static
                    // InternalFunction.addjoinresult before the body runs.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Sexp) arg.getHead()));
                    result = StoreBinding(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 23:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Sexp) arg.getHead()));
                    result = ReturnFalse(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the rule apply runs; set only by the constructor.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// cid picks the rule, and env becomes the closure environment held by ClosureAtom.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the pattern for closureid against args. For closures 1 and 3, a CallXOperator exp
        /// runs the body lazily for each matching frame; otherwise only the first frame's body
        /// runs. Closures 0 and 2 run their body on the first match without checking exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matchresult = null;
            switch (closureid)
            {
                case 3:
                    matchresult = BindWholeExpression(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                        if (exp != TranslatorSymbols.CallXOperator)
                            result = ReturnFalse(env.adjoin(((Frame)(Sexp) matchresult.getHead())), globals);
                        else
                            result = matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,
                            23, new object[]{ globals }));
                        break;
                    case 2:
                        matchresult = MatchSingleElement(args, env, globals);
                        if (matchresult != KStream.theEmptyStream)
                            result = RunDefinition(env.adjoin(((Frame)(Sexp) matchresult.getHead())), globals);
                        break;
                    case 1:
                        matchresult = MatchOperand(args, env, globals);
                        if (matchresult != KStream.theEmptyStream)
                            if (exp != TranslatorSymbols.CallXOperator)
                            result = StoreBinding(env.adjoin(((Frame)(Sexp) matchresult.getHead())), globals);
                            else
                            result = matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,
                            22, new object[]{ globals }));
                        break;
                    case 0:
                        matchresult = BindSingleArgument(args, env, globals);
                        if (matchresult != KStream.theEmptyStream)
            result = DefineValue(env.adjoin(((Frame)(Sexp) matchresult.getHead())), globals);
                        break;
                }
                // When nothing matched, a CallXOperator exp gives the empty stream and a
                // SymbolAtom exp is returned as the value. Any other exp raises
                // UnknownErrorException with exp's text, or with "Out of the language" when exp is
                // null. An unknown closureid leaves matchresult null, skips this fallback and
                // returns null.
                if (matchresult == KStream.theEmptyStream)
            if (exp == TranslatorSymbols.CallXOperator)
                        result = KStream.theEmptyStream;
            else if (exp is SymbolAtom)
                        result = exp;
            else
            throw (new UnknownErrorException(exp == null ? "Out of the language" :
                    exp.ToString()));
            return result;
        }
    }
}
