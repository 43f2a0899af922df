/*
 * Runs six pattern-directed procedures from one closure class, with closureid choosing which one
 * apply runs. Each call matches the argument list against a pattern, adjoins the resulting binding
 * frame to the captured environment and evaluates a body made of environment lookups. Several
 * patterns split a string's characters into a prefix (Segment1) and a trailing run of atoms equal
 * to CharZeroAtom through CharNineAtom (Digits), then build a new name from the prefix and the run
 * plus one. Matching yields lazy streams of frames. Deferred steps are integer labels stored in
 * GenericPromise and GenericInternalFunction objects, each with a case in call, and the label
 * pairs given to ifinternalfunction are answered by ifmethod.
 */
namespace Zenletia.Evaluator.NewVarRules
{
	using CommonAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex.CommonAtoms;
	using SymbolNames = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex.SymbolNames;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// A procedure value over a captured environment; the same class serves every rule, and one
    /// instance's id fixes both the pattern it accepts and the body it evaluates. Id 3's body
    /// creates the id 4 and id 5 instances itself.
    /// </summary>
    public class RuleClosure : ClosureAtom
    {

        /// <summary>
        /// Selects the pattern/body pair in apply; the shown code uses 0 through 5, and
        /// DefineRuleClosures passes 4 and 5.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept; only env goes to the base closure, and every body
        /// later reads its variables through that environment.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against this closure's pattern, then either evaluates the body once with
        /// the first frame or, when exp is CallXOperatorSymbol, flat-maps the body over every
        /// frame. When nothing matches, exp decides the outcome: empty stream, the symbol itself,
        /// or an exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Stays null only when no case sets it; each matching case overwrites it with the
            // body's result.
            Flowable _flowable = null;
            Flowable matchresult = null;
            switch (this.closureid)
            {
                // Id 5: exactly one string argument, split into a prefix and a non-empty trailing
                // token run; the body is BuildSubstitutionQuery.
                case 5:
                    matchresult = this.MatchOneArgument(args, base.env, globals);
                    // The matchers return KStream.theEmptyStream to signal failure, so comparing
                    // by reference against it is how success is detected throughout this class.
                    if (matchresult != KStream.theEmptyStream)
                    {
                        // On the direct path only getHead() is adjoined, so later splits in the
                        // stream are never evaluated; label 60 is the per-frame path, and it
                        // reaches the same body through call.
                        if (exp != SymbolNames.CallXOperatorSymbol)
                        {
                            _flowable = this.BuildSubstitutionQuery(this.env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            _flowable = matchresult.flatmap(new GenericInternalFunction(this, 60, new object[] {
                            globals}));
                        }
                    }
                    break;
                // Id 4: exactly one string argument, bound whole to Segment1; the body is
                // ExpandPairedArguments, reached by label 38 on the per-frame path.
                case 4:
                    matchresult = this.MatchSingleString(args, base.env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperatorSymbol)
                        {
                            _flowable = this.ExpandPairedArguments(this.env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            _flowable = matchresult.flatmap(new GenericInternalFunction(this, 38, new object[] {
                            globals}));
                        }
                    }
                    break;
                // Id 3: exactly one argument of any kind, bound to SuggestedNameSymbol; unlike the
                // other cases there is no per-frame branch, so the body runs on the first frame
                // whatever exp is.
                case 3:
                    matchresult = this.BindSingleArgument(args, base.env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        _flowable = this.DefineRuleClosures(this.env.adjoin(((Frame)matchresult.getHead())), globals);
                    }
                    break;
                // Id 2: exactly one string argument, split into a prefix and a trailing token run
                // that may be empty; the body is DefineAndRunRule, or label 37 per frame.
                case 2:
                    matchresult = this.MatchSingleList(args, base.env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperatorSymbol)
                        {
                            _flowable = this.DefineAndRunRule(this.env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            _flowable = matchresult.flatmap(new GenericInternalFunction(this, 37, new object[] {
                            globals}));
                        }
                    }
                    break;
                // Id 1: at least one argument; the first becomes Name and the rest a segment bound
                // to TypeSymbol; the body is EvaluateRuleQuery, or label 25 per frame.
                case 1:
                    matchresult = this.BindRuleHead(args, base.env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperatorSymbol)
                        {
                            _flowable = this.EvaluateRuleQuery(this.env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            _flowable = matchresult.flatmap(new GenericInternalFunction(this, 25, new object[] {
                            globals}));
                        }
                    }
                    break;
                // Id 0: a first argument that is a string with a non-empty trailing token run,
                // plus at least one more argument, which is skipped; the body is
                // MatchRuleConsequent, or label 22 per frame.
                case 0:
                    matchresult = this.MatchQueryHead(args, base.env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperatorSymbol)
                        {
                            _flowable = this.MatchRuleConsequent(this.env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            _flowable = matchresult.flatmap(new GenericInternalFunction(this, 22, new object[] {
                            globals}));
                        }
                    }
                    break;
            }
            // Reached only when the pattern rejected args; a matched call never falls into this
            // block.
            if (matchresult == KStream.theEmptyStream)
            {
                // With CallXOperatorSymbol a failed match is just a stream with no solutions, so
                // the caller can try other clauses.
                if (exp == SymbolNames.CallXOperatorSymbol)
                {
                    _flowable = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    _flowable = exp;
                }
                else
                {
                    // Any other exp raises UnknownErrorException; a null exp gets a fixed message
                    // because ToString cannot be called on null.
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return _flowable;
        }

        /// <summary>
        /// Gives the value for each label that the bodies in this class pass in pairs to
        /// ifinternalfunction: 3617/3618 from DefineRuleClosures, 3615/3616 from DefineAndRunRule,
        /// 3607/3608 and 3613/3614 from EvaluateRuleDispatch, and 3609/3610 and 3611/3612 from
        /// ForceRuleClauses. An unknown label yields null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                // Paired with 3618: applies NewClassName to the result of applying SequenceClass
                // to the single-item list holding SuggestedName.
                case 3617:
                    result = env.lookupVariable(SymbolNames.NewClassNameSymbol).apply(env.lookupVariable(SymbolNames.SequenceClassSymbol).apply(env.lookupVariable(SymbolNames.SuggestedNameSymbol).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil), null,globals);
                    break;
                case 3618:
                    result = env.lookupVariable(SymbolNames.SuggestedNameSymbol);
                    break;
                // Paired with 3616: converts the Digits segment, spliced into a list by
                // appendFunc, to a string and then to a number.
                case 3615:
                    result = env.lookupVariable(SymbolNames.StringToNumberSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.DigitsSymbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil), null,globals);
                    break;
                // The other branch of the Number definition in DefineAndRunRule is the constant
                // OneAtom rather than a parsed value.
                case 3616:
                    result = CommonAtoms.OneAtom;
                    break;
                // Paired with 3614: calls GetNewVar2 with Name, TwoAtom and the Type segment
                // spliced in as further arguments.
                case 3613:
                    result = env.lookupVariable(SymbolNames.GetNewVar2Symbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, ((Sexp)CommonAtoms.TwoAtom).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TypeSymbol).cross(Compound.appendFunc, Compound.nil))), null,globals);
                    break;
                // The other branch of the EvaluateRuleDispatch fallback runs ForceRuleClauses in
                // the same environment.
                case 3614:
                    result = this.ForceRuleClauses(env, globals);
                    break;
                // Labels 3607 and 3608 pick between the two counter tables by name only; the
                // InsideFunction value they are flat-mapped over chooses which one.
                case 3611:
                    result = env.lookupVariable(SymbolNames.NewVarCountersDeclsSymbol);
                    break;
                case 3612:
                    result = env.lookupVariable(SymbolNames.NewVarCountersLocalSymbol);
                    break;
                // Paired with 3610 inside ForceRuleClauses: applies SegmentFirst to the Type
                // segment wrapped as a single argument.
                case 3609:
                    result = env.lookupVariable(SymbolNames.SegmentFirstSymbol).apply(env.lookupVariable(SymbolNames.TypeSymbol).cross(Compound.consFunc, Compound.nil), null,globals);
                    break;
                // Applies Void to an empty argument list.
                case 3610:
                    result = env.lookupVariable(SymbolNames.VoidSymbol).apply((Compound)Compound.nil, null,globals);
                    break;
                // Same pair as 3611/3612, used by EvaluateRuleDispatch rather than by
                // ForceRuleClauses.
                case 3607:
                    result = env.lookupVariable(SymbolNames.NewVarCountersDeclsSymbol);
                    break;
                case 3608:
                    result = env.lookupVariable(SymbolNames.NewVarCountersLocalSymbol);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Pattern for id 3: succeeds only for a one-element list and returns a fresh frame holding
        /// that element; an empty list or a list of two or more gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.SuggestedNameSymbol, (exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 3. It first defines SequenceClassSymbol with the id 4 closure and then with
        /// the id 5 closure, both capturing this environment and each forced at once. It then
        /// compares GetAmbiguousHandle of SuggestedName with ZeroAtom and branches through labels
        /// 3618 and 3617.
        /// </summary>
        public Flowable DefineRuleClosures(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.SequenceClassSymbol, new RuleClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.SequenceClassSymbol, new RuleClosure(5, env, globals))).forceAllSolutions();
            // The ifinternalfunction gets this env, so both branch labels resolve SuggestedName
            // from the frame adjoined in apply.
            return env.lookupVariable(SymbolNames.EqualSymbol).apply(env.lookupVariable(SymbolNames.GetAmbiguousHandleSymbol).apply(env.lookupVariable(SymbolNames.SuggestedNameSymbol).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, ((Sexp)CommonAtoms.ZeroAtom).cross(Compound.consFunc, Compound.nil)), null,globals).flatmap(new ifinternalfunction(3618, 3617, this, env, globals));
        }

        /// <summary>
        /// Pattern for id 5: exactly one argument, which must be a string; the split itself is done
        /// in MatchSegmentSequence.
        /// </summary>
        public Flowable MatchOneArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.MatchStringAtom(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Non-string arguments fail here with the empty stream; strings go on as a list of
        /// character atoms.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the split with the prefix segment both beginning and ending at the first
        /// character, so Segment1 starts empty.
        /// </summary>
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each suffix of the character list in turn as the start of the token run, binding
        /// Segment1 to the characters before it. On the first success it returns those frames
        /// interleaved with a promise (label 59) that resumes one character further on. Example:
        /// for four characters whose last two are token atoms, index 2 yields Segment1 = first two
        /// and Digits = last two, and the promise later gives Segment1 = first three and Digits =
        /// last one.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The caller's frame without Segment1 is kept so the resumed search can add its own
            // new Segment1 binding instead of stacking one on top of this one.
            Frame pindvf = cframe;
            Flowable matchresult = null;
            // Segment1 is a live view: moving its end with setEnd changes what the already-bound
            // frame sees, so no rebinding is needed as the loop advances.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, (seg)));
            while (exp != Compound.nil)
            {
                // The first suffix that yields a frame stops the loop; the resumed search creates
                // a new SegmentAtom, so frames already yielded keep their boundaries.
                if ((matchresult = this.MatchSequenceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchresult.interleave(new GenericPromise(this, 59, new object[] {
                    exp,
                    iseg,
                    pindvf,
                    env,
                    globals}));
                }
                // Extends the prefix by one character before trying the next suffix.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // After the loop exp is nil and MatchSequenceHead rejects nil, so a string with no
            // trailing token run fails here, and an empty string fails at once.
            return this.MatchSequenceHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the suffix's first character to be a token (Set2 chain); label 58 then
        /// continues with MatchSegmentAlternatives from the next character, with the Digits segment
        /// starting at this one.
        /// </summary>
        public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 58, new object[] {
                exp.cdr,
                exp,
                env,
                globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Consumes further token characters (Set1 chain) into Digits, which starts at iseg, and
        /// succeeds only if the token run reaches the end of the list. A non-token character before
        /// the end fails the whole suffix.
        /// </summary>
        public Flowable MatchSegmentAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            // Digits begins covering just the first token, because iseg points at it and exp is
            // the list after it.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.DigitsSymbol, (seg)));
            while (exp != Compound.nil)
            {
                if ((matchresult = this.MatchElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame means no branching, so the loop continues in place; more than
                    // one frame is resumed per frame through label 57, each branch rebinding
                    // Digits to a new segment from the same start.
                    if (matchresult.isSingletonStream())
                    {
                        cframe = ((Frame)matchresult.getHead());
                    }
                    else
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 57, new object[] {
                        exp,
                        iseg,
                        env,
                        globals}));
                    }
                }
                else
                {
                    // A non-token character stops the run; MatchEnd then fails because exp is not
                    // nil, so trailing characters after the digits are not allowed.
                    return this.MatchEnd(exp, cframe, env, globals);
                }
                // Grows Digits to include the character just accepted.
                seg.setEnd(exp);
            }
            // Reached when every character to the end was a token, so MatchEnd returns the frame
            // with the full Digits segment.
            return this.MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Set1 and Set2 check the same ten literals; they are kept apart because each set has its
        /// own label chain in call.
        /// </summary>
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTokenSet1(exp, cframe, env, globals);
        }

        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTokenSet2(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only an exhausted list, returning the frame; any leftover characters give the
        /// empty stream.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the character against CharZeroAtom first and interleaves a promise with label 56
        /// that tries CharOneAtom. The labels count down to 48, which ends the chain with
        /// CharNineAtom, so each of the ten literals is tested lazily.
        /// </summary>
        public Flowable MatchTokenSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            matchresult = this.MatchLiteralTenthSet1(exp, cframe, env, globals);
            return matchresult.interleave(new GenericPromise(this, 56, new object[] {
            exp,
            pindvf,
            env,
            globals}));
        }

        /// <summary>
        /// Last link of the Set1 chain, reached through label 48; a match returns the unchanged
        /// frame, since literals bind nothing.
        /// </summary>
        public Flowable MatchLiteralFirstSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSecondSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralThirdSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFourthSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFifthSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSixthSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSeventhSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralEighthSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralNinthSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Entry point of the Set1 chain, called directly from MatchTokenSet1 rather than through a
        /// label.
        /// </summary>
        public Flowable MatchLiteralTenthSet1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same ten-literal chain as MatchTokenSet1 for the first character of a token run,
        /// starting at CharZeroAtom and continuing through labels 47 down to 39.
        /// </summary>
        public Flowable MatchTokenSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            matchresult = this.MatchLiteralTenthSet2(exp, cframe, env, globals);
            return matchresult.interleave(new GenericPromise(this, 47, new object[] {
            exp,
            pindvf,
            env,
            globals}));
        }

        /// <summary>
        /// Last link of the Set2 chain, reached through label 39.
        /// </summary>
        public Flowable MatchLiteralFirstSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSecondSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralThirdSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFourthSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFifthSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSixthSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSeventhSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralEighthSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralNinthSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Entry point of the Set2 chain, called directly from MatchTokenSet2.
        /// </summary>
        public Flowable MatchLiteralTenthSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body for id 5: StringType of Segment1, appended to NumberToString of (StringToNumber of
        /// StringType of Digits) plus OneAtom. For a prefix of two characters and a Digits run
        /// parsed as 9, the second part is the string of 10, and StringAppend joins it to the
        /// prefix.
        /// </summary>
        public Flowable BuildSubstitutionQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.NumberToStringSymbol).apply(env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.StringToNumberSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.DigitsSymbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, ((Sexp)CommonAtoms.OneAtom).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals);
        }

        /// <summary>
        /// Pattern for id 4: exactly one string argument; anything else gives the empty stream.
        /// </summary>
        public Flowable MatchSingleString(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.MatchStringItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns the string into its character list for BindStringChars; other atoms fail.
        /// </summary>
        public Flowable MatchStringItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindStringChars(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Segment1 to the whole character list, from its start to nil, without any split;
        /// the iseg argument is not read.
        /// </summary>
        public Flowable BindStringChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, (new SegmentAtom(exp, (Compound)Compound.nil))));
        }

        /// <summary>
        /// Body for id 4: appends OneStringAtom to the string rebuilt from Segment1.
        /// </summary>
        public Flowable ExpandPairedArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, ((Sexp)CommonAtoms.OneStringAtom).cross(Compound.consFunc, Compound.nil)), null,globals);
        }

        /// <summary>
        /// Pattern for id 2: exactly one string argument, split by MatchListSegments.
        /// </summary>
        public Flowable MatchSingleList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.MatchStringArgument(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Non-string arguments fail; strings go on as character lists.
        /// </summary>
        public Flowable MatchStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchStringSegments(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStringSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchListSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Like MatchSegmentSequence, except that the token run may be empty, so any one-string
        /// argument matches. Example: for four characters ending in two tokens, index 0 and 1 fail
        /// on a non-token and index 2 yields Segment1 = first two and Digits = last two; a
        /// three-character string with no tokens matches only after the loop, with Segment1 = all
        /// three and Digits empty.
        /// </summary>
        public Flowable MatchListSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept without Segment1 for the label 36 continuation, which rebinds Segment1 itself.
            Frame pindvf = cframe;
            Flowable matchresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, (seg)));
            while (exp != Compound.nil)
            {
                // MatchListElement starts Digits at this suffix, so it succeeds only if every
                // remaining character is a token.
                if ((matchresult = this.MatchListElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchresult.interleave(new GenericPromise(this, 36, new object[] {
                    exp,
                    iseg,
                    pindvf,
                    env,
                    globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // With exp at nil this binds an empty Digits and succeeds, giving the whole string as
            // Segment1.
            return this.MatchListElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Starts Digits empty at the suffix head; unlike MatchSequenceHead it does not require a
        /// first token.
        /// </summary>
        public Flowable MatchListElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchListItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily consumes token characters (Set3 chain) into Digits and succeeds only if they
        /// run to the end of the list; branching frames resume through label 35.
        /// </summary>
        public Flowable MatchListItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.DigitsSymbol, (seg)));
            while (exp != Compound.nil)
            {
                if ((matchresult = this.MatchListItem(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (matchresult.isSingletonStream())
                    {
                        cframe = ((Frame)matchresult.getHead());
                    }
                    else
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 35, new object[] {
                        exp,
                        iseg,
                        env,
                        globals}));
                    }
                }
                else
                {
                    // A non-token before the end makes MatchListEnd fail this suffix.
                    return this.MatchListEnd(exp, cframe, env, globals);
                }
                seg.setEnd(exp);
            }
            // Every character was a token, or the list was already empty.
            return this.MatchListEnd(exp, cframe, env, globals);
        }

        public Flowable MatchListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTokenSet3(exp, cframe, env, globals);
        }

        public Flowable MatchListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Ten-literal chain for id 2: CharZeroAtom first, then labels 34 down to 26 for
        /// CharOneAtom through CharNineAtom.
        /// </summary>
        public Flowable MatchTokenSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            matchresult = this.MatchLiteralTenthSet3(exp, cframe, env, globals);
            return matchresult.interleave(new GenericPromise(this, 34, new object[] {
            exp,
            pindvf,
            env,
            globals}));
        }

        /// <summary>
        /// Last link of the Set3 chain, reached through label 26.
        /// </summary>
        public Flowable MatchLiteralFirstSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSecondSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralThirdSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFourthSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFifthSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSixthSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSeventhSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralEighthSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralNinthSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Entry point of the Set3 chain.
        /// </summary>
        public Flowable MatchLiteralTenthSet3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body for id 2. It first defines Number by testing EmptySegment of Digits and branching
        /// through 3616 (OneAtom) and 3615 (Digits parsed as a number); the definition is forced
        /// before Number is read. It then calls GetNewVar with the prefix string joined to the text
        /// of Number plus one.
        /// </summary>
        public Flowable DefineAndRunRule(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.NumberSymbol, env.lookupVariable(SymbolNames.EmptySegmentSymbol).apply(env.lookupVariable(SymbolNames.DigitsSymbol).cross(Compound.consFunc, Compound.nil), null,globals).flatmap(new ifinternalfunction(3616, 3615, this, env, globals)))).forceAllSolutions();
            // Reads the Number variable defined on the line above, so the define must run first;
            // with a parsed Number of 4 the appended text is the string of 5.
            return env.lookupVariable(SymbolNames.GetNewVarSymbol).apply(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.NumberToStringSymbol).apply(env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.NumberSymbol).cross(Compound.consFunc, ((Sexp)CommonAtoms.OneAtom).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil), null,globals);
        }

        /// <summary>
        /// Pattern for id 1: binds the first argument to Name and the rest, possibly empty, to
        /// TypeSymbol; an empty argument list fails.
        /// </summary>
        public Flowable BindRuleHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.NameSymbol, (exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRuleTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds TypeSymbol to everything left from exp to nil; iseg is not read.
        /// </summary>
        public Flowable BindRuleTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.TypeSymbol, (new SegmentAtom(exp, (Compound)Compound.nil))));
        }

        /// <summary>
        /// Body for id 1, passed straight to EvaluateRuleDispatch.
        /// </summary>
        public Flowable EvaluateRuleQuery(Environment env, Globals globals)
        {
            return this.EvaluateRuleDispatch(env, globals);
        }

        /// <summary>
        /// Looks up Name in the counter table chosen by InsideFunction through Epair and checks the
        /// shape of the first result. A form with a matching entry leads to GetNewVar2 with the
        /// stored Number. Otherwise it compares GetVarHandle of Name with ZeroAtom and branches
        /// through 3614 (ForceRuleClauses) and 3613 (GetNewVar2 with TwoAtom).
        /// </summary>
        public Flowable EvaluateRuleDispatch(Environment env, Globals globals)
        {
            // getHead keeps only the first solution of the Epair lookup; later solutions are never
            // inspected.
            Sexp res = env.lookupVariable(SymbolNames.EpairSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.InsideFunctionSymbol).flatmap(new ifinternalfunction(3608, 3607, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null,globals).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            // Succeeds only for a form headed by EpairSymbol whose second argument is a BagSymbol
            // form holding a pair keyed by the first argument; the frame then carries X, Number,
            // Segment1 and Segment2.
            if ((matchresult = this.CheckRuleFunctor(res, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match frame makes Number visible to the GetNewVar2 call; Name and
                // Type still come from the outer frame bound by apply.
                env = env.adjoin(((Frame)matchresult.getHead()));
                return env.lookupVariable(SymbolNames.GetNewVar2Symbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.NumberSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TypeSymbol).cross(Compound.appendFunc, Compound.nil))), null,globals);
            }
            else if ((matchresult = this.PassThroughFrame(res, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // PassThroughFrame returns PairFrame.nil unchanged, so this adjoin adds no
                // bindings and Name is still read from the frame bound by apply.
                env = env.adjoin(((Frame)matchresult.getHead()));
                return env.lookupVariable(SymbolNames.EqualSymbol).apply(env.lookupVariable(SymbolNames.GetVarHandleSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, ((Sexp)CommonAtoms.ZeroAtom).cross(Compound.consFunc, Compound.nil)), null,globals).flatmap(new ifinternalfunction(3614, 3613, this, env, globals));
            }
            // Returned only when both shape checks give the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Registers Name with AddNewVar and then UpdateNewVar, forcing each before the next
        /// starts. The Add argument branches on whether Type is empty: 3610 (Void) or 3609
        /// (SegmentFirst of Type). The Update call gets TwoAtom and the counter table picked by
        /// InsideFunction through 3612/3611. The result is Id applied to Name.
        /// </summary>
        public Flowable ForceRuleClauses(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolNames.AddNewVarSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmptySegmentSymbol).apply(env.lookupVariable(SymbolNames.TypeSymbol).cross(Compound.consFunc, Compound.nil), null,globals).flatmap(new ifinternalfunction(3610, 3609, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null,globals).forceAllSolutions();
            env.lookupVariable(SymbolNames.UpdateNewVarSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, ((Sexp)CommonAtoms.TwoAtom).cross(Compound.consFunc, env.lookupVariable(SymbolNames.InsideFunctionSymbol).flatmap(new ifinternalfunction(3612, 3611, this, env, globals)).cross(Compound.consFunc, Compound.nil))), null,globals).forceAllSolutions();
            // The result is only the Id call; the two calls above matter for their forced effects.
            return env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, Compound.nil), null,globals);
        }

        /// <summary>
        /// Fallback matcher that accepts any expression and binds nothing.
        /// </summary>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Requires a form headed by EpairSymbol and hands its arguments to BindRuleArguments.
        /// </summary>
        public Flowable CheckRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EpairSymbol)) != null)
            {
                return this.BindRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds X to the first argument and requires exactly one more, which must be a BagSymbol
        /// form; fewer or more arguments give the empty stream.
        /// </summary>
        public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one remaining argument: a non-empty list whose cdr is nil.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.CheckConsequentFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a form headed by BagSymbol and scans its arguments as entries.
        /// </summary>
        public Flowable CheckConsequentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.BagSymbol)) != null)
            {
                return this.MatchConsequentArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the entry scan with Segment1 empty at the first entry.
        /// </summary>
        public Flowable MatchConsequentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchConsequentSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the bag entries, binding Segment1 to those already skipped, until an entry
        /// matches. It then interleaves the result with label 24, which resumes one entry later.
        /// Example: with entries keyed a, k, b and X equal to k, a fails, k matches with Segment1 =
        /// (a's entry) and Segment2 = (b's entry).
        /// </summary>
        public Flowable MatchConsequentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, (seg)));
            while (exp != Compound.nil)
            {
                if ((matchresult = this.MatchConsequentItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchresult.interleave(new GenericPromise(this, 24, new object[] {
                    exp,
                    iseg,
                    pindvf,
                    env,
                    globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return this.MatchConsequentItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests one entry through CheckAssertionFunctor, then label 23 binds the entries after it
        /// to Segment2; an exhausted list fails.
        /// </summary>
        public Flowable MatchConsequentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.CheckAssertionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] {
                exp.cdr,
                env,
                globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the rest of the entries to Segment2 from here to nil, with no further checks.
        /// </summary>
        public Flowable BindConsequentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindConsequentRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindConsequentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Segment2Symbol, (new SegmentAtom(exp, (Compound)Compound.nil))));
        }

        /// <summary>
        /// An entry must be a form headed by EpairSymbol.
        /// </summary>
        public Flowable CheckAssertionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EpairSymbol)) != null)
            {
                return this.MatchAssertionArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An entry must have exactly two arguments, and its first must be equalp to the X bound
        /// earlier from the outer pair; the second is then bound to Number.
        /// </summary>
        public Flowable MatchAssertionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // firstValue of X's binding is compared with equalp, so any equal key matches, not
                // only the same object.
                if (!cframe.getBinding(SymbolNames.XSymbol).firstValue().equalp((exp.car)))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolNames.NumberSymbol, (exp.car)));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Pattern for id 0: the first argument must be a string with a trailing token run; label
        /// 21 then passes the remaining arguments to MatchQueryTail.
        /// </summary>
        public Flowable MatchQueryHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.MatchQueryAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] {
                exp.cdr,
                env,
                globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Drops one argument without binding it and binds the rest to TypeSymbol; an empty
        /// remainder fails, so id 0 needs at least two arguments.
        /// </summary>
        public Flowable MatchQueryTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindQueryRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds TypeSymbol to exp through nil; with exactly two arguments it is an empty segment.
        /// </summary>
        public Flowable BindQueryRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.TypeSymbol, (new SegmentAtom(exp, (Compound)Compound.nil))));
        }

        /// <summary>
        /// Non-string first arguments fail; strings go on as character lists.
        /// </summary>
        public Flowable MatchQueryAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchQueryChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the split with Segment1 empty.
        /// </summary>
        public Flowable MatchQueryChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchQuerySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same prefix/suffix search as MatchSegmentSequence, using Set5 for the run's first
        /// character and Set4 for the rest, with label 20 resuming one character later. A string of
        /// tokens only matches first with Segment1 empty.
        /// </summary>
        public Flowable MatchQuerySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, (seg)));
            while (exp != Compound.nil)
            {
                if ((matchresult = this.MatchQueryItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchresult.interleave(new GenericPromise(this, 20, new object[] {
                    exp,
                    iseg,
                    pindvf,
                    env,
                    globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return this.MatchQueryItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// The suffix's first character must be a token; label 19 passes the rest and this suffix
        /// to MatchQueryBody.
        /// </summary>
        public Flowable MatchQueryItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchQueryItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] {
                exp.cdr,
                exp,
                env,
                globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Extends Digits, which starts at the first token, through every following token
        /// character; it succeeds only if the run ends the string. Branching frames resume through
        /// label 18.
        /// </summary>
        public Flowable MatchQueryBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.DigitsSymbol, (seg)));
            while (exp != Compound.nil)
            {
                // A non-token character sends control to MatchQueryEnd, which fails because
                // characters remain.
                if ((matchresult = this.MatchQueryElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (matchresult.isSingletonStream())
                    {
                        cframe = ((Frame)matchresult.getHead());
                    }
                    else
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 18, new object[] {
                        exp,
                        iseg,
                        env,
                        globals}));
                    }
                }
                else
                {
                    return this.MatchQueryEnd(exp, cframe, env, globals);
                }
                seg.setEnd(exp);
            }
            // Every character after the first token was also a token.
            return this.MatchQueryEnd(exp, cframe, env, globals);
        }

        public Flowable MatchQueryElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTokenSet4(exp, cframe, env, globals);
        }

        public Flowable MatchQueryItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTokenSet5(exp, cframe, env, globals);
        }

        public Flowable MatchQueryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Ten-literal chain for the later run characters of id 0: CharZeroAtom first, then labels
        /// 17 down to 9.
        /// </summary>
        public Flowable MatchTokenSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            matchresult = this.MatchLiteralTenthSet4(exp, cframe, env, globals);
            return matchresult.interleave(new GenericPromise(this, 17, new object[] {
            exp,
            pindvf,
            env,
            globals}));
        }

        /// <summary>
        /// Last link of the Set4 chain, reached through label 9.
        /// </summary>
        public Flowable MatchLiteralFirstSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSecondSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralThirdSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFourthSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFifthSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSixthSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSeventhSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralEighthSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralNinthSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Entry point of the Set4 chain.
        /// </summary>
        public Flowable MatchLiteralTenthSet4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Ten-literal chain for the first run character of id 0: CharZeroAtom first, then labels 8
        /// down to 0.
        /// </summary>
        public Flowable MatchTokenSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame pindvf = cframe;
            Flowable matchresult = null;
            matchresult = this.MatchLiteralTenthSet5(exp, cframe, env, globals);
            return matchresult.interleave(new GenericPromise(this, 8, new object[] {
            exp,
            pindvf,
            env,
            globals}));
        }

        /// <summary>
        /// Last link of the Set5 chain, reached through label 0.
        /// </summary>
        public Flowable MatchLiteralFirstSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSecondSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralThirdSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFourthSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralFifthSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSixthSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralSeventhSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralEighthSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralNinthSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Entry point of the Set5 chain.
        /// </summary>
        public Flowable MatchLiteralTenthSet5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body for id 0: calls GetNewVar2 with the prefix string, the Digits value plus OneAtom
        /// and the Type segment spliced after them. Example: a Digits run parsed as 12 passes 13 as
        /// the second argument; the skipped second argument of the call plays no part.
        /// </summary>
        public Flowable MatchRuleConsequent(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.GetNewVar2Symbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.StringToNumberSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.DigitsSymbol).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, ((Sexp)CommonAtoms.OneAtom).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TypeSymbol).cross(Compound.appendFunc, Compound.nil))), null,globals);
        }

        /// <summary>
        /// Builds the next link of a literal chain. It copies the four state slots (expression,
        /// saved frame, env, globals) that every literal-chain promise carries, so it must not be
        /// used for the five-slot segment continuations.
        /// </summary>
        private Flowable InterleaveNext(Flowable matchresult, int label, object[] state)
        {
            return matchresult.interleave(new GenericPromise(this, label, new object[] {
            state[0],
            state[1],
            state[2],
            state[3]}));
        }

        /// <summary>
        /// Resumes deferred work by label. 0–17 and 26–56 are links of the literal chains; 18–21,
        /// 23–24 and 35–36 and 57–59 continue segment and argument matching; 22, 25, 37, 38 and 60
        /// evaluate the bodies for ids 0, 1, 2, 4 and 5 on one matched frame. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Each chain counts down: label n tests one literal and interleaves label n−1, and
                // the lowest label of a set tests CharNineAtom with nothing after it.
                case 0:
                    result = this.MatchLiteralFirstSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    result = this.InterleaveNext(this.MatchLiteralSecondSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 0, state);
                    break;
                case 2:
                    result = this.InterleaveNext(this.MatchLiteralThirdSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 1, state);
                    break;
                case 3:
                    result = this.InterleaveNext(this.MatchLiteralFourthSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 2, state);
                    break;
                case 4:
                    result = this.InterleaveNext(this.MatchLiteralFifthSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 3, state);
                    break;
                case 5:
                    result = this.InterleaveNext(this.MatchLiteralSixthSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 4, state);
                    break;
                case 6:
                    result = this.InterleaveNext(this.MatchLiteralSeventhSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 5, state);
                    break;
                case 7:
                    result = this.InterleaveNext(this.MatchLiteralEighthSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 6, state);
                    break;
                case 8:
                    result = this.InterleaveNext(this.MatchLiteralNinthSet5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 7, state);
                    break;
                case 9:
                    result = this.MatchLiteralFirstSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 10:
                    result = this.InterleaveNext(this.MatchLiteralSecondSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 9, state);
                    break;
                case 11:
                    result = this.InterleaveNext(this.MatchLiteralThirdSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 10, state);
                    break;
                case 12:
                    result = this.InterleaveNext(this.MatchLiteralFourthSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 11, state);
                    break;
                case 13:
                    result = this.InterleaveNext(this.MatchLiteralFifthSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 12, state);
                    break;
                case 14:
                    result = this.InterleaveNext(this.MatchLiteralSixthSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 13, state);
                    break;
                case 15:
                    result = this.InterleaveNext(this.MatchLiteralSeventhSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 14, state);
                    break;
                case 16:
                    result = this.InterleaveNext(this.MatchLiteralEighthSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 15, state);
                    break;
                case 17:
                    result = this.InterleaveNext(this.MatchLiteralNinthSet4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 16, state);
                    break;
                // Label 19 comes from MatchQueryItems (rest after the first token, that token's
                // list) and 18 from MatchQueryBody (advanced list, same start); both become the
                // list and segment start for the same matcher, with arg as the frame.
                case 18:
                case 19:
                    result = this.MatchQueryBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Resumes the prefix search one character past the suffix that already matched,
                // from the saved frame in state[2].
                case 20:
                    result = this.MatchQuerySegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // state[0] holds the arguments after the string; arg is the frame from the string
                // match.
                case 21:
                    result = this.MatchQueryTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 22, 25, 37, 38 and 60 use env, the closure's captured environment, as in
                // apply. InternalFunction.addjoinresult is a static slot written just before use,
                // so it only holds the most recent adjoin.
                case 22:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.MatchRuleConsequent(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Binds the entries after the matched one to Segment2 on the frame produced for
                // that entry.
                case 23:
                    result = this.BindConsequentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Continues the bag scan one entry past the one that matched.
                case 24:
                    result = this.MatchConsequentSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Per-frame form of the id 1 body for CallXOperatorSymbol calls.
                case 25:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.EvaluateRuleQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 26:
                    result = this.MatchLiteralFirstSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 27:
                    result = this.InterleaveNext(this.MatchLiteralSecondSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 26, state);
                    break;
                case 28:
                    result = this.InterleaveNext(this.MatchLiteralThirdSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 27, state);
                    break;
                case 29:
                    result = this.InterleaveNext(this.MatchLiteralFourthSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 28, state);
                    break;
                case 30:
                    result = this.InterleaveNext(this.MatchLiteralFifthSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 29, state);
                    break;
                case 31:
                    result = this.InterleaveNext(this.MatchLiteralSixthSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 30, state);
                    break;
                case 32:
                    result = this.InterleaveNext(this.MatchLiteralSeventhSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 31, state);
                    break;
                case 33:
                    result = this.InterleaveNext(this.MatchLiteralEighthSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 32, state);
                    break;
                case 34:
                    result = this.InterleaveNext(this.MatchLiteralNinthSet3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 33, state);
                    break;
                // Continues the Digits run for id 2 on one of several frames from a branching
                // token check.
                case 35:
                    result = this.MatchListItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Continues the id 2 prefix search one character further.
                case 36:
                    result = this.MatchListSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Per-frame form of the id 2 body.
                case 37:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.DefineAndRunRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Per-frame form of the id 4 body.
                case 38:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.ExpandPairedArguments(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Set2 chain links, used for the first token character of the id 5 split.
                case 39:
                    result = this.MatchLiteralFirstSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 40:
                    result = this.InterleaveNext(this.MatchLiteralSecondSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 39, state);
                    break;
                case 41:
                    result = this.InterleaveNext(this.MatchLiteralThirdSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 40, state);
                    break;
                case 42:
                    result = this.InterleaveNext(this.MatchLiteralFourthSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 41, state);
                    break;
                case 43:
                    result = this.InterleaveNext(this.MatchLiteralFifthSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 42, state);
                    break;
                case 44:
                    result = this.InterleaveNext(this.MatchLiteralSixthSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 43, state);
                    break;
                case 45:
                    result = this.InterleaveNext(this.MatchLiteralSeventhSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 44, state);
                    break;
                case 46:
                    result = this.InterleaveNext(this.MatchLiteralEighthSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 45, state);
                    break;
                case 47:
                    result = this.InterleaveNext(this.MatchLiteralNinthSet2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 46, state);
                    break;
                // Set1 chain links, used for the later token characters of the id 5 split.
                case 48:
                    result = this.MatchLiteralFirstSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 49:
                    result = this.InterleaveNext(this.MatchLiteralSecondSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 48, state);
                    break;
                case 50:
                    result = this.InterleaveNext(this.MatchLiteralThirdSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 49, state);
                    break;
                case 51:
                    result = this.InterleaveNext(this.MatchLiteralFourthSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 50, state);
                    break;
                case 52:
                    result = this.InterleaveNext(this.MatchLiteralFifthSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 51, state);
                    break;
                case 53:
                    result = this.InterleaveNext(this.MatchLiteralSixthSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 52, state);
                    break;
                case 54:
                    result = this.InterleaveNext(this.MatchLiteralSeventhSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 53, state);
                    break;
                case 55:
                    result = this.InterleaveNext(this.MatchLiteralEighthSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 54, state);
                    break;
                case 56:
                    result = this.InterleaveNext(this.MatchLiteralNinthSet1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 55, state);
                    break;
                // Label 58 comes from MatchSequenceHead and 57 from a branching step inside
                // MatchSegmentAlternatives; both resume the Digits run with arg as the frame.
                case 57:
                case 58:
                    result = this.MatchSegmentAlternatives((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Resumes the id 5 prefix search one character past the suffix that already
                // matched.
                case 59:
                    result = this.MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Per-frame form of the id 5 body.
                case 60:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.BuildSubstitutionQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }
    }
}
