/*
 * Implements four callable closures, picked by the id given to the constructor, that each match
 * their argument list into a frame and then run a body in the inherited environment extended with
 * that frame. The bodies call functions and objects looked up by symbol in the environment, send
 * intermediate results through WriteDebug, and store results with defineVariable. Conditional
 * steps go through ifinternalfunction objects, which call back into ifmethod with numeric labels.
 * Deferred alternatives go through GenericPromise and GenericInternalFunction objects, which call
 * back into call with a label and a state array. ResolveGoalForm and the Process and CheckMarker
 * methods form a backtracking parser over the characters of a formatted string.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5
{
    public class LogicClosure : ClosureAtom
    {
        /// <summary>
        /// Runs the branch for one label handed to an ifinternalfunction. RunRuleBody hands over
        /// the labels 2813 to 2816, and EvaluateDefinitionRule hands over 2817 to 2824, in pairs.
        /// Any label outside these cases returns null.
        /// </summary>
        public override Flowable ifmethod(

            int label, Environment env, Globals globals)
        {
            Flowable ret = null;
            switch (label)
            {
                case 2823:
                    ret = Globals.TRUE;
                    break;

                // MUtils.theexecuting pairs a one-symbol method form with the object bound to
                // ProfilerSymbol, and apply invokes that method. Here FinishBlock receives the
                // empty argument list nil.
                case 2824:
                    ret = MUtils.theexecuting(new Compound(
                        (Sexp)SymbolTableAtoms.FinishBlockSymbol,
                        (Compound)Compound.nil), (Sexp)env.lookupVariable(SymbolTableAtoms.ProfilerSymbol))
                        .apply((Compound)Compound.nil,
                        null, globals);
                    break;

                case 2821:
                    ret = Globals.FALSE;
                    break;

                // The flag is looked up when the branch runs, so its value at that moment decides
                // the chain. The same holds for label 2818.
                case 2822:
                    ret = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                    break;

                case 2819:
                    ret = Globals.TRUE;
                    break;

                case 2820:
                    // x.cross(consFunc, nil) conses x onto nil, giving the one-element list (x).
                    // So StartBlock receives the value ResolveGoalForm returns as its only
                    // argument.
                    ret = MUtils.theexecuting(new Compound(
                        (Sexp)SymbolTableAtoms.StartBlockSymbol,
                        (Compound)Compound.nil), (Sexp)env.lookupVariable(SymbolTableAtoms.ProfilerSymbol))
                        .apply(ResolveGoalForm(env, globals).cross(
                        (InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                        null, globals);
                    break;

                case 2817:
                    ret = Globals.FALSE;
                    break;

                case 2818:
                    ret = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                    break;

                case 2815:
                    ret = env.lookupVariable(SymbolTableAtoms.ResCompleteNameSymbol);
                    break;

                // 2815 and 2816 form the last pair in RunRuleBody. 2815 returns the stored
                // complete name unchanged. 2816 passes it through GetRightSide.
                case 2816:
                    ret = env.lookupVariable(SymbolTableAtoms.GetRightSideSymbol).apply(env.lookupVariable(SymbolTableAtoms.ResCompleteNameSymbol)
                        .cross((InternalFunction)Compound.consFunc,
                        (Flowable)Compound.nil),
                        null, globals);
                    break;

                case 2813:
                    ret = Globals.FALSE;
                    break;

                case 2814:
                    // Compares two values with Equal: GetLeftSide of the complete name, and
                    // SegmentFirst of InnerClassStack. The nested cross calls cons the left value
                    // onto the list (first), building the two-element argument list.
                    ret = env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetLeftSideSymbol).apply(
                        env.lookupVariable(SymbolTableAtoms.ResCompleteNameSymbol)
                        .cross((InternalFunction)Compound.consFunc,
                        (Flowable)Compound.nil),
                        null, globals)
                        .cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.SegmentFirstSymbol).
                        apply(env.lookupVariable(SymbolTableAtoms.InnerClassStackSymbol)
                        .cross((InternalFunction)Compound.consFunc,
                        (Flowable)Compound.nil),
                        null, globals).
                        cross((InternalFunction)Compound.consFunc,
                        (Flowable)Compound.nil)),
                        null, globals);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Succeeds only for an argument list of exactly one element. For example, (42) yields a
        /// frame binding Handle to 42, while nil or (1 2) yield the empty stream, which apply
        /// treats as a failed match.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol,
                    (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects Handle bound by MatchSingleArgument. It writes a debug line made from
        /// GetPathQuery and the handle as a string, then returns what WriteDebug yields for GetPath
        /// of the handle.
        /// </summary>
        public Flowable RunSingleArgumentQuery(Environment env, Globals globals)
        {
            // The debug call is forced here and its result is dropped. Only the return value of
            // the second WriteDebug call reaches the caller.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol)
                .apply(((Sexp)QueryAtoms.GetPathQuery)
                .cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                    null, globals)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.GetPathSymbol).apply(env
                .lookupVariable(SymbolTableAtoms.HandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                    null, globals);
        }

        /// <summary>
        /// Uses the same one-element test and Handle binding as MatchSingleArgument; apply uses it
        /// for closure id 2.
        /// </summary>
        public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol,
                    (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs RunDefinitionSetup between two profiler steps. Both the step before it (labels 2817
        /// to 2820) and the step after it (2821 to 2824) start from IsProfiling. Each is forced
        /// before the next line runs. This keeps StartBlock ahead of the setup and FinishBlock
        /// after it.
        /// </summary>
        public Flowable EvaluateDefinitionRule(Environment env, Globals globals)
        {
            ((Flowable)env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol)).flatmap(new ifinternalfunction(2818, 2817, this, env, globals))
                .flatmap(new ifinternalfunction(2820, 2819, this, env, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, RunDefinitionSetup(env, globals))).forceAllSolutions();
            ((Flowable)env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol)).flatmap(new ifinternalfunction(2822, 2821, this, env, globals))
                .flatmap(new ifinternalfunction(2824, 2823, this, env, globals)).forceAllSolutions();
            // Read back from the environment, so the value stored by defineVariable above is what
            // returns, whatever the profiler branches produced.
            return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
        }

        /// <summary>
        /// Writes a debug line made from GetParentQuery and the handle as a string, then builds and
        /// returns the result through BuildDefinitionTable.
        /// </summary>
        public Flowable RunDefinitionSetup(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.GetParentQuery)
                .cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals).cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil)),
                    null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals).forceAllSolutions();
            return BuildDefinitionTable(env, globals);
        }

        /// <summary>
        /// Stores ResultantHandle as what WriteDebug yields for GetParent(StManager, Handle). It
        /// then stores Result as Id applied to GetCompleteNameSt of that handle. Each
        /// defineVariable is forced because the next line looks the variable up.
        /// </summary>
        public Flowable BuildDefinitionTable(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTableAtoms.ResultantHandleSymbol, env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.GetParentSymbol).apply(
                env.lookupVariable(SymbolTableAtoms.StManagerSymbol).
                cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                null, globals).cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ResultSymbol, env.lookupVariable(SymbolTableAtoms.IdSymbol).
                apply(env.lookupVariable(SymbolTableAtoms.GetCompleteNameStSymbol).apply(
                env.lookupVariable(SymbolTableAtoms.ResultantHandleSymbol)
                .cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil),
                null, globals).cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil),
                null, globals))).forceAllSolutions();
            // Calls SetContextClassification on the Result object with TypeName as its only
            // argument.
            MUtils.theexecuting(new Compound(
                (Sexp)SymbolTableAtoms.SetContextClassificationSymbol, (Compound)Compound.nil), (Sexp)env
                .lookupVariable(SymbolTableAtoms.ResultSymbol)).apply
                (env.lookupVariable(SymbolTableAtoms.TypeNameSymbol)
                .cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil),
                null, globals).forceAllSolutions();
            // Calls SetHandle on the same object with ResultantHandle, so Result carries the
            // handle it was built from.
            MUtils.theexecuting(new Compound(
                (Sexp)SymbolTableAtoms.SetHandleSymbol, (Compound)Compound.nil), (Sexp)env
                .lookupVariable(SymbolTableAtoms.ResultSymbol)).apply(
                env.lookupVariable(SymbolTableAtoms.ResultantHandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.ResultSymbol);
        }

        /// <summary>
        /// Formats the quoted form (GetParentSt Handle) with QueryAtoms.TildeAString and a nil
        /// first argument, then tries to parse the resulting string. On success it returns a string
        /// built from the functor characters. If the value is not a string that parses, it is
        /// returned as it came back through the X binding.
        /// </summary>
        public Flowable ResolveGoalForm(Environment env, Globals globals)
        {
            // getHead takes the first solution of Format's result stream.
            Sexp res = ((Flowable)env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp)Compound.nil)
                .cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.TildeAString)
                .cross((InternalFunction)Compound.consFunc, ((Sexp)new QuotedAtom(
                (Sexp)new Compound((Sexp)SymbolTableAtoms.GetParentStSymbol,
                new Compound((Sexp)SymbolTableAtoms.HandleSymbol, (Compound)Compound.nil)))).
                cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil))),
                null, globals)).getHead();
            Flowable head = null;
            Frame cframe = PairFrame.nil;

            // The assignment inside the condition keeps the solution stream. Its head is the first
            // frame the parser produced, which binds FunctorChars.
            if ((head = ExtractStringGoal(res, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)head.getHead());
                // appendFunc with nil spreads the segment's characters into the argument list, so
                // String receives each character as a separate argument.
                return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(
                (env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol)).cross((InternalFunction)Compound.appendFunc,
                (Flowable)Compound.nil),
                null, globals);
            }
            else if ((head = CaptureExpressionFrame(res, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined env holds X bound to the formatted value, so that value comes back
                // unchanged.
                env = env.adjoin((Frame)head.getHead());
                return env.lookupVariable(SymbolTableAtoms.XSymbol);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Always binds X to expr and returns the extended frame as a single solution.
        /// </summary>
        public Flowable CaptureExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, (Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom is parsed, as its list of characters. Any other value gives the empty
        /// stream, which sends ResolveGoalForm to its next branch.
        /// </summary>
        public Flowable ExtractStringGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return ParseCharGoal(((StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires QuoteChar first and an opener second. ProcessGoalWithPromise accepts
        /// OpenParenChar or OpenBracketChar as the opener. Each frame it yields is passed, through
        /// GenericInternalFunction label 4, to ProcessSegmentFromStart with the characters after
        /// the opener.
        /// </summary>
        public Flowable ParseCharGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp)QueryAtoms.QuoteChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return ProcessGoalWithPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4,
                new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts a segment whose beginning and end are both exp, so FunctorChars begins empty.
        /// </summary>
        public Flowable ProcessSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals) => ProcessSegmentGoals(exp, exp,
                cframe, env, globals);

        /// <summary>
        /// Scans forward for the point where the functor ends. For example, with (f o o SpaceChar x
        /// CloseParenChar), the tries at f, o and o fail and the end advances. At SpaceChar,
        /// ProcessSequenceKeyword succeeds with FunctorChars covering f o o.
        /// </summary>
        public Flowable ProcessSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without the segment binding is kept for the promise, so a retry binds a
            // fresh segment instead of stacking a second FunctorChars.
            Frame outerframe = cframe;
            Flowable ret = null;
            SegmentAtom isegatom = new SegmentAtom(iseg, exp);
            // The SegmentAtom is bound before the scan and then mutated by setEnd. The binding
            // therefore always spans from iseg up to, but not including, the current exp.
            cframe = (Frame)cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, (Flowable)isegatom));

            while (exp != Compound.nil)
            {
                // On success, the promise (call label 3) resumes the scan one element later. Later
                // solutions can then end the functor at a later SpaceChar.
                if ((ret = ProcessSequenceKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ret.interleave(new GenericPromise(this, 3,
                    new object[] { exp, iseg, outerframe, env, globals }));

                exp = exp.cdr;
                (isegatom).setEnd(exp);
            };

            // exp is nil here, so ProcessSequenceKeyword returns the empty stream.
            return ProcessSequenceKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the current element is SpaceChar. The parameter scan then starts just
        /// after it.
        /// </summary>
        public Flowable ProcessSequenceKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp)QueryAtoms.SpaceChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return ProcessSequenceGoals(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Works like ProcessSegmentGoals but binds FunctionParamsChars. In the example, at x the
        /// test fails because x is not last. The end then advances, and at (CloseParenChar) the
        /// match succeeds with the parameters covering x.
        /// </summary>
        public Flowable ProcessSequenceGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerframe = cframe;
            Flowable ret = null;
            SegmentAtom isegatom = new SegmentAtom(iseg, exp);
            cframe = (Frame)cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, (Flowable)isegatom));

            while (exp != Compound.nil)
            {
                if ((ret = ProcessSingleGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ret.interleave(new GenericPromise(this, 2,
                    new object[] { exp, iseg, outerframe, env, globals }));

                exp = exp.cdr;
                (isegatom).setEnd(exp);
            };

            return ProcessSingleGoal(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly one element left, so the closer must be the last character of the
        /// string.
        /// </summary>
        public Flowable ProcessSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return InterleaveGoalWithPromise(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Yields the frame when exp is CloseParenChar. Call label 1 lazily adds the
        /// CloseBracketChar test as an alternative.
        /// </summary>
        public Flowable InterleaveGoalWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame outerframe = cframe;
            Flowable kcur = null;
            kcur = CheckMarkerAlpha(exp, cframe, env, globals);

            return kcur.interleave(new GenericPromise(this, 1,
                new object[] { exp, outerframe, env, globals }));
        }

        public Flowable CheckMarkerBeta(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)QueryAtoms.CloseBracketChar))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        public Flowable CheckMarkerAlpha(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)QueryAtoms.CloseParenChar))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Yields the frame when exp is OpenParenChar. Call label 0 lazily adds the OpenBracketChar
        /// test.
        /// </summary>
        public Flowable ProcessGoalWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame outerframe = cframe;
            Flowable kcur = null;
            kcur = CheckMarkerDelta(exp, cframe, env, globals);

            return kcur.interleave(new GenericPromise(this, 0,
                new object[] { exp, outerframe, env, globals }));
        }

        public Flowable CheckMarkerGamma(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)QueryAtoms.OpenBracketChar))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        public Flowable CheckMarkerDelta(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)QueryAtoms.OpenParenChar))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Matches only the one-element list holding ZeroInteger and binds nothing.
        /// </summary>
        public Flowable MatchEmptyListGoal(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil &&
                exp.car.equalp((Sexp)QueryAtoms.ZeroInteger))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for closure id 1 once MatchEmptyListGoal has matched.
        /// </summary>
        public Flowable ReturnDefaultResult(Environment env, Globals globals) => QueryAtoms.EmptyString;

        /// <summary>
        /// Uses the same one-element test and Handle binding as MatchSingleArgument; apply uses it
        /// for closure id 0.
        /// </summary>
        public Flowable BindRuleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol,
                    (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Writes a debug line for GetCompleteNameQuery, then stores ResCompleteName as what
        /// WriteDebug yields for GetCompleteName of the handle. It then returns the result of the
        /// IsJspClass chain through labels 2813 to 2816.
        /// </summary>
        public Flowable RunRuleBody(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol)
                .apply(((Sexp)QueryAtoms.GetCompleteNameQuery)
                .cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                    null, globals)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.ResCompleteNameSymbol, env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol)
                .apply(env.lookupVariable(SymbolTableAtoms.GetCompleteNameSymbol).apply(
                env.lookupVariable(SymbolTableAtoms.HandleSymbol)
                .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals).cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil), null, globals))).forceAllSolutions();
            return ((Flowable)env.lookupVariable(SymbolTableAtoms.IsJspClassSymbol)).flatmap(new ifinternalfunction(2814, 2813,
                this, env, globals)).flatmap(new ifinternalfunction(2816, 2815, this, env, globals));
        }

        /// <summary>
        /// Resumes deferred work for GenericPromise and GenericInternalFunction. state holds the
        /// arguments in the order they were packed, and each case casts them back in that order.
        /// </summary>
        public override Flowable call(
                int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 0:
                    ret = CheckMarkerGamma((Sexp)state[0], (Frame)state[1],
                        (Environment)state[2], (Globals)state[3]);
                    break;

                case 1:
                    ret = CheckMarkerBeta((Sexp)state[0], (Frame)state[1],
                        (Environment)state[2], (Globals)state[3]);
                    break;

                case 2:
                    // Labels 2 and 3 move one element past the stored position and reuse the outer
                    // frame, continuing the scan as a new call.
                    ret = ProcessSequenceGoals(((Compound)state[0]).cdr, (Compound)state[1],
                    (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 3:
                    ret = ProcessSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1],
                        (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 4:
                    // arg is a frame yielded by ProcessGoalWithPromise, and it becomes the
                    // starting frame for the functor scan.
                    ret = ProcessSegmentFromStart((Compound)state[0], (Frame)arg,
                        (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Selects which match and body pair apply runs; ids 0 to 3 have cases.
        /// </summary>
        int closureid = 0;
        public LogicClosure(int cid, Environment env, Globals globals) : base(env) =>
                closureid = cid;
        
        /// <summary>
        /// Matches args, then runs the body in env extended with the first matched frame.
        /// </summary>
        public override Flowable apply(

            Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null, cframe = null;

            switch (closureid)
            {
                case 3:
                    if ((cframe = MatchSingleArgument(args, env, globals)) != KStream.theEmptyStream)
                        ret = RunSingleArgumentQuery(env.adjoin((Frame)cframe.getHead()), globals);
                    break;

                case 2:
                    if ((cframe = BindSingleArgumentFrame(args, env, globals)) != KStream.theEmptyStream)
                        ret = EvaluateDefinitionRule(env.adjoin((Frame)cframe.getHead()), globals);
                    break;

                case 1:
                    if ((cframe = MatchEmptyListGoal(args, env, globals)) != KStream.theEmptyStream)
                        ret = ReturnDefaultResult(env.adjoin((Frame)cframe.getHead()), globals);
                    break;

                case 0:
                    if ((cframe = BindRuleArgument(args, env, globals)) != KStream.theEmptyStream)
                        ret = RunRuleBody(env.adjoin((Frame)cframe.getHead()), globals);
                    break;
            };

            // A failed match returns the empty stream when exp is CallXOperatorSymbol, and returns
            // exp itself when it is any other symbol. Otherwise it throws, with "Out of the
            // language" when exp is null.
            if (cframe == KStream.theEmptyStream)
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    ret = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    ret = exp;
                else
                    throw new UnknownErrorException(((exp == null) ?
                        "Out of the language" : exp.ToString()));
            return ret;
        }
    }
}
