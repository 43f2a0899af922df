/*
 * Runs a rule closure in two ways: apply picks a pattern matcher by the closure id given to the
 * constructor, and call resumes a suspended step chosen by an integer label. apply matches the
 * arguments to a stream of frames. It then either extends the closure's environment with the first
 * frame and runs one body, or, when exp is the CallXOperator symbol, flat-maps every frame through
 * a continuation that re-enters call with label 5, 34 or 39. In call, some labels interleave one
 * expansion with a promise for another label, which forms the chains 11→10→9→8, 16→15→14 and 1→0.
 * Labels 5, 34 and 39 pass their extended environment through the static
 * InternalFunction.addjoinresult before using it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken by apply. Only ids 0 to 8 are handled; any other id leaves both
        /// matches and the result null.
        /// </summary>
        private int closureid;

        /// <summary>
        /// The environment goes to ClosureAtom as env, which every apply branch and labels 5, 34
        /// and 39 extend with a matched frame.
        /// </summary>
        public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Expects state to hold at least four entries, and keeps only the first four. It is
        /// therefore used only by labels whose state is laid out as Sexp, Frame, Environment,
        /// Globals. The entries go into a new array, so later writes to the caller's array do not
        /// reach the promise.
        /// </summary>
        private Forzable Promise(int label, object[] state)
        {
            object[] saved = new object[] { state[0], state[1], state[2], state[3] };
            // The promise holds this closure, the label and the saved state, which is the same
            // shape call takes, so the promised step is the one call runs for that label.
            return (Forzable)new GenericPromise((DelayedCallInterface)this, label, saved);
        }

        /// <summary>
        /// The continuation's state is a one-element array holding globals, which is why labels 5,
        /// 34 and 39 read Globals from state[0].
        /// </summary>
        private InternalFunction Continuation(int label, Globals globals)
        {
            return (InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, label, new object[] { globals });
        }

        /// <summary>
        /// Labels fall into four state layouts. Some take four slots (Sexp, Frame, Environment,
        /// Globals). Some take three (Compound, Environment, Globals) and read the frame from arg.
        /// Some take five (Compound, Compound, Frame, Environment, Globals). Some take two
        /// (Environment, Globals) and pass arg on as a Sexp.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // A label outside 0 to 47 matches no case, so call returns null.
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = ExpandAlternativeTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    // Runs the head expansion now and interleaves it with a promise for label 0.
                    // That promise reuses the same four state slots to run ExpandAlternativeTail.
                    result = ExpandAlternativeHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(Promise(0, state));
                    break;
                case 2:
                    // The cast goes through object so the compiler accepts a runtime cast from
                    // Sexp to Frame. It throws InvalidCastException if arg is not a Frame.
                    result = BindSegmentElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    // The five-slot labels pass the cdr of state[0], so each step moves one
                    // position down that compound. The cast throws if state[0] is not a Compound.
                    result = MatchSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    result = BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    // Takes the first frame of the arg stream and adjoins it to the closure's
                    // environment. The result goes through a static field shared by every
                    // instance, and labels 34 and 39 overwrite it as well.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvaluateForceAll(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    result = BindWholeSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    result = ExpandSecondClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 9:
                    // Label 9 yields ExpandThirdClause results interleaved with the promised label
                    // 8, which yields ExpandSecondClause.
                    result = ExpandThirdClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(Promise(8, state));
                    break;
                case 10:
                    // Label 10 puts ExpandFourthClause ahead of the chain started by label 9.
                    result = ExpandFourthClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(Promise(9, state));
                    break;
                case 11:
                    // Starting at label 11 merges the results of the fifth, fourth, third and
                    // second clauses. Each later clause waits inside a promise until the
                    // interleave reaches it.
                    result = ExpandFifthClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(Promise(10, state));
                    break;
                case 12:
                    result = BindEmptyList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    result = MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 14:
                    result = MatchGroupCall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 15:
                    // Label 15 interleaves MatchSequence with the promised label 14,
                    // MatchGroupCall.
                    result = MatchSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(Promise(14, state));
                    break;
                case 16:
                    // Label 16 heads the chain 16→15→14, so MatchRepeated results come first.
                    result = MatchRepeated((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(Promise(15, state));
                    break;
                case 17:
                    result = MatchNilSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 18:
                    result = MatchSegmentsInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 19:
                    result = EvaluateRootSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    result = EvaluateSegmentStream(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 21:
                    result = EvaluateTailList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 22:
                    result = EvaluateSegmentAll(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 23:
                    result = EvaluateSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 24:
                    result = EvaluateInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 25:
                    // Here arg is passed on unchanged as a Sexp, and state holds only the
                    // environment and globals.
                    result = ReduceConditionalConstant(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 26:
                    result = ReduceConditional(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 27:
                    result = ExtendFrameWithPair((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 28:
                    result = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 29:
                    result = EnterSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 30:
                    result = InterleaveClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 31:
                    result = BindHeadAndRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 32:
                    result = BindSegmentPrefix((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 33:
                    result = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 34:
                    // Same steps as label 5, but the extended environment feeds ExpandTemplate.
                    // This is the continuation created by apply's case 7.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ExpandTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 35:
                    result = MatchSegmentPair((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 36:
                    result = MatchPrefixPair((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 37:
                    result = MatchSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 38:
                    result = MatchTermElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 39:
                    // Same steps as label 5, feeding ApplyComposedRule. This is the continuation
                    // created by apply's case 8.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyComposedRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 40:
                    result = ReduceToFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 41:
                    result = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 42:
                    result = BindSegmentVariable((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 43:
                    result = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 44:
                    result = BindSegmentRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 45:
                    result = ProcessSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 46:
                    result = BindSegmentAtom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 47:
                    result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// exp controls two things: whether all frames or only the first are used, and what comes
        /// back when nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // Stays null when closureid is outside 0 to 8. The empty-match check below is then
            // skipped and null is returned.
            Flowable matches = null;
            switch (closureid)
            {
                case 8:
                    // For cases 8, 7 and 0, the matcher result is a stream that the CallXOperator
                    // path walks in full.
                    matches = MatchSingleTerm(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        // Without CallXOperator, only the head frame is used and any further
                        // matches are ignored. With it, every frame goes through the label 39
                        // continuation.
                        if (!ReferenceEquals(exp, TranslationSymbols.CallXOperator))
                            result = ApplyComposedRule(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(Continuation(39, globals));
                    }
                    break;
                case 7:
                    matches = MatchSingleTerm2(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, TranslationSymbols.CallXOperator))
                            result = ExpandTemplate(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(Continuation(34, globals));
                    }
                    break;
                case 6:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        // Case 6 matches only a nil argument list, using PairFrame.nil as the
                        // match stream. The head of that stream is the frame that extends env.
                        matches = PairFrame.nil;
                        result = DefineQueryRule(env.adjoin((Frame)(object)matches.getHead()), globals);
                    }
                    else
                    {
                        // Any non-nil arguments count as no match and fall through to the handling
                        // below.
                        matches = KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    // Cases 5 to 1 ignore exp once a match exists and always use only the first
                    // frame.
                    matches = MakeSingleFrame(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                        result = ApplyEmptyQuery(env.adjoin((Frame)(object)matches.getHead()), globals);
                    break;
                case 4:
                    matches = BindSingleArgument(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                        result = RunWithEnvironment(env.adjoin((Frame)(object)matches.getHead()), globals);
                    break;
                case 3:
                    matches = BindSingleVariable(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                        result = DefineAndForceSolutions(env.adjoin((Frame)(object)matches.getHead()), globals);
                    break;
                case 2:
                    matches = BindSingleElement(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                        result = ExpandExecuting(env.adjoin((Frame)(object)matches.getHead()), globals);
                    break;
                case 1:
                    matches = MatchArguments(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                        result = TranslateMethodDeclaration(env.adjoin((Frame)(object)matches.getHead()), globals);
                    break;
                case 0:
                    matches = MatchAllElements(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, TranslationSymbols.CallXOperator))
                            result = EvaluateForceAll(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(Continuation(5, globals));
                    }
                    break;
            }
            // Handles a failed match for every case that produced the empty stream.
            if (ReferenceEquals(matches, KStream.theEmptyStream))
            {
                // Under CallXOperator a failed match gives an empty stream, so a flat-mapping
                // caller simply gets no results.
                if (ReferenceEquals(exp, TranslationSymbols.CallXOperator))
                    result = KStream.theEmptyStream;
                else if ((object)exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException((object)exp == null ? "Out of the language" : exp.ToString());
            }
            return result;
        }
    }
}
