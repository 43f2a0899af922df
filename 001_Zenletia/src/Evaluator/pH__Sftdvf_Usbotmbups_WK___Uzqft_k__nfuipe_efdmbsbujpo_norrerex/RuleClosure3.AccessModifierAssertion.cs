/*
 * Matches and rewrites the list held in the Modifiers variable using frames of bindings and lazy
 * streams. KStream.theEmptyStream means no match, and a returned frame means success.
 * EvaluateAssertion and ApplySegments both take the head of Modifiers and try a segment match.
 * That match walks the list's elements while binding Head to a SegmentAtom, then adjoins the first
 * resulting frame to the environment. PrepareSegments first forces a SegmentIncludes query, then
 * hands off to ApplySegments, which stores a rebuilt list back into Modifiers. The keyword
 * matchers accept an expression only when its functor check succeeds and no arguments follow.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
    public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns the frame extended with S2 bound to a SegmentAtom built from exp and
        /// Compound.nil. Binding always succeeds, so the extended frame is the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Succeeds only for an expression that passes the functor check against NativeKeyword. The
        /// check's non-null result is reused as a Compound, so its cdr, the argument list, goes to
        /// FinishArguments. A null result yields the empty stream, which callers compare by
        /// reference to detect failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationSymbols.NativeKeyword)) != null)
            {
                return FinishArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty argument list: the keyword written alone returns cframe unchanged
        /// as the one solution, and any argument yields the empty stream. Example: for the keyword
        /// with one argument, exp is a one-cell list rather than nil, so the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Answers TRUE only when the head of Modifiers is a SegmentAtom in which some element
        /// leads to a solution; every other outcome returns FALSE. Matching starts from the empty
        /// PairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of the Modifiers stream; the assertion looks only at
            // that value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the stream so its first frame can be
            // adjoined. The comparison is by reference against the shared empty stream instance.
            if ((ltmp = MatchSegment(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the first frame makes Head and any bindings from the match visible
                // through env. Only the first solution is used, even when the stream holds more.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ltmp.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else if ((ltmp = MatchSingle(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // This fallback also returns FALSE, so only the segment match above can make the
                // assertion true.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ltmp.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Performs no test: it hands back cframe as the solution, whatever expr is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Only a SegmentAtom can match, and its segmentValue list is searched element by element.
        /// Any other expression, including a plain list, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSegmentList2(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the interleaved search with the segment start and the current position both at
        /// the first cell of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentsInterleaved(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the list one cell at a time, trying MatchElements at each position and stopping at
        /// the first position that yields any solution. Head is bound once to segbind, and the
        /// loop's setEnd moves its end to each new position. Example with list (a b c): the first
        /// try is at (a b c), with segbind's end set to the start. If a fails, exp becomes (b c)
        /// and the end is set to (b c), and so on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before the Head binding, so the deferred promise below starts
            // from that frame rather than from one holding the mutable segbind.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segbind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Head, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segbind));
            // In the step clause exp advances before setEnd runs, because comma-separated
            // expressions evaluate left to right. The end therefore always equals the position
            // about to be tried.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segbind.setEnd(exp))
            {
                if ((ltmp = MatchElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns the solutions found here combined by interleave with a
                    // GenericPromise tagged 18. The promise carries the current position, the
                    // segment start and the pre-binding frame, so anything further comes only from
                    // forcing it.
                    return ltmp.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, iseg, cframe1, env, globals }));
                }
            }
            // Reached only when the loop runs off the end. exp is nil here, so MatchElements
            // returns the empty stream; an empty list, or one where no position yields a solution,
            // fails.
            return MatchElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the car of the current cell with MatchInterleaved, then flatmaps each resulting
        /// frame through the internal function tagged 17. That function receives the remaining
        /// cells, env and globals. A nil position has no element to match and yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = MatchInterleaved(exp.car, cframe, env, globals);
                return ltmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Rest through AddNilSegmentBinding, passing exp as both the segment start and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddNilSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Extends cframe with Rest bound to a SegmentAtom built from exp and Compound.nil. The
        /// extended frame is returned as the single solution, so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNilSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Tries the PublicKeyword pattern now and combines its result by interleave with a
        /// GenericPromise tagged 16. The promise holds the element and the unchanged frame, so
        /// further alternatives are computed only when that promise is forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cframe1 is the same frame as cframe, because no binding is added here before the
            // promise captures it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = null;
            ltmp = MatchFunctorList(exp, cframe, env, globals);
            return ltmp.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, cframe1, env, globals }));
        }
        /// <summary>
        /// Delegates to MatchFunctorArgs, the ProtectedOverridedKeyword test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFunctorArgs(exp, cframe, env, globals);
        }
        /// <summary>
        /// Delegates to MatchFunctorTail, the ProtectedKeyword test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFunctorTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Delegates to MatchHeadedList, the PrivateKeyword test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeated(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchHeadedList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the functor check against ProtectedOverridedKeyword returns non-null.
        /// The cdr of that result, the arguments, must then be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationSymbols.ProtectedOverridedKeyword)) != null)
            {
                return CompleteFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe unchanged for an empty argument list and the empty stream otherwise, so
        /// the keyword matches only when written without arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchFunctorArgs, but the functor check is against ProtectedKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationSymbols.ProtectedKeyword)) != null)
            {
                return CompleteFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Empty argument list gives cframe unchanged; any argument gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape again, with the functor check against PrivateKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadedList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationSymbols.PrivateKeyword)) != null)
            {
                return CompleteHeadedList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the PrivateKeyword form only with no arguments, returning cframe as its single
        /// solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteHeadedList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The PublicKeyword test, which MatchInterleaved tries directly before its deferred
        /// alternatives. A null functor check result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationSymbols.PublicKeyword)) != null)
            {
                return CompleteFunctorList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Empty argument list gives cframe unchanged; a non-empty one gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteFunctorList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs a SegmentIncludes query eagerly, then rewrites Modifiers through ApplySegments. Its
        /// arguments are built with cross and consFunc, ending in Compound.nil: first
        /// ModifierIdToModifier applied to NewAccessModifier, then Modifiers. The query's solutions
        /// pass through two ifinternalfunction steps with the numeric tags shown. The stream itself
        /// is then discarded, so only effects of evaluating it carry over.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PrepareSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drives the whole lazy chain to completion here, before
            // ApplySegments reads Modifiers.
            env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.ModifierIdToModifier).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.NewAccessModifier).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.Modifiers).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1182, 1181, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1184, 1183, this, env, globals)).forceAllSolutions();
            return ApplySegments(env, globals);
        }
        /// <summary>
        /// Rebuilds Modifiers around the converted NewAccessModifier and returns the result of
        /// setVariable. When the head of Modifiers is a SegmentAtom with a matching element, the
        /// new modifier goes between Head and Rest. Otherwise it is put in front of the current
        /// Modifiers list. FALSE is returned only when neither branch applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both branches read Modifiers before setVariable replaces it, so the rebuilt list is
            // based on the old value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The search starts from the empty PairFrame, and only the first frame of a non-empty
            // result is used.
            if ((ltmp = MatchSegmentAtom4(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the frame must come before the lookups below, because Head and Rest
                // are read from env rather than from the frame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ltmp.getHead());
                // Segment receives Head appended to a list that starts with the converted
                // modifier, followed by Rest appended to nil. Example: with Head (a), Rest (c) and
                // the new modifier converted to m, the result is (a m c). Head ends at the matched
                // position, so whether that element survives depends on what Rest holds in the
                // frame.
                return env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.Segment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.Head).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.ModifierIdToModifier).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.NewAccessModifier).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
            }
            else if ((ltmp = PassThroughFrame3(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // PassThroughFrame3 returns the empty PairFrame it is given, which is adjoined the
                // same way as a real match frame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ltmp.getHead());
                // The converted modifier is consed in front of Modifiers appended to nil. Example:
                // Modifiers (x y) and converted modifier m give (m x y) as the argument to
                // Segment.
                return env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.Segment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.ModifierIdToModifier).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.NewAccessModifier).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.Modifiers).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            }
            // FALSE means neither branch rewrote Modifiers.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Matches any expression by returning cframe, which gives ApplySegments its prepend
        /// branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Like MatchSegment, this accepts only a SegmentAtom and searches the segment's list, here
        /// through MatchSegmentValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchSegmentItems with the segment start and the current cell both at the list's
        /// first cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same walk as MatchSegmentsInterleaved, but each position is tried with MatchItem and the
        /// deferred promise is tagged 13. Head is bound once and its end is moved to each new
        /// position. Example: a solution found at (b c) of list (a b c) sees segbind's end at (b
        /// c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame without the Head binding, captured by the promise below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segbind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Head, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segbind));
            // exp advances first, then setEnd records the new position, so the Head end always
            // matches the cell being tried.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segbind.setEnd(exp))
            {
                if ((ltmp = MatchItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // At the first position that yields solutions, these are interleaved with a
                    // GenericPromise tagged 13. The promise holds the position, the segment start
                    // and the pre-binding frame, so anything further comes from forcing it.
                    return ltmp.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, iseg, cframe1, env, globals }));
                }
            }
            // exp is nil here, so MatchItem returns the empty stream. No match anywhere makes
            // ApplySegments fall through to its prepend branch.
            return MatchItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Evaluates the current element with EvaluateInterleaved and flatmaps each resulting frame
        /// through the internal function tagged 12. That function receives the remaining cells, env
        /// and globals. A nil position yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltmp = EvaluateInterleaved(exp.car, cframe, env, globals);
                return ltmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Rest through AddEmptyListBinding, with exp passed as both arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddEmptyListBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Adds Rest bound to a SegmentAtom built from exp and Compound.nil and returns the frame
        /// as the single solution. Example: when exp is Compound.nil, both values given to the
        /// SegmentAtom are nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptyListBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    }
}
