/*
 * Runs a rename-and-profile query over a name and its handle, and also serves as the body of
 * several small logic closures. apply picks a body by closureid. Closure 1 binds the four
 * arguments and runs ExecuteQuery, which wraps DefineQueryResult in optional profiler StartBlock
 * and FinishBlock calls. Closures 2 and 4 handle one item each, closure 3 runs closure 4 over
 * every argument, and closure 0 rewrites a character segment around VisualBasicAtoms.Code36.
 * Pattern matching builds Frames and returns KStream.theEmptyStream on failure; alternative
 * matches are queued through GenericPromise or GenericInternalFunction objects, which later come
 * back to call with a numeric label.
 */
namespace Zenletia.Evaluator.TranslationRules
{
	using VisualBasicAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.VisualBasicAtoms;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    /// <summary>
    /// Each instance captures its defining Environment through the base constructor, and its
    /// closureid chooses the body that apply runs.
    /// </summary>
    public class LogicClosure : ClosureAtom
    {
        /// <summary>
        /// Holds the branch bodies for conditionals built with ifinternalfunction, which receives
        /// two of these labels, one for each outcome of the tested value. Labels are used in pairs:
        /// 3564/3563, 3566/3565, 3572/3571, 3574/3573, 3570/3569 and 3568/3567. Any other label
        /// returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable returnvalue = null;
            switch (label)
            {
                case 3573:
                    returnvalue = Globals.TRUE;
                    break;

                case 3574:
                    // Calls the Profiler's FinishBlock with no arguments, closing the block opened
                    // by label 3566.
                    returnvalue = MUtils.theexecuting(new Compound(SymbolCatalog.FinishBlock, Compound.nil), env.lookupVariable(SymbolCatalog.Profiler)).apply(Compound.nil, null, globals);
                    break;

                case 3571:
                    returnvalue = Globals.FALSE;
                    break;

                case 3572:
                    returnvalue = env.lookupVariable(SymbolCatalog.IsProfiling);
                    break;

                case 3569:
                    returnvalue = this.EvaluateCompoundTerm(env, globals);
                    break;

                case 3570:
                    // Gives NewName by calling CabstractGetSecondName with the bound Handle as its
                    // only argument.
                    returnvalue = env.lookupVariable(SymbolCatalog.CabstractGetSecondName).apply(env.lookupVariable(SymbolCatalog.Handle).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 3567:
                    returnvalue = env.lookupVariable(SymbolCatalog.NameKeyword);
                    break;

                case 3568:
                    // Builds the name NameKeyword followed by RenamedSuffix, through StringAppend.
                    returnvalue = env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross(Compound.consFunc, VisualBasicAtoms.RenamedSuffix.cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;

                case 3565:
                    returnvalue = Globals.TRUE;
                    break;

                case 3566:
                    // Opens a profiler block labelled by the string that BuildTemplate makes from
                    // the bound arguments.
                    returnvalue = MUtils.theexecuting(new Compound(SymbolCatalog.StartBlock, Compound.nil), env.lookupVariable(SymbolCatalog.Profiler)).apply(BuildTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 3563:
                    returnvalue = Globals.FALSE;
                    break;

                case 3564:
                    returnvalue = env.lookupVariable(SymbolCatalog.IsProfiling);
                    break;
            }
            return returnvalue;
        }

        /// <summary>
        /// Body binding for closure 3: the whole argument list becomes the segment ParamP, so any
        /// number of arguments, zero included, matches.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Environment env, Globals globals)
        {
            Frame info = PairFrame.nil;
            return this.AddSegmentBinding(exp, exp, info, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom covers exp up to Compound.nil, meaning the complete list.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamP, new SegmentAtom(exp, Compound.nil)));

            return cframe;
        }

        public Flowable EvaluateAllSolutions(Environment env, Globals globals)
        {
            // Applies closure 4 (WriteDebug on one item) to every element of ParamP through
            // MapSegment. forceAllSolutions makes the writes run now, and the caller only ever
            // gets Compound.nil back.
            env.lookupVariable(SymbolCatalog.MapSegment).apply(new LogicClosure(4, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParamP).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();

            return Compound.nil;
        }

        /// <summary>
        /// Succeeds only for exactly one argument: (a) binds X to a, while () or (a b) give the
        /// empty stream, which apply sends down its failure path.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame info = PairFrame.nil;
            if (!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil))
            {
                info = info.addBinding(new Binding(SymbolCatalog.X, exp.car));

                return info;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CollectArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.WriteDebug).apply(env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds the first four arguments in order to NameKeyword, ContextClassification,
        /// CompleteName and Handle. If fewer than four are supplied, the empty stream is returned
        /// at the first missing one.
        /// </summary>
        public Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
        {
            Frame info = PairFrame.nil;
            if (!exp.Equals(Compound.nil))
            {
                info = info.addBinding(new Binding(SymbolCatalog.NameKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!exp.Equals(Compound.nil))
            {
                info = info.addBinding(new Binding(SymbolCatalog.ContextClassification, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!exp.Equals(Compound.nil))
            {
                info = info.addBinding(new Binding(SymbolCatalog.CompleteName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!exp.Equals(Compound.nil))
            {
                info = info.addBinding(new Binding(SymbolCatalog.Handle, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Any arguments after the fourth, including none, are bound as the NoWarning segment.
            return this.BindRestSegment(exp, exp, info, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NoWarning, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// The three steps must keep this order. The profiler block opens if IsProfiling holds,
        /// then the result is computed, then the block closes under the same test. Each step is
        /// forced at once so its side effects happen before the next step begins.
        /// </summary>
        public Flowable ExecuteQuery(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new ifinternalfunction(3564, 3563, this, env, globals)).flatmap(new ifinternalfunction(3566, 3565, this, env, globals)).forceAllSolutions();
            // The result is stored in ProfilerResult instead of being returned directly, so that
            // the closing profiler step can run before the value is read back.
            env.defineVariable(SymbolCatalog.ProfilerResult, this.DefineQueryResult(env, globals)).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new ifinternalfunction(3572, 3571, this, env, globals)).flatmap(new ifinternalfunction(3574, 3573, this, env, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ProfilerResult);
        }

        public Flowable DefineQueryResult(Environment env, Globals globals)
        {
            // NewName is CabstractGetSecondName(Handle) when IsActiveX(Handle) leads to label
            // 3570, and otherwise comes from EvaluateCompoundTerm through label 3569.
            env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.IsActiveX).apply(env.lookupVariable(SymbolCatalog.Handle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3570, 3569, this, env, globals))).forceAllSolutions();
            // Turns NewName into numbers with StringToNumbers, passes that list through
            // CheckForDollarChar, maps closure 2 (IntegerToChar) over the items, appends the
            // characters and converts them back with StringType. The final string is stored in
            // Result.
            env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.StringType).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new LogicClosure(2, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CheckForDollarChar).apply(env.lookupVariable(SymbolCatalog.StringToNumbers).apply(env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
            // Wd receives RenamedNamePrefix and the final Result. Its value is discarded, so the
            // call only matters for its side effects.
            env.lookupVariable(SymbolCatalog.Wd).apply(VisualBasicAtoms.RenamedNamePrefix.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Result).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Same one-argument rule as BindSingleArgument, used by closure 2.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame info = PairFrame.nil;
            if (!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil))
            {
                info = info.addBinding(new Binding(SymbolCatalog.X, exp.car));

                return info;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CollectSingleArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IntegerToChar).apply(env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Looks up the pair (CompleteName, ContextClassification) in RenamingTable through
        /// GetHash, then branches on whether the lookup came back as nil.
        /// </summary>
        public Flowable EvaluateCompoundTerm(Environment env, Globals globals)
        {
            Sexp v = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.CompleteName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RenamingTable).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();

            Flowable result;
            Frame frame = PairFrame.nil;
            // CheckNotNil succeeds only when v is nil, meaning no stored rename. In that case
            // IsKeywordInConflict(NameKeyword) decides between NameKeyword with RenamedSuffix
            // appended (label 3568) and plain NameKeyword (label 3567).
            if (!(result = this.CheckNotNil(v, PairFrame.nil, env, globals)).Equals(KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());

                return env.lookupVariable(SymbolCatalog.IsKeywordInConflict).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3568, 3567, this, env, globals));
            }
            else if (!(result = this.BindExpression(v, PairFrame.nil, env, globals)).Equals(KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());

                return env.lookupVariable(SymbolCatalog.RenamedName);
            }
            return Globals.FALSE;
        }

        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.RenamedName, expr));
            return cframe;
        }

        /// <summary>
        /// The test is inverted: a nil expr yields the frame, and any other value yields the empty
        /// stream.
        /// </summary>
        public Flowable CheckNotNil(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.Equals(Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Formats the quoted symbol list (RenameIfNeeded NameKeyword ContextClassification
        /// CompleteName Handle AtSymbol NoWarning) with TildeAString, then tries to take the
        /// functor part out of that text for use as a profiler label.
        /// </summary>
        public Flowable BuildTemplate(Environment env, Globals globals)
        {
            Sexp patterns = env.lookupVariable(SymbolCatalog.Format).apply(Compound.nil.cross(Compound.consFunc, VisualBasicAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolCatalog.RenameIfNeeded, new Compound(SymbolCatalog.NameKeyword, new Compound(SymbolCatalog.ContextClassification, new Compound(SymbolCatalog.CompleteName, new Compound(SymbolCatalog.Handle, new Compound(SymbolCatalog.AtSymbol, new Compound(SymbolCatalog.NoWarning, Compound.nil)))))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();

            Flowable result;
            Frame frame = PairFrame.nil;
            // On a match, FunctorChars holds the characters between the opening bracket and the
            // first Space that starts a match, and these are turned back into a string.
            if (!(result = this.MatchStringAtom(patterns, frame, env, globals)).Equals(KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());

                return env.lookupVariable(SymbolCatalog.StringType).apply(env.lookupVariable(SymbolCatalog.FunctorChars).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            else if (!(result = this.BindHead(patterns, PairFrame.nil, env, globals)).Equals(KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());

                return env.lookupVariable(SymbolCatalog.X);
            }
            return Globals.FALSE;
        }

        public Flowable BindHead(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, expr));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom can match. Its characters are passed on as a list.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects Apostrophe, then an opening OpenParen or OpenBracket, then the rest. Example:
        /// Apostrophe, OpenParen, f, o, o, Space, a, b, CloseParen gives FunctorChars (f o o) and
        /// FunctionParamsChars (a b).
        /// </summary>
        public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.Equals(Compound.nil) && exp.car.equalp(VisualBasicAtoms.Apostrophe))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!exp.Equals(Compound.nil))
            {
                Flowable result = this.MatchPatternElement(exp.car, cframe, env, globals);
                // Each frame produced by the opening-bracket match continues through call label 6,
                // which goes on with the characters after that bracket.
                return result.flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries every split point from left to right. FunctorChars covers iseg up to exp, and
        /// setEnd grows it by one item each time the loop advances.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            // This SegmentAtom is shared with the frame bound below. It is mutated only until the
            // first successful match, and the resumed search under label 5 builds a new one.
            SegmentAtom value = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctorChars, value));
            while (!exp.Equals(Compound.nil))
            {
                if (!(result = this.MatchOptionalPrefix(exp, cframe, env, globals)).Equals(KStream.theEmptyStream))
                {
                    // Returns the first match and keeps the remaining split points lazy: label 5
                    // restarts from exp.cdr with the frame from before the binding.
                    return result.interleave(new GenericPromise(this, 5, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                value.setEnd(exp);
            }
            // Last attempt with the full segment. MatchOptionalPrefix fails on an empty list, so
            // this returns the empty stream whenever the loop runs out.
            return this.MatchOptionalPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the next item to be VisualBasicAtoms.Space and consumes it before the parameter
        /// segment starts.
        /// </summary>
        public Flowable MatchOptionalPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.Equals(Compound.nil) && exp.car.equalp(VisualBasicAtoms.Space))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same backtracking scheme as MatchSegmentItems, but binds FunctionParamsChars and resumes
        /// through label 4.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            SegmentAtom value = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionParamsChars, value));
            while (!exp.Equals(Compound.nil))
            {
                if (!(result = this.MatchSingleItem(exp, cframe, env, globals)).Equals(KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 4, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                value.setEnd(exp);
            }
            return this.MatchSingleItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exactly one item is left. That item must be the closing bracket, so
        /// FunctionParamsChars always runs to the second-to-last character.
        /// </summary>
        public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil))
            {
                return this.MatchAtomItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts CloseParen first, and CloseBracket as a lazy alternative through label 3.
        /// </summary>
        public Flowable MatchAtomItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            result = this.MatchSecondKeyword(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 3, exp, frame, env, globals));
        }

        public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VisualBasicAtoms.CloseBracket))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VisualBasicAtoms.CloseParen))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts OpenParen first, and OpenBracket as a lazy alternative through label 2. The
        /// closing match does not check that it pairs with the same kind of bracket.
        /// </summary>
        public Flowable MatchPatternElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            result = this.MatchFourthKeyword(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 2, exp, frame, env, globals));
        }

        public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VisualBasicAtoms.OpenBracket))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VisualBasicAtoms.OpenParen))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body binding for closure 0: exactly one argument, which has to be a SegmentAtom,
        /// otherwise the empty stream.
        /// </summary>
        public Flowable MatchSingleClause(Compound exp, Environment env, Globals globals)
        {
            Frame info = PairFrame.nil;
            if (!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil))
            {
                return this.MatchSegmentAtom(exp.car, info, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentItemsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Looks for a VisualBasicAtoms.Code36 item. Slot1 is bound to the items before it, Slot2
        /// (in BindRemainder) to the items after it, and later occurrences are tried lazily through
        /// label 0.
        /// </summary>
        public Flowable MatchSegmentItemsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            SegmentAtom value = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, value));
            while (!exp.Equals(Compound.nil))
            {
                if (!(result = this.MatchLeadingKeyword(exp, cframe, env, globals)).Equals(KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 0, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                value.setEnd(exp);
            }
            return this.MatchLeadingKeyword(exp, cframe, env, globals);
        }

        public Flowable MatchLeadingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The matched Code36 item is consumed, so it ends up in neither slot.
            if (!exp.Equals(Compound.nil) && exp.car.equalp(VisualBasicAtoms.Code36))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRemainder(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));

            return cframe;
        }

        /// <summary>
        /// Rebuilds the list as Slot1, then VisualBasicAtoms.Code95, then Slot2, and feeds it to
        /// CheckForDollarChar again, so later occurrences are handled on the next pass. Example: (a
        /// Code36 b) becomes (a Code95 b).
        /// </summary>
        public Flowable BuildAppendedResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CheckForDollarChar).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, VisualBasicAtoms.Code95.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation entry point for queued promises and internal functions. state holds the
        /// values captured when they were created, in the order of their constructor arguments.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable returnvalue = null;
            switch (label)
            {
                case 0:
                    // Labels 0, 4 and 5 resume a segment search one item further on, keeping the
                    // original segment start and frame.
                    returnvalue = this.MatchSegmentItemsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 1:
                    // Labels 1, 7 and 8 add the produced frame to this closure's env and store the
                    // result in the shared static InternalFunction.addjoinresult before running
                    // the body. state[0] holds only the Globals.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    returnvalue = this.BuildAppendedResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                case 2:
                    returnvalue = this.MatchThirdKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;

                case 3:
                    returnvalue = this.MatchFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;

                case 4:
                    returnvalue = this.MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 5:
                    returnvalue = this.MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 6:
                    // Here arg is the frame from the opening-bracket match, and the matching goes
                    // on from the characters after it.
                    returnvalue = this.MatchSegmentFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    returnvalue = this.ExecuteQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    returnvalue = this.EvaluateAllSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return returnvalue;
        }

        /// <summary>
        /// Chooses the body in apply: 0 rewrites a segment, 1 runs the query, 2 converts one item
        /// with IntegerToChar, 3 maps closure 4 over all arguments, and 4 writes one item with
        /// WriteDebug.
        /// </summary>
        int closureid = 0;

        public LogicClosure(int cid, Environment env, Globals globals)
            :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds the arguments with the matcher for closureid, then runs the body. When exp is
        /// CallXOperator, closures 0, 1 and 3 defer their bodies over the bound frames through call
        /// labels 1, 7 and 8. Otherwise they run the body right away on the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnvalue = null;
            Flowable info = null;
            switch (closureid)
            {
                case 4:
                    if (!(info = this.BindSingleArgument(args, this.env, globals)).Equals(KStream.theEmptyStream))
                    {
                        returnvalue = this.CollectArguments(this.env.adjoin((Frame)info.getHead()), globals);
                    }
                    break;

                case 2:
                    if (!(info = this.BindSingleValue(args, this.env, globals)).Equals(KStream.theEmptyStream))
                    {
                        returnvalue = this.CollectSingleArgument(this.env.adjoin((Frame)info.getHead()), globals);
                    }
                    break;

                case 3:
                    if (!(info = this.BindWholeSegment(args, this.env, globals)).Equals(KStream.theEmptyStream))
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            returnvalue = info.flatmap(new GenericInternalFunction(this, 8, globals));
                        }
                        else
                        {
                            returnvalue = this.EvaluateAllSolutions(env.adjoin((Frame)info.getHead()), globals);
                        }
                    }
                    break;

                case 1:
                    if (!(info = this.BindFourArguments(args, this.env, globals)).Equals(KStream.theEmptyStream))
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            returnvalue = info.flatmap(new GenericInternalFunction(this, 7, globals));
                        }
                        else
                        {
                            returnvalue = this.ExecuteQuery(env.adjoin((Frame)info.getHead()), globals);
                        }
                    }
                    break;

                case 0:
                    if (!(info = this.MatchSingleClause(args, this.env, globals)).Equals(KStream.theEmptyStream))
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            returnvalue = info.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                        else
                        {
                            returnvalue = this.BuildAppendedResult(env.adjoin((Frame)info.getHead()), globals);
                        }
                    }

                    break;
            }

            // A failed argument match returns the empty stream under CallXOperator and returns exp
            // itself when exp is a SymbolAtom. In every other case it throws. An unknown closureid
            // leaves info null and returns null.
            if (info != null && info.Equals(KStream.theEmptyStream))
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    returnvalue = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                    {
                        returnvalue = exp;
                    }
                    else
                    {
                        // The message is exp's text, or "Out of the language" when no exp was
                        // passed.
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
            }

            return returnvalue;
        }
    }
}
