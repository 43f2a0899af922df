/*
 * Implements match and action steps for a rewrite rule, each passing an Environment, Globals and
 * often a Frame, and returning either KStream.theEmptyStream for no match or a Frame or stream for
 * success. MatchSegmentAtom3 and MatchSegmentAtomSequence unwrap a SegmentAtom and hand its list
 * to a literal matcher. That matcher compares a fixed run of SharedAtoms, binds the next element
 * to Letter1, keeps the frame only if LessOrEqual of Letter1 and Int90 holds in the environment
 * adjoined with it, then flatmaps a continuation over the tail. Single-element matchers bind
 * Element, which the reducers pass to IntegerToChar. ExecuteAndStoreResults runs a warning step
 * and then rewrites the NewMods variable.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;

    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only on a list of exactly one item, returning a new Frame that binds Element to
        /// that item; any other shape yields the empty stream, so callers tell success from failure
        /// by comparing against theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from PairFrame.nil instead of a caller frame, so the result carries this one
            // binding and nothing inherited.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For example, (x) passes and binds Element to x, while the empty list or (x y) fall
            // through to the failure return.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The item is cast to Flowable, so an item that is not a Flowable throws
                // InvalidCastException here instead of failing the match.
                nframe = nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Element, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return nframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Looks up the functions and values by name in env, so it relies on Element already being
        /// bound there, for instance by adjoining the frame MatchSingleElement returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceElements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cross with consFunc and Compound.nil builds the one-item argument list (Element) for
            // IntegerToChar; the null second argument to apply is passed as is.
            return env.lookupVariable(TranslationSymbols.IntegerToChar).apply(env.lookupVariable(TranslationSymbols.Element).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Accepts only a SegmentAtom; its segmentValue list goes to MatchLiteralPrefix with the
        /// same frame, and any other Sexp fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchLiteralPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a list that begins with five fixed atoms followed by at least one more element,
        /// binding that element to Letter1 in cframe and sending each surviving frame on with the
        /// rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each of the five steps compares one head with equalp against a SharedAtoms value and
            // advances exp by one cell; a mismatch or a list that runs out returns the empty
            // stream at once, so later steps never see a short list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int114))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int101))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int115))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int101))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // After this fifth step exp points just past the literal run.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int116))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // A list holding only the five literals fails here, because the element that becomes
            // Letter1 is required.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // BindElement adds Letter1 to cframe and ContinueMatchResult keeps that frame only
                // if the LessOrEqual check passes; a failed check gives the empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = ContinueMatchResult(BindElement(exp.car, cframe, env, globals), env, globals);
                RuleClosure me = this;
                int lambdaId = 26;
                object[] mparams = new object[] { exp.cdr, env, globals};
                // flatmap hands each frame from p1 to a GenericInternalFunction that carries this
                // instance, the id 26 and the tail, env and globals, so the rest of the list is
                // matched per frame.
                return p1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lambdaId, mparams));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes exp as both the segment list and iseg to BindSegmentAt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
            return BindSegmentAt(exp, iseg, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ConcatRestLetters to a SegmentAtom built from exp and Compound.nil, and the
            // frame returned by addBinding becomes the result, so this step never fails.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ConcatRestLetters, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Filters one match result: an empty result stays empty; otherwise the check is run with
        /// the frame's bindings visible and decides whether the frame survives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Testing first keeps the cast of matchresult to Frame below from ever seeing the
            // empty stream.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fvresult = null;
            
            // adjoin puts the new frame onto env so the lookups of Letter1 inside
            // CheckRemainingMatch see the value just bound.
            fvresult = (CheckRemainingMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals));

            // Three outcomes: an empty check fails; a single value passes matchresult through
            // unless it is Globals.FALSE, which fails, with the test comparing references; several
            // values go through the flatmap below.
            if (fvresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                fvresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                if (fvresult.isSingletonStream())
                    if (fvresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        fvresult = matchresult;
                    else
                        fvresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // In the multi-value case each value of the check is handed, with matchresult
                    // in mparams, to a GenericInternalFunction with id 25.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = fvresult;
                    RuleClosure me = this;
                    int lambdaId = 25;
                    object[] mparams = new object[] { matchresult };
                    fvresult = p1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lambdaId, mparams));
                }
            return fvresult;
        }

        /// <summary>
        /// Evaluates LessOrEqual applied to the list (Letter1, Int90) and then runs the
        /// ifinternalfunction with ids 978 and 977 over the result; Letter1 must be bound in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRemainingMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The inner cross builds (Int90) and the outer one conses the Letter1 value in front,
            // giving the two-item argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = env.lookupVariable(TranslationSymbols.LessOrEqual).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, SharedAtoms.Int90.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // flatmap applies the ifinternalfunction, given this instance, env and globals, to
            // each value of res, and what it yields is what ContinueMatchResult tests.
            res = res.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(978, 977, this, env, globals));
            return res;
        }

        /// <summary>
        /// Binds Letter1 to exp in cframe and returns the extended frame; it always succeeds unless
        /// the cast to Flowable throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Letter1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same steps as MatchSingleElement: one-item list gives a fresh frame binding Element,
        /// anything else the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                nframe = nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Element, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return nframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same call as ReduceElements, applying IntegerToChar to the one-item list holding the
        /// Element value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSingleElements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.IntegerToChar).apply(env.lookupVariable(TranslationSymbols.Element).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Unwraps a SegmentAtom for MatchLiteralSequence; any other Sexp fails with the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchLiteralSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as MatchLiteralPrefix but with a run of thirteen fixed atoms, and with the
        /// suffix helpers and continuation id 24 after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every step below compares one head with equalp and advances exp, returning the empty
            // stream on the first mismatch or on reaching the end of the list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int115))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int104))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int111))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int117))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int108))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int100))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int80))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int101))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int114))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int115))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int105))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int115))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // This thirteenth comparison leaves exp at the element that will be bound to Letter1.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SharedAtoms.Int116))
                exp = exp.cdr;              
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // With nothing after the thirteen atoms the match fails, since one more element is
            // needed.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // BindSuffixElement binds Letter1 and ContinueSuffixMatch drops the frame when the
                // LessOrEqual check fails.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = ContinueSuffixMatch(BindSuffixElement(exp.car, cframe, env, globals), env, globals);
                RuleClosure me = this;
                int lambdaId = 24;
                object[] mparams = new object[] { exp.cdr, env, globals};
                // Each surviving frame is handed, with the tail, env and globals, to a
                // GenericInternalFunction carrying id 24.
                return p1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lambdaId, mparams));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes exp as both arguments to BindSuffixAt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSuffixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
            return BindSuffixAt(exp, iseg, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSuffixAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ConcatRestLetters to a SegmentAtom built from exp and Compound.nil, like
            // BindSegmentAt, and never fails.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ConcatRestLetters, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Same three-way filter as ContinueMatchResult, using CheckSuffixRemaining and
        /// continuation id 23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSuffixMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fvresult = null;
            
            // The frame is adjoined first so Letter1 resolves to the element bound by
            // BindSuffixElement.
            fvresult = (CheckSuffixRemaining(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals));

            // Empty means failure; a single non-FALSE value keeps matchresult and FALSE, tested by
            // reference, drops it; more values go to the flatmap.
            if (fvresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                fvresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                if (fvresult.isSingletonStream())
                    if (fvresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        fvresult = matchresult;
                    else
                        fvresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = fvresult;
                    RuleClosure me = this;
                    // Each value of the check reaches a GenericInternalFunction with id 23 and
                    // matchresult in mparams.
                    int lambdaId = 23;
                    object[] mparams = new object[] { matchresult };
                    fvresult = p1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lambdaId, mparams));
                }
            return fvresult;
        }

        /// <summary>
        /// Builds the same (Letter1, Int90) call to LessOrEqual as CheckRemainingMatch, but follows
        /// it with an ifinternalfunction carrying ids 974 and 973.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSuffixRemaining(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = env.lookupVariable(TranslationSymbols.LessOrEqual).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, SharedAtoms.Int90.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // flatmap runs the ifinternalfunction over each value of the comparison.
            res = res.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(974, 973, this, env, globals));
            return res;
        }

        /// <summary>
        /// Binds Letter1 to exp in cframe for the suffix matcher; a non-Flowable exp throws on the
        /// cast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSuffixElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Letter1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Runs in two steps: first a call made only for its effects, whose result is dropped, then
        /// an update of NewMods whose return value becomes the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAndStoreResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The PrintWarning call on the LogSynchronizedKeywordRemoved value is evaluated first
            // as the argument, then passed to what theexecuting returns for the list (AddPreStats)
            // and the StatementsControl value; forceAllSolutions makes the stream evaluate now.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.StatementsControl)).apply(env.lookupVariable(TranslationSymbols.PrintWarning).apply(env.lookupVariable(TranslationSymbols.LogSynchronizedKeywordRemoved).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // SynchronizedMarker and FinalMarker are called with no arguments, Segment combines
            // their two results, and NewMods is set to what SegmentMinus returns for the old
            // NewMods and that segment; this reads NewMods before writing it.
            return env.setVariable(TranslationSymbols.NewMods, env.lookupVariable(TranslationSymbols.SegmentMinus).apply(env.lookupVariable(TranslationSymbols.NewMods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.FinalMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

    }

}
