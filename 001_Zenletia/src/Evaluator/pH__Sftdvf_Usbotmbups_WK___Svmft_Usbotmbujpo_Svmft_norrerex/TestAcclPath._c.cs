/*
 * QueryClosure holds four string-rewriting procedures, and the closure id given to the constructor
 * picks which one apply runs. apply first matches the argument list into a Frame of bindings (X,
 * Params, Str, Slot1, Slot2, FunctorChars, RestElements). It then runs the matching body in the
 * closure environment extended with that frame. Segment patterns grow a SegmentAtom one character
 * at a time and interleave the first success with a GenericPromise that resumes the scan, so
 * further matches come lazily. Continuations are integer labels: flatmap and interleave callbacks
 * re-enter through call, and ifinternalfunction branches re-enter through ifmethod.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {

    /// <summary>
    /// Keeps a closure id plus the environment handed to the base ClosureAtom; env in call and
    /// this.env in apply both refer to that base environment, which every body is adjoined to.
    /// </summary>
    public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Branch targets for ifinternalfunction. Each ifinternalfunction built here carries two of
        /// these labels and is flatmapped over a condition stream, so the condition value decides
        /// which label runs with the captured env and globals. The pairs are 3525/3526 for
        /// RunRuleBody, 3517/3518 and 3523/3524 for the profiling guards in ExecuteQuery, and the
        /// nested pairs 3513-3516 and 3519-3522 inside those guards.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label) {
                // Plain translation branch. MUtils.theexecuting combines the one-element list
                // (Trans) with the value of X, and the result is applied to a list whose head is
                // TargetLanguage and whose rest is the spliced Params segment. consFunc adds one
                // element and appendFunc splices a segment. ExecuteQuery builds the same call as
                // its Result.
                case 3525: r = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.Trans, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // Other branch of the same IsProfiling test: the translation goes through
                // ExecuteQuery, which can wrap it in profiler calls.
                case 3526: r = ExecuteQuery(env, globals);
                    break;
                // Labels 3523, 3521, 3517 and 3515 are the guard branches that make no profiler
                // call and just yield TRUE.
                case 3523: r = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Guard run after the translation. The inner pair 3520/3519 yields IsProfiling or
                // FALSE, and that value then chooses between 3522 (FinishBlock) and 3521 (TRUE).
                // It has the same shape as 3518, which guards StartBlock.
                case 3524: r = env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3520, 3519, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3522, 3521, this, env, globals));
                    break;
                case 3521: r = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Calls FinishBlock on the object bound to Profiler with an empty argument list.
                case 3522: r = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                case 3519: r = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 3520: r = env.lookupVariable(SymbolCatalog.IsProfiling);
                    break;
                case 3517: r = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Guard run before the translation: the same nested test as 3524, choosing between
                // 3516 (StartBlock) and 3515 (TRUE).
                case 3518: r = env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3514, 3513, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3516, 3515, this, env, globals));
                    break;
                case 3515: r = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Calls StartBlock on Profiler with one argument, ProfileBlockName, which is the
                // name computed by ApplyRuleHead.
                case 3516: r = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.Profiler)).apply(env.lookupVariable(SymbolCatalog.ProfileBlockName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                case 3513: r = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 3514: r = env.lookupVariable(SymbolCatalog.IsProfiling);
                    break;
            }
            // A label not listed above leaves r null.
            return (r);
        }

        /// <summary>
        /// Pattern for closure id 3; it needs at least one argument. The head is bound to X in a
        /// fresh frame, and ContinueMatch keeps that frame only where the IsString guard holds.
        /// Label 11 then binds the remaining arguments to Params. An empty argument list gives
        /// theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return (ContinueMatch(BindPatternHead(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals)));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Label 11 continuation: exp is the argument list after the head, and all of it becomes
        /// the Params segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (BindRestSegment(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds Params to a SegmentAtom running from exp to the end of the list, so Params takes
        /// every remaining argument, possibly none. The extended frame is returned as the Flowable
        /// result, and callers take getHead() of it as the frame to adjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return (cframe);
        }

        /// <summary>
        /// Guard step of the closure-3 pattern; it evaluates InvokeGoal with the candidate frame
        /// adjoined. An empty result or a single FALSE rejects the frame. A single other value
        /// keeps matchresult unchanged. A multi-valued result goes through label 10, which yields
        /// the frame once per non-FALSE value. Example: guard values TRUE, FALSE, TRUE produce the
        /// frame twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty match result is passed on without running the guard.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = null;
                p = InvokeGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (p == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    p = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (p.isSingletonStream())
                    if (p != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        p = matchresult;
                    else
                        p = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    p = p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, matchresult));
                return (p);
            }
        }

        /// <summary>
        /// Applies the function bound to IsString to the one-element list (X); X is read from the
        /// frame that ContinueMatch adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.X).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Binds X to the first argument; the returned frame is the match result that ContinueMatch
        /// tests.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return (cframe);
        }

        /// <summary>
        /// Body of closure 3 and of label 12: returns the matched first argument, so a successful
        /// call yields X unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.X));
        }

        /// <summary>
        /// Pattern for closure id 2; it needs at least one argument. X takes the first and Params
        /// the rest through BindSegmentRemainder. There is no guard here, so any non-empty argument
        /// list matches. Example: arguments (a b c) give X = a and Params = segment b c; a single
        /// argument gives an empty Params segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            return (BindSegmentRemainder(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Same binding as BindRestSegment: Params covers exp up to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return (cframe);
        }

        /// <summary>
        /// Body of closure 2 and of label 9. The value of IsProfiling goes to an ifinternalfunction
        /// with labels 3526 (ExecuteQuery, the profiled path) and 3525 (the plain Trans call), and
        /// the result is whatever the chosen branch yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3526, 3525, this, env, globals)));
        }

        /// <summary>
        /// Profiled translation, run as a fixed sequence of side effects; each forceAllSolutions
        /// makes its step finish before the next starts. DoProfiling is defined as FALSE before
        /// ApplyRuleHead runs, because ApplyRuleHead can set it to TRUE through FinishQuery and
        /// both later guards read it. Next comes the StartBlock guard, then the Trans call stored
        /// in Result, then the FinishBlock guard, and finally Result is looked up again and
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolCatalog.DoProfiling, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // ProfileBlockName receives the string built by ApplyRuleHead, or nil or FALSE when
            // the formatted X does not have the expected shape.
            env.defineVariable(SymbolCatalog.ProfileBlockName, ApplyRuleHead(env, globals)).forceAllSolutions();
            // StartBlock guard (labels 3518/3517); its value is discarded.
            env.lookupVariable(SymbolCatalog.DoProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3518, 3517, this, env, globals)).forceAllSolutions();
            // Same Trans call as ifmethod label 3525. Its value is kept in Result so it is still
            // available after the FinishBlock step.
            env.defineVariable(SymbolCatalog.Result, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.Trans, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // FinishBlock guard (labels 3524/3523), run only after the translation has been
            // forced.
            env.lookupVariable(SymbolCatalog.DoProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3524, 3523, this, env, globals)).forceAllSolutions();
            return (env.lookupVariable(SymbolCatalog.Result));
        }

        /// <summary>
        /// Derives the profile block name from X. Format is applied to (nil TildeAString X), and
        /// the head of its result is matched by MatchStringSymbols; only the first frame of that
        /// match is used. A text of the form OpenBracket-or-OpenParen, FunctorChars, Space,
        /// anything, CloseBracket-or-CloseParen goes to FinishQuery. Example: OpenParen f o o Space
        /// x CloseParen binds FunctorChars = f o o. Otherwise PassThroughFrame decides between
        /// Compound.nil and FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aexp = env.lookupVariable(SymbolCatalog.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, VisualBasicAtoms.TildeAString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.X).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((v = MatchStringSymbols(aexp, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return (FinishQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead()), globals));
            else if ((v = PassThroughFrame(aexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead());
                return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            else
                return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
        }

        /// <summary>
        /// Returns the frame it is given and ignores expr, so its result depends only on cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe);
        }

        /// <summary>
        /// Runs with the FunctorChars binding adjoined. It first sets DoProfiling to TRUE with
        /// setVariable, which the profiler guards in ExecuteQuery read. It then applies StringType
        /// to the characters of the FunctorChars segment, spliced in with appendFunc, to build the
        /// block name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(SymbolCatalog.DoProfiling, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            return (env.lookupVariable(SymbolCatalog.StringType).apply(env.lookupVariable(SymbolCatalog.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Only a StringAtom can match; its text becomes a char list for the character patterns.
        /// Any other value gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSymbols(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return (MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// The first character must be accepted by MatchAlternativeExpression (OpenBracket or
        /// OpenParen). For each resulting frame, label 8 matches the remaining characters with
        /// MatchClauseList. An empty string fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return (MatchAlternativeExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals)));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (MatchClauseSegments(exp, exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Binds FunctorChars to a segment from iseg up to exp and scans forward. At each position
        /// it tries MatchOptionalPrefix; on the first success it returns that result interleaved
        /// with a label 7 promise that restarts the scan one character later. After each failure,
        /// setEnd moves the segment end one element on. Example: for f o Space x CloseParen,
        /// positions 0 and 1 fail and position 2 succeeds with FunctorChars = f o.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame before the FunctorChars binding; the promise gets it so the resumed scan binds
            // a fresh segment instead of adding to this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds this same SegmentAtom object, so each setEnd below changes what
            // FunctorChars covers in cframe.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctorChars, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)xsexp));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((r = MatchOptionalPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return (r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, iseg, oldframe, env, globals)));
                exp = exp.cdr;
                xsexp.setEnd(exp);
            }
            // After the loop exp is nil, and MatchOptionalPrefix on nil always gives
            // theEmptyStream.
            return (MatchOptionalPrefix(exp, cframe, env, globals));
        }

        /// <summary>
        /// Requires a Space at the current position and matches what follows with
        /// MatchPairSegments; the Space itself belongs to neither segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VisualBasicAtoms.Space))
                exp = exp.cdr;
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            return (MatchPairSegments(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Same growing-segment scan as MatchClauseSegments, but it binds RestElements, tests
        /// MatchSingleElement and resumes through label 6. A match needs exactly one closing
        /// element after the segment, so RestElements takes everything between the Space and the
        /// last character. Example: x y CloseBracket gives RestElements = x y. When there are
        /// several Spaces, the first match splits at the first one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)xsexp));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((r = MatchSingleElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return (r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, iseg, oldframe, env, globals)));
                exp = exp.cdr;
                xsexp.setEnd(exp);
            }
            return (MatchSingleElement(exp, cframe, env, globals));
        }

        /// <summary>
        /// Succeeds only when exactly one element remains and that element passes
        /// MatchElementExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return (MatchElementExpression(exp.car, cframe, env, globals));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Two-way alternative for the closing element. CloseBracket is tried now through
        /// MatchLiteralKeyword, and a label 5 promise tries CloseParen through MatchLiteralMarker
        /// with the original frame. Either element is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            r = MatchLiteralKeyword(exp, cframe, env, globals);
            return (r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, oldframe, env, globals)));
        }

        /// <summary>
        /// Returns cframe unchanged when exp equalp CloseParen, otherwise theEmptyStream; nothing
        /// is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VisualBasicAtoms.CloseParen) == false)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Returns cframe unchanged when exp equalp CloseBracket, otherwise theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VisualBasicAtoms.CloseBracket) == false)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Same two-way alternative for the opening element: OpenBracket now, OpenParen through
        /// label 4. The opening and closing tests are independent of each other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            r = MatchAlternativeMarker(exp, cframe, env, globals);
            return (r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, oldframe, env, globals)));
        }

        /// <summary>
        /// Returns cframe unchanged when exp equalp OpenParen, otherwise theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VisualBasicAtoms.OpenParen) == false)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Returns cframe unchanged when exp equalp OpenBracket, otherwise theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VisualBasicAtoms.OpenBracket) == false)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Pattern for closure id 1: exactly one argument, which MatchStringQuery then requires to
        /// be a StringAtom. Matching starts from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return (MatchStringQuery(exp.car, cframe, env, globals));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// A non-string argument gives theEmptyStream, so apply treats it as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return (MatchCharListQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Starts the Slot1 scan with the segment beginning at the first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharListQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (MatchRuleSegments(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds Slot1 to a growing segment and tries MatchRuleHead at each position. The first
        /// success is interleaved with a label 2 promise that continues one character later.
        /// MatchRuleBody rejects any later DotChar, so only the last DotChar can split the string.
        /// Example: a DotChar b DotChar c d fails at position 1 and succeeds at position 3 with
        /// Slot1 = a DotChar b and Slot2 = c d.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)xsexp));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((r = MatchRuleHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return (r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iseg, oldframe, env, globals)));
                exp = exp.cdr;
                xsexp.setEnd(exp);
            }
            // On nil MatchRuleHead gives theEmptyStream, so a string with no usable DotChar fails.
            return (MatchRuleHead(exp, cframe, env, globals));
        }

        /// <summary>
        /// Needs a DotChar at the current position, followed by at least one element that is not
        /// DotChar (MatchRuleGoal). Label 1 then runs MatchRuleBody with exp set to what follows
        /// that element and iseg set to the element itself. Slot2 therefore starts at that element
        /// and is never empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VisualBasicAtoms.DotChar))
                exp = exp.cdr;
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return (MatchRuleGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, exp, env, globals)));
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Binds Slot2 to a segment from iseg to exp and extends it by one element for each
        /// non-DotChar item. A DotChar stops the scan, and ReturnIfEnd then fails because elements
        /// remain; reaching nil returns the frame. A multi-valued item result would continue
        /// through label 0. Example: iseg = c d and exp = d: d passes, exp becomes nil, and Slot2 =
        /// c d.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)xsexp));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((r = MatchRuleItem(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (r.isSingletonStream())
                        cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead();
                    else
                        return (r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, iseg, env, globals)));
                }
                else
                    return (ReturnIfEnd(exp, cframe, env, globals));
                xsexp.setEnd(exp);
            }
            return (ReturnIfEnd(exp, cframe, env, globals));
        }

        /// <summary>
        /// Negated test: returns cframe for any element that is not DotChar and theEmptyStream for
        /// DotChar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (CheckRuleKeyword(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Same negated DotChar test, used for the first element after the splitting DotChar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (CheckRuleKeywordAlternative(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Accepts only when the whole list has been consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return (cframe);
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Returns cframe when exp equalp DotChar, otherwise theEmptyStream; MatchRuleItem inverts
        /// this result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VisualBasicAtoms.DotChar) == false)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Identical test to CheckRuleKeyword; MatchRuleGoal inverts it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleKeywordAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VisualBasicAtoms.DotChar) == false)
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            else
                return (cframe);
        }

        /// <summary>
        /// Body of closure 1 and of label 3. It applies StringType to the characters Slot1,
        /// DotChar, Slot2, DotChar, Slot2, with the segments spliced by appendFunc. Example: Slot1
        /// = a b and Slot2 = c give a b DotChar c DotChar c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.StringType).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, VisualBasicAtoms.DotChar.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, VisualBasicAtoms.DotChar.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals));
        }

        /// <summary>
        /// Pattern for closure id 0: exactly one argument, bound to Str with no type test. Zero
        /// arguments, or two or more, give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Str, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (cframe);
            }
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Body of closure 0: applies StringAppend to the three arguments Str, DotString and Str.
        /// Example: Str = s gives StringAppend called with s, DotString, s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Str).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, VisualBasicAtoms.DotString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Str).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }

        /// <summary>
        /// Continuation dispatch for the GenericInternalFunction (flatmap) and GenericPromise
        /// (interleave) objects created above. state holds the captured values in the order they
        /// were passed to the constructor, and arg is the current frame or value; the promise
        /// labels 2, 4, 5, 6 and 7 do not read arg. Labels 2, 6 and 7 resume a segment scan at
        /// state[0].cdr.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label) {
                // Labels 0 and 1 both continue MatchRuleBody with state[0] as exp and state[1] as
                // iseg. Label 1 comes from MatchRuleHead and label 0 from MatchRuleBody itself.
                case 0: r = MatchRuleBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1: r = MatchRuleBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 2: r = MatchRuleSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Adjoins the head of arg as a frame to the closure env; the static addjoinresult
                // is written and read within this one statement.
                case 3: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); r = ApplyRuleAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4: r = MatchAlternativeKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 5: r = MatchLiteralMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 6: r = MatchPairSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 7: r = MatchClauseSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Label 8 continues MatchCharList: it matches the characters after the opening
                // element, starting from the frame in arg.
                case 8: r = MatchClauseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 9: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); r = RunRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Guard filter for ContinueMatch: a non-FALSE guard value passes the captured
                // frame state[0], and FALSE ends this branch with theEmptyStream.
                case 10: if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    break;
                case 11: r = MatchPatternTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 12: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); r = GetFirstBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return (r);
        }
        /// <summary>
        /// Chooses which pattern and body apply runs (0 to 3); set only by the constructor.
        /// </summary>
        int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom and becomes the env that every body's frame
        /// is adjoined to.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the pattern chosen by closureid. When exp is not CallXOperator,
        /// only the first frame is used and the body runs directly. When it is CallXOperator, every
        /// frame is mapped through the body by labels 12, 9 or 3, so all solutions stay available.
        /// Id 0 has no such split and always uses the first frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mfexp = null;
            switch (this.closureid) {
                case 3: if ((mfexp = MatchPatternList(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            r = GetFirstBinding(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mfexp.getHead()), globals);
                        else r = mfexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, globals));
                    break;
                case 2: if ((mfexp = MatchSegmentPattern(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            r = RunRuleBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mfexp.getHead()), globals);
                        else r = mfexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, globals));
                    break;
                case 1: if ((mfexp = MatchSingleQuery(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            r = ApplyRuleAppend(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mfexp.getHead()), globals);
                        else r = mfexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals));
                    break;
                case 0: if ((mfexp = BuildRuleFrame(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        r = ApplyRuleCons(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mfexp.getHead()), globals);
                    break;
            }
            // No match: under CallXOperator the call yields no solutions, a SymbolAtom exp is
            // returned as it is, and any other exp throws UnknownErrorException with exp's text,
            // or "Out of the language" when exp is null.
            if (mfexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    r = exp;
                else throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language":exp+""));
            return(r);
        }
    }
}
