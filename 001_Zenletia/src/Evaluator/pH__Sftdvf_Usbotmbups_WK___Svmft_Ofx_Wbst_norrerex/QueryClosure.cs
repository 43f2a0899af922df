/*
 * Implements five closures for an evaluator runtime. The id given to the constructor picks the
 * body: ids 0 to 2 look up or store values through the GetHashSymbol and PutHashSymbol functions
 * found in the environment, and ids 3 and 4 turn a string argument into a new string. apply binds
 * the single argument into a frame, adjoins that frame to the captured environment and runs the
 * chosen body. If argument matching gives the empty stream, apply instead returns the empty
 * stream, returns the operator symbol, or throws. The string-splitting steps build lazy streams of
 * frames, and `call` resumes them by numeric label; each resumption decodes an object array by
 * position. Id 2 defines closures of ids 3 and 4 from this same class before it uses them.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    /// <summary>
    /// Each instance runs one body, chosen by closureid, and all instances share the helper methods
    /// below; `call` continues the streams those helpers start.
    /// </summary>
    public class QueryClosure : ClosureAtom {
        /// <summary>
        /// Accepts only a one-element argument list and binds SuggestedLabelSymbol to that element
        /// in a fresh frame. For example, (x) gives a frame holding x, while () or (x y) give
        /// theEmptyStream, which apply's fallback then handles.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp!= Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolNames.SuggestedLabelSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of id 2: installs the sequence closures, then resolves the suggested label.
        /// </summary>
        public Flowable ForceClosuresThenSolve(Environment env, Globals globals) {
            // Defines SequenceLabelSymbol as an id-3 closure over this same env, and forces all
            // its solutions so the definition is done before the next step.
            env.defineVariable(SymbolNames.SequenceLabelSymbol, new QueryClosure(3, env, globals)).forceAllSolutions();
            // Defines the same symbol again, now as an id-4 closure. Both definitions run in this
            // order before ResolveGoal looks the symbol up.
            env.defineVariable(SymbolNames.SequenceLabelSymbol, new QueryClosure(4, env, globals)).forceAllSolutions();
            return ResolveGoal(env, globals);
        }
        /// <summary>
        /// Picks between the suggested label itself and a newly built label, depending on whether a
        /// value is already stored for it.
        /// </summary>
        public Flowable ResolveGoal(Environment env, Globals globals) {
            // Calls the GetHashSymbol function with the list (SuggestedLabel RenamingLabels) and
            // keeps only the head of its result as the goal.
            Sexp goal = env.lookupVariable(SymbolNames.GetHashSymbol).apply(env.lookupVariable(SymbolNames.SuggestedLabelSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RenamingLabelsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable match = null;
            // A nil goal means nothing is stored, and the suggested label is returned unchanged.
            if ((match = MatchNilFrame(goal, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
            {
                // The head of match is PairFrame.nil, so this adjoin adds no bindings.
                env=env.adjoin(match.getHead());
                return env.lookupVariable(SymbolNames.SuggestedLabelSymbol);
            }
            else
            {
                // ReturnFrame accepts any goal and returns the nil frame, so a non-nil goal takes
                // this branch.
                if ((match = ReturnFrame(goal, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
                {
                    env=env.adjoin(match.getHead());
                    // Applies the SequenceLabelSymbol closure to (SuggestedLabel) and passes that
                    // result as the single argument to the NewLabelSymbol function. The stored
                    // goal itself is not used in the result.
                    return env.lookupVariable(SymbolNames.NewLabelSymbol).apply(env.lookupVariable(SymbolNames.SequenceLabelSymbol).apply(env.lookupVariable(SymbolNames.SuggestedLabelSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                }
                else
                {
                    // Reached only when both matchers give the empty stream.
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Matches any expression and binds nothing, returning the frame it was given.
        /// </summary>
        public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when expr is Compound.nil and then returns cframe unchanged; any other
        /// expr gives the empty stream.
        /// </summary>
        public Flowable MatchNilFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr!= Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Entry point for id 4. It requires exactly one argument and starts from an empty frame; a
        /// wrong arity gives theEmptyStream.
        /// </summary>
        public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp!= Compound.nil && exp.cdr == Compound.nil))
            {
                return ExpandStringAtom(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a StringAtom is split, after being turned into a list of character atoms; any other
        /// value gives the empty stream.
        /// </summary>
        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom))
            {
                return ExpandCharList(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split with both the segment start and the current position at the first cell,
        /// so Segment1 begins empty.
        /// </summary>
        public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ExpandSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates split points. Segment1Symbol is bound to the prefix from iseg up to exp, and
        /// ExpandHead must accept the rest of the list. The loop grows the prefix by one cell each
        /// time ExpandHead fails, because its increment moves exp on and calls segment.setEnd. On
        /// the first success, the method returns that stream interleaved with a promise for label
        /// 21, which runs this method again one cell further on. Longer prefixes are therefore
        /// produced lazily, after the shortest one that works.
        /// </summary>
        public Flowable ExpandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame that lacks the Segment1 binding; the resumed call at label 21 binds
            // its own new SegmentAtom.
            Frame cframea = cframe;
            Flowable match = null;
            // The loop mutates this SegmentAtom through setEnd, so the bound value always spans
            // from iseg to the current exp.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp)) {
                if ((match = ExpandHead(exp, cframe, env, globals))!= KStream.theEmptyStream)
                {
                    Flowable stream = match;
                    QueryClosure target = this;
                    int nextLabel = 21;
                    // The order matters: case 21 reads state[0] to state[4] as exp, iseg, frame,
                    // env and globals.
                    object[] savedState = new object[] {exp, iseg, cframea, env, globals};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
            }
            // Reached only with exp at Compound.nil, where ExpandHead returns the empty stream, so
            // no split leaves the rest empty.
            return ExpandHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least one cell. Its first element must equal one of the ten char atoms; after
        /// that, ExpandSegmentFrames (reached through label 20) checks every later element.
        /// </summary>
        public Flowable ExpandHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp!= Compound.nil))
            {
                Flowable stream = ExpandItem(exp.car, cframe, env, globals);
                QueryClosure target = this;
                int nextLabel = 20;
                // Case 20 reads this array as rest, start cell, env and globals. The start cell
                // becomes iseg, so the Digits segment includes the first matched element.
                object[] savedState = new object[] {exp.cdr, exp, env, globals};
                return stream.flatmap(new GenericInternalFunction(target, nextLabel, savedState));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds DigitsSymbol to the segment from iseg to exp and extends it by one cell for each
        /// element that equals one of the ten char atoms. A match with a single frame continues
        /// inside the loop; a stream with several frames continues through label 19, which restarts
        /// here from the next cell with a fresh segment. At the first element that matches nothing,
        /// TerminateExpansion fails because exp is not nil, so every element through the end of the
        /// list must match.
        /// </summary>
        public Flowable ExpandSegmentFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable match = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.DigitsSymbol, segment));
            // The increment only calls setEnd; exp advances inside the body, so after each match
            // the segment's end follows it.
            for (; exp != Compound.nil; segment.setEnd(exp)) {
                if ((match = ExpandSingle(exp.car, cframe, env, globals))!= KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (match.isSingletonStream())
                    {
                        // The matchers return cframe itself, so a singleton holds the current
                        // frame, which is then carried on.
                        cframe = ((Frame)(match.getHead()));
                    }
                    else
                    {
                        Flowable stream = match;
                        QueryClosure target = this;
                        int nextLabel = 19;
                        // Case 19 reads this array as rest, start cell, env and globals, and takes
                        // the frame from arg.
                        object[] savedState = new object[] {exp, iseg, env, globals};
                        return stream.flatmap(new GenericInternalFunction(target, nextLabel, savedState));
                    }
                }
                else
                {
                    // exp is non-nil here, so this always returns theEmptyStream.
                    return TerminateExpansion(exp, cframe, env, globals);
                }
            }
            // The loop stopped at the end of the list, so this returns the frame whose Digits
            // segment runs from iseg to the end.
            return TerminateExpansion(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element against the ten atoms CharZeroAtom through CharNineAtom, using the
        /// chain that starts in InterleaveExpansion.
        /// </summary>
        public Flowable ExpandSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveExpansion(exp, cframe, env, globals);
        }
        /// <summary>
        /// Performs the same ten-atom test as ExpandSingle, but through InterleaveItem and the
        /// MatchTokenEleven to MatchTokenTwenty chain.
        /// </summary>
        public Flowable ExpandItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with cframe only at the end of the list.
        /// </summary>
        public Flowable TerminateExpansion(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests CharZeroAtom directly and interleaves a promise for label 18. Labels 18 down to 10
        /// then test CharOneAtom through CharNineAtom in turn. The result holds cframe once for
        /// each atom that equals exp, and is empty when none does.
        /// </summary>
        public Flowable InterleaveExpansion(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframea = cframe;
            Flowable match = null;
            match = MatchTokenTen(exp, cframe, env, globals);
            Flowable stream = match;
            QueryClosure target = this;
            int nextLabel = 18;
            // Cases 10 to 18 read this array as exp, frame, env and globals, and pass it on
            // unchanged.
            object[] savedState = new object[] {exp, cframea, env, globals};
            return stream.interleave(new GenericPromise(target, nextLabel, savedState));
        }
        /// <summary>
        /// Each MatchToken method compares exp with one CommonAtoms char atom using equalp and
        /// returns cframe unchanged on a match, binding nothing. The One to Ten methods and the
        /// Eleven to Twenty methods test the same ten atoms, one set for each chain.
        /// </summary>
        public Flowable MatchTokenOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Performs the same ten-atom test as InterleaveExpansion, chained through labels 9 down to
        /// 1.
        /// </summary>
        public Flowable InterleaveItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframea = cframe;
            Flowable match = null;
            match = MatchTokenTwenty(exp, cframe, env, globals);
            Flowable stream = match;
            QueryClosure target = this;
            int nextLabel = 9;
            // Cases 1 to 9 read this array as exp, frame, env and globals.
            object[] savedState = new object[] {exp, cframea, env, globals};
            return stream.interleave(new GenericPromise(target, nextLabel, savedState));
        }
        public Flowable MatchTokenEleven(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharNineAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenTwelve(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharEightAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenThirteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharSevenAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenFourteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharSixAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenFifteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharFiveAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenSixteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharFourAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenSeventeen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharThreeAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenEighteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharTwoAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenNineteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharOneAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        public Flowable MatchTokenTwenty(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CommonAtoms.CharZeroAtom))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Builds the id-4 result from the Segment1Symbol and DigitsSymbol bindings. The
        /// StringTypeSymbol function turns the digits segment into a string, StringToNumberSymbol
        /// reads it, PlusSymbol adds CommonAtoms.OneAtom, and NumberToStringSymbol writes the sum
        /// back. StringAppendSymbol then joins the prefix string with that string. It needs env to
        /// hold both bindings, which the frames from ExpandSegment and ExpandSegmentFrames supply.
        /// </summary>
        public Flowable BuildCollectedResults(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.NumberToStringSymbol).apply(env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.StringToNumberSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.DigitsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, CommonAtoms.OneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry point for id 3. It applies the same arity and StringAtom checks as id 4, but does
        /// not split the string.
        /// </summary>
        public Flowable ExtractSingleSymbol(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp!= Compound.nil && exp.cdr == Compound.nil))
            {
                return ExpandSymbolName(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExpandSymbolName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom))
            {
                return ExpandCharSequence(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExpandCharSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Segment1Symbol to a segment from exp to the end of the list, which is the whole
        /// string; iseg is ignored. It always returns one frame, so id 3 cannot fail on a string
        /// argument.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Segment1Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Returns the string of the whole Segment1 segment joined with CommonAtoms.OneStringAtom
        /// by the StringAppendSymbol function.
        /// </summary>
        public Flowable CollectSingleAtom(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, CommonAtoms.OneStringAtom.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry point for id 1. It binds LabelSymbol to the single argument, and a wrong arity
        /// gives theEmptyStream.
        /// </summary>
        public Flowable BindFirstVariable(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp!= Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolNames.LabelSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines ResultLabelSymbol as the label, lets EvaluateConditionalBranch update and store
        /// it, and returns its final value. The branch's own return value is discarded; only its
        /// effects count.
        /// </summary>
        public Flowable EvaluateDefinition(Environment env, Globals globals) {
            // ResultLabelSymbol must exist before the branch runs, because both branches below
            // update it with setVariable.
            env.defineVariable(SymbolNames.ResultLabelSymbol, env.lookupVariable(SymbolNames.LabelSymbol)).forceAllSolutions();
            // Forcing all solutions runs the branch's setVariable and PutHash calls before the
            // lookup on the next line.
            EvaluateConditionalBranch(env, globals).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultLabelSymbol);
        }
        /// <summary>
        /// Looks up the label by calling GetHash with (Label RenamingLabels). A nil result means
        /// nothing is stored, and CommitBinding stores the label as its own value. Otherwise
        /// BindRemainder binds the stored value as RepeatedNameSymbol, and ContinueWithRemainder
        /// derives a new value from it and stores that.
        /// </summary>
        public Flowable EvaluateConditionalBranch(Environment env, Globals globals) {
            Sexp goal = env.lookupVariable(SymbolNames.GetHashSymbol).apply(env.lookupVariable(SymbolNames.LabelSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RenamingLabelsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable match = null;
            if ((match = CheckNonEmpty(goal, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
            {
                return CommitBinding(env.adjoin(match.getHead()), globals);
            }
            else
            {
                if ((match = BindRemainder(goal, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
                {
                    return ContinueWithRemainder(env.adjoin(match.getHead()), globals);
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Sets ResultLabelSymbol to NewLabel applied to (RepeatedName). It then calls PutHash with
        /// (Label RenamingLabels ResultLabel), so a later GetHash on the label returns this new
        /// value.
        /// </summary>
        public Flowable ContinueWithRemainder(Environment env, Globals globals) {
            env.setVariable(SymbolNames.ResultLabelSymbol, env.lookupVariable(SymbolNames.NewLabelSymbol).apply(env.lookupVariable(SymbolNames.RepeatedNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolNames.PutHashSymbol).apply(env.lookupVariable(SymbolNames.LabelSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RenamingLabelsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ResultLabelSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        /// <summary>
        /// Accepts any goal and binds it under RepeatedNameSymbol.
        /// </summary>
        public Flowable BindRemainder(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolNames.RepeatedNameSymbol, expr));
            return cframe;
        }
        /// <summary>
        /// Calls PutHash with (Label RenamingLabels Label), forcing it so the store completes
        /// first. It then sets ResultLabelSymbol to the label.
        /// </summary>
        public Flowable CommitBinding(Environment env, Globals globals) {
            env.lookupVariable(SymbolNames.PutHashSymbol).apply(env.lookupVariable(SymbolNames.LabelSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RenamingLabelsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.LabelSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
            return env.setVariable(SymbolNames.ResultLabelSymbol, env.lookupVariable(SymbolNames.LabelSymbol));
        }
        /// <summary>
        /// Succeeds only when expr is Compound.nil and then returns cframe; a non-nil expr gives
        /// the empty stream.
        /// </summary>
        public Flowable CheckNonEmpty(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr!= Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Entry point for id 0. It binds LabelSymbol just as BindFirstVariable does.
        /// </summary>
        public Flowable ExtractVariableFrame(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp!= Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolNames.LabelSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ResolveVariable(Environment env, Globals globals) {
            return ResolveGoalOrFail(env, globals);
        }
        /// <summary>
        /// Returns the label itself when GetHash on (Label RenamingLabels) gives nil. Otherwise it
        /// returns the stored value, which BindAlternative binds as RepeatedNameSymbol. Unlike id
        /// 1, this path stores nothing.
        /// </summary>
        public Flowable ResolveGoalOrFail(Environment env, Globals globals) {
            Sexp goal = env.lookupVariable(SymbolNames.GetHashSymbol).apply(env.lookupVariable(SymbolNames.LabelSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RenamingLabelsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable match = null;
            if ((match = CheckNonEmptyAlt(goal, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
            {
                env=env.adjoin(match.getHead());
                return env.lookupVariable(SymbolNames.LabelSymbol);
            }
            else
            {
                if ((match = BindAlternative(goal, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
                {
                    env=env.adjoin(match.getHead());
                    return env.lookupVariable(SymbolNames.RepeatedNameSymbol);
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        public Flowable BindAlternative(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolNames.RepeatedNameSymbol, expr));
            return cframe;
        }
        public Flowable CheckNonEmptyAlt(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr!= Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Resumes deferred work by label, with state holding the saved arguments in the order used
        /// where the promise or function was created. Labels 1 to 9 and 10 to 18 walk the two
        /// ten-atom chains. Labels 19 and 20 continue ExpandSegmentFrames, label 21 continues
        /// ExpandSegment, and labels 0 and 22 finish ids 3 and 4 in CallX mode.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            switch(label) {
                case 0 :
                    // Adjoins the frame at the head of arg to this closure's own env field rather
                    // than to an env from state. It also records the result in
                    // InternalFunction.addjoinresult before passing it on; state holds only
                    // globals.
                    return CollectSingleAtom(InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead()))), ((Globals)(state[0])));
                
                case 1 :
                    // End of the first chain: tests CharNineAtom and schedules no further promise.
                    return MatchTokenEleven(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                
                case 2 :
                {
                    Flowable stream = MatchTokenTwelve(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 1;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    // Each of cases 2 to 9 tests one atom and interleaves a promise for the next
                    // lower label, passing the same four-element state along.
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 3 :
                {
                    Flowable stream = MatchTokenThirteen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 2;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 4 :
                {
                    Flowable stream = MatchTokenFourteen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 3;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 5 :
                {
                    Flowable stream = MatchTokenFifteen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 4;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 6 :
                {
                    Flowable stream = MatchTokenSixteen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 5;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 7 :
                {
                    Flowable stream = MatchTokenSeventeen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 6;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 8 :
                {
                    Flowable stream = MatchTokenEighteen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 7;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 9 :
                {
                    Flowable stream = MatchTokenNineteen(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 8;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 10 :
                    // End of the second chain: tests CharNineAtom and schedules no further
                    // promise.
                    return MatchTokenOne(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                
                case 11 :
                {
                    Flowable stream = MatchTokenTwo(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 10;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 12 :
                {
                    Flowable stream = MatchTokenThree(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 11;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 13 :
                {
                    Flowable stream = MatchTokenFour(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 12;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 14 :
                {
                    Flowable stream = MatchTokenFive(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 13;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 15 :
                {
                    Flowable stream = MatchTokenSix(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 14;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 16 :
                {
                    Flowable stream = MatchTokenSeven(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 15;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 17 :
                {
                    Flowable stream = MatchTokenEight(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 16;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 18 :
                {
                    Flowable stream = MatchTokenNine(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    QueryClosure target = this;
                    int nextLabel = 17;
                    object[] savedState = new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))};
                    return stream.interleave(new GenericPromise(target, nextLabel, savedState));
                }
                
                case 19 :
                    // Here arg is the frame itself rather than a stream whose head is taken.
                    // Checking resumes at state[0], and the segment starts at state[1].
                    return ExpandSegmentFrames(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                
                case 20 :
                    // Same as case 19. The first matched element was checked by ExpandHead, so the
                    // Digits segment starts at that cell, state[1].
                    return ExpandSegmentFrames(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                
                case 21 :
                    // Moves one cell past the saved split point and restarts from the saved frame,
                    // which lacks a Segment1 binding, so the new SegmentAtom spans one more
                    // element.
                    return ExpandSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                
                case 22 :
                    // The id-4 counterpart of case 0: builds the split result for each frame that
                    // flatmap supplies.
                    return BuildCollectedResults(InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead()))), ((Globals)(state[0])));
                
            }
            // Any label not handled above yields null.
            return null;
        }
        /// <summary>
        /// Selects which branch of apply's switch runs (0 to 4). Only the constructor sets it.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept; only env is passed to the base class.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid=cid;
        }
        /// <summary>
        /// Runs the body for closureid on args. exp selects the mode: when it is
        /// CallXOperatorSymbol, ids 3 and 4 flatmap over every frame from argument matching;
        /// otherwise only the first frame is used. Ids 0 to 2 always use the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retorno = null;
            Flowable res = null;
            switch(closureid) {
                case 4 :
                    // For a four-element string whose last two characters match the ten atoms and
                    // whose first two do not, the first frame binds Segment1 to the first two and
                    // Digits to the last two.
                    res = ExtractSingleArgument(args, env, globals);
                    // Outside CallX mode only res.getHead() is used, which is the split with the
                    // shortest prefix.
                    if (res != KStream.theEmptyStream)
                        if (exp != SymbolNames.CallXOperatorSymbol)
                            retorno=BuildCollectedResults(env.adjoin(res.getHead()), globals);
                        else
                        {
                            // State holds only globals; case 22 takes env from this closure.
                            Flowable stream = res;
                            QueryClosure target = this;
                            int nextLabel = 22;
                            object[] savedState = new object[] {globals};
                            retorno=stream.flatmap(new GenericInternalFunction(target, nextLabel, savedState));
                        }
                    break;
                
                case 3 :
                    // Id 3 always yields one frame for a string, so the choice of mode only
                    // changes how that frame is consumed.
                    res = ExtractSingleSymbol(args, env, globals);
                    if (res != KStream.theEmptyStream)
                        if (exp != SymbolNames.CallXOperatorSymbol)
                            retorno=CollectSingleAtom(env.adjoin(res.getHead()), globals);
                        else
                        {
                            Flowable stream = res;
                            QueryClosure target = this;
                            int nextLabel = 0;
                            object[] savedState = new object[] {globals};
                            retorno=stream.flatmap(new GenericInternalFunction(target, nextLabel, savedState));
                        }
                    break;
                
                case 2 :
                    // Id 2: binds the suggested label, then installs the sequence closures and
                    // resolves.
                    res = BindSingleItem(args, env, globals);
                    if (res != KStream.theEmptyStream)
                        retorno=ForceClosuresThenSolve(env.adjoin(res.getHead()), globals);
                    break;
                
                case 1 :
                    // Id 1: resolves the label or stores a value for it.
                    res = BindFirstVariable(args, env, globals);
                    if (res != KStream.theEmptyStream)
                        retorno=EvaluateDefinition(env.adjoin(res.getHead()), globals);
                    break;
                
                case 0 :
                    // Id 0: resolves the label without storing anything.
                    res = ExtractVariableFrame(args, env, globals);
                    if (res != KStream.theEmptyStream)
                        retorno=ResolveVariable(env.adjoin(res.getHead()), globals);
                    break;
                
            }
            // A failed match gives the empty stream in CallX mode, returns exp when it is a
            // SymbolAtom, and otherwise throws UnknownErrorException with exp's text, or with a
            // fixed message when exp is null. An id outside 0 to 4 leaves res and retorno null, so
            // null is returned.
            if (res == KStream.theEmptyStream)
                if (exp == SymbolNames.CallXOperatorSymbol)
                    retorno=KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        retorno=exp;
                    else
                        throw new UnknownErrorException(((exp==null)?"Out of the language":exp.ToString()));
            return retorno;
        }
    }
}
