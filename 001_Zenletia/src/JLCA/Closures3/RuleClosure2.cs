/*
 * Implements four rules of a closure, chosen by closureid in apply: one returns its single
 * argument, one returns an empty string, one returns the text before the last dot of a string
 * argument, and one fetches a map by name, optionally wrapped in profiler start and finish calls.
 * Each rule first pattern-matches the argument list into a Frame of bindings, then evaluates its
 * body in env adjoined with that frame. Matching works on streams: a matcher returns
 * KStream.theEmptyStream on failure, a Frame on a single success, or a stream whose further
 * alternatives come lazily from GenericPromise or GenericInternalFunction objects that call back
 * into call with a label and saved state. Conditional branches in the map rule go through
 * ifinternalfunction objects that call back into ifmethod with a label.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator;

namespace Zenletia.JLCA.Closures3
{
    /// <summary>
    /// Every matcher below takes the frame built so far and returns that frame, possibly extended,
    /// a stream of such frames, or KStream.theEmptyStream, so callers test for failure by reference
    /// against theEmptyStream.
    /// </summary>
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Branch bodies for the ifinternalfunction objects made in GetMapWithProfiling and
        /// GetMapResult; each of those gets a pair of labels (92/91, 94/93, 98/97, 100/99, 96/95)
        /// and this method evaluates the one selected. An unknown label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable solution = null;
            switch (label)
            {
                case 99:
                    solution = Globals.TRUE;
                    break;
                case 100:
                    // Sends the finish-block message to the profiler object and applies the
                    // resulting function to an empty argument list; this pairs with the
                    // start-block call in case 94.
                    solution = MUtils.theexecuting(new Compound(SymbolNames.FinishBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolNames.ProfilerSymbol)).apply((Compound)Compound.nil, null, globals);
                    break;
                case 97:
                    solution = Globals.FALSE;
                    break;
                case 98:
                    solution = env.lookupVariable(SymbolNames.IsProfilingMapsSymbol);
                    break;
                case 95:
                    // Returns the map that GetMapResult stored in XSymbol.
                    solution = env.lookupVariable(SymbolNames.XSymbol);
                    break;
                case 96:
                    // Other branch of the GetMapResult test: nil instead of the stored value.
                    solution = (Compound)Compound.nil;
                    break;
                case 93:
                    solution = Globals.TRUE;
                    break;
                case 94:
                    // Starts a profiler block, passing the name from GetProfilerBlockName as a
                    // one-element argument list.
                    solution = MUtils.theexecuting(new Compound(SymbolNames.StartBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolNames.ProfilerSymbol)).apply(((Flowable)GetProfilerBlockName(env, globals)).cross(Compound.consFunc, (Compound)Compound.nil), null, globals);
                    break;
                case 91:
                    solution = Globals.FALSE;
                    break;
                case 92:
                    // First gate of profiling: the IsProfiling value selects between this
                    // IsProfilingMaps flag and FALSE (label 91).
                    solution = env.lookupVariable(SymbolNames.IsProfilingMapsSymbol);
                    break;
            }
            return solution;
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to SingleNameSymbol in a fresh frame; an empty
        /// list or two or more arguments give theEmptyStream, which apply treats as no match.
        /// </summary>
        public Flowable MatchSingleNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.SingleNameSymbol, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable GetSingleName(Environment env, Globals globals)
        {
            return (Flowable)env.lookupVariable(SymbolNames.SingleNameSymbol);
        }

        /// <summary>
        /// Entry of the dotted-name pattern: exactly one argument, whose characters must split into
        /// a left side, a dot, and a right side with no dot.
        /// </summary>
        public Flowable MatchDottedNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return (Flowable)MatchDottedNameString(exp.car, frame, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Any argument that is not a StringAtom fails here; a string is turned into its character
        /// list for the matchers below.
        /// </summary>
        public Flowable MatchDottedNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return (Flowable)MatchDottedNameChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDottedNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list is passed twice: once as the cursor and once as the start of the left-side
            // segment.
            return MatchLeftSide(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment matcher for LeftSideSymbol: the segment runs from iseg up to exp, starts empty,
        /// and grows one character per loop pass, with MatchDotAndRightSide tried at each length.
        /// The first length that works is returned interleaved with a label 6 promise that resumes
        /// one character further, so later splits come lazily. Since the right side may hold no
        /// dot, only the split at the last dot succeeds: for "a.b.c" lengths 0 to 2 fail, length 3
        /// gives left "a.b" and right "c", and the promise finds nothing more.
        /// </summary>
        public Flowable MatchLeftSide(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so a resumed search starts from the frame without this segment's binding; the
            // resumed MatchLeftSide adds a fresh one.
            Frame saveframe = cframe;
            Flowable solution = null;
            SegmentAtom tmp;
            tmp = (SegmentAtom)new SegmentAtom(iseg, exp);
            // tmp is bound before the loop and then changed by setEnd, so the binding reflects the
            // segment length at the point a match is returned.
            cframe = cframe.addBinding(new Binding(SymbolNames.LeftSideSymbol, (Flowable)tmp));
            // setEnd runs after exp advances, so the segment covers every character before the
            // cursor.
            for (; exp != Compound.nil; exp = exp.cdr, tmp.setEnd(exp))
                if ((solution = MatchDotAndRightSide(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = (Flowable)solution;
                    RuleClosure2 target = this;
                    int callLabel = 6;
                    var callState = new object[5];
                    callState[(int)(0)] = exp;
                    callState[(int)(1)] = iseg;
                    callState[(int)(2)] = saveframe;
                    callState[(int)(3)] = env;
                    callState[(int)(4)] = globals;
                    return (Flowable)stream.interleave(new GenericPromise(target, callLabel, callState));
                }
            // Reached only when exp is nil, where MatchDotAndRightSide fails, so a string with no
            // dot gives theEmptyStream.
            return (Flowable)MatchDotAndRightSide(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the current character to be the dot and starts the right side just after it;
        /// the dot belongs to neither segment.
        /// </summary>
        public Flowable MatchDotAndRightSide(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.DotCharAtom))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return (Flowable)MatchRightSide(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RightSideSymbol to a segment that grows while characters are not dots; a dot ends
        /// the match with failure and reaching the end of the list succeeds. Single-frame results
        /// are followed inside the loop, while a stream with several frames is continued by
        /// flatmapping label 5 over them.
        /// </summary>
        public Flowable MatchRightSide(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable solution = null;
            SegmentAtom tmp;
            tmp = (SegmentAtom)new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.RightSideSymbol, (Flowable)tmp));
            // The increment only calls setEnd; exp advances inside the body, so setEnd sees the
            // new cursor.
            for (; exp != Compound.nil; tmp.setEnd(exp))
                if ((solution = MatchNonDotChar(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (solution.isSingletonStream())
                        cframe = (Frame)(object)solution.getHead();
                    else
                    {
                        Flowable stream = (Flowable)solution;
                        RuleClosure2 target = this;
                        int callLabel = 5;
                        var callState = new object[4];
                        callState[(int)(0)] = exp;
                        callState[(int)(1)] = iseg;
                        callState[(int)(2)] = env;
                        callState[(int)(3)] = globals;
                        return (Flowable)stream.flatmap(new GenericInternalFunction(target, callLabel, callState));
                    }
                }
                else
                    return (Flowable)MatchEndOfChars(exp, cframe, env, globals);
            return (Flowable)MatchEndOfChars(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverse of MatchDotChar: succeeds with the unchanged frame for any character except the
        /// dot.
        /// </summary>
        public Flowable MatchNonDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchDotChar(exp, cframe, env, globals) != KStream.theEmptyStream)
                return (Flowable)KStream.theEmptyStream;
            return (Flowable)cframe;
        }

        /// <summary>
        /// Succeeds only when all characters have been consumed.
        /// </summary>
        public Flowable MatchEndOfChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return (Flowable)cframe;
            else
                return (Flowable)KStream.theEmptyStream;
        }

        public Flowable MatchDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(LiteralAtoms.DotCharAtom))
                return (Flowable)KStream.theEmptyStream;
            return (Flowable)cframe;
        }

        /// <summary>
        /// Turns the bound left-side segment back into a string by applying the function bound to
        /// StringSymbol, with the segment placed into the argument list through cross and
        /// Compound.appendFunc.
        /// </summary>
        public Flowable GetLeftSideString(Environment env, Globals globals)
        {
            return (Flowable)((Flowable)env.lookupVariable(SymbolNames.StringSymbol).apply(((Flowable)env.lookupVariable(SymbolNames.LeftSideSymbol)).cross(Compound.appendFunc, (Compound)Compound.nil), null, globals));
        }

        /// <summary>
        /// Same one-argument check and binding as MatchSingleNameArgs; the rule using it ignores
        /// the binding and returns an empty string.
        /// </summary>
        public Flowable MatchIgnoredNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = (Frame)PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.SingleNameSymbol, (Flowable)exp.car));
                return (Flowable)frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable GetEmptyString(Environment env, Globals globals)
        {
            return (Flowable)LiteralAtoms.EmptyStringAtom;
        }

        /// <summary>
        /// Binds the single argument to CompleteNameSymbol, the map name read later by LookupMap
        /// and GetProfilerBlockName.
        /// </summary>
        public Flowable MatchCompleteNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = (Frame)PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.CompleteNameSymbol, (Flowable)exp.car));
                return (Flowable)frame;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs three forced steps whose order matters: the flags are checked (labels 92/91) and a
        /// profiler block may be started (94/93); then the map result is defined as
        /// ProfilerResultSymbol; then the same flags decide whether to finish the block (98/97,
        /// 100/99). forceAllSolutions makes each lazy pipeline run at that point, so the start and
        /// finish calls bracket the lookup. The result is read back from env under
        /// ProfilerResultSymbol.
        /// </summary>
        public Flowable GetMapWithProfiling(Environment env, Globals globals)
        {
            ((Flowable)(Flowable)((Flowable)env.lookupVariable(SymbolNames.IsProfilingSymbol)).flatmap(new ifinternalfunction(92, 91, this, env, globals)).flatmap(new ifinternalfunction(94, 93, this, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.ProfilerResultSymbol, GetMapResult(env, globals))).forceAllSolutions();
            ((Flowable)(Flowable)((Flowable)env.lookupVariable(SymbolNames.IsProfilingSymbol)).flatmap(new ifinternalfunction(98, 97, this, env, globals)).flatmap(new ifinternalfunction(100, 99, this, env, globals))).forceAllSolutions();
            return (Flowable)env.lookupVariable(SymbolNames.ProfilerResultSymbol);
        }

        /// <summary>
        /// Stores the looked-up map in XSymbol, then applies the function bound to IsStringSymbol
        /// to it and passes the answer to ifinternalfunction labels 96/95, which choose between nil
        /// and the stored value.
        /// </summary>
        public Flowable GetMapResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.XSymbol, LookupMap(env, globals))).forceAllSolutions();
            return (Flowable)(Flowable)((Flowable)env.lookupVariable(SymbolNames.IsStringSymbol)).apply(((Flowable)env.lookupVariable(SymbolNames.XSymbol)).cross(Compound.consFunc, (Compound)Compound.nil), null, globals).flatmap(new ifinternalfunction(96, 95, this, env, globals));
        }

        /// <summary>
        /// Unwraps the bound complete name to a plain string and asks MapManager for the map of
        /// that name.
        /// </summary>
        public Flowable LookupMap(Environment env, Globals globals)
        {
            return (Flowable)MapManager.GetMap(ImportUtils.unWrapString(env.lookupVariable(SymbolNames.CompleteNameSymbol)));
        }

        /// <summary>
        /// Calls the function bound to FormatSymbol with nil, LiteralAtoms.FormatArgAtom and the
        /// quoted form (GetMapSymbol CompleteNameSymbol), and takes the first result. If that text
        /// is a quote, an opening parenthesis or bracket, a functor, a space, parameters and a
        /// closing parenthesis or bracket, the block name is the functor text; otherwise the
        /// formatted value itself is used.
        /// </summary>
        public Flowable GetProfilerBlockName(Environment env, Globals globals)
        {
            Sexp function = (Sexp)((Flowable)env.lookupVariable(SymbolNames.FormatSymbol)).apply(((Compound)Compound.nil).cross(Compound.consFunc, ((Sexp)LiteralAtoms.FormatArgAtom).cross(Compound.consFunc, ((Flowable)new QuotedAtom((Sexp)new Compound(SymbolNames.GetMapSymbol, (Compound)new Compound(SymbolNames.CompleteNameSymbol, (Compound)Compound.nil)))).cross(Compound.consFunc, (Compound)Compound.nil))), null, globals).getHead();
            Flowable solution = null;
            Frame frame = PairFrame.nil;
            if ((solution = MatchQuotedString(function, frame, env, globals)) != KStream.theEmptyStream)
            {
                // The first matching frame supplies FunctorCharsSymbol, so env is rebound to see
                // it.
                env = env.adjoin((Frame)(object)solution.getHead());
                return (Flowable)((Flowable)((Flowable)env.lookupVariable(SymbolNames.StringSymbol)).apply(((Flowable)env.lookupVariable(SymbolNames.FunctorCharsSymbol)).cross(Compound.appendFunc, (Compound)Compound.nil), null, globals));
            }
            // BindX only adds a binding and returns the frame, so a value not in the quoted form
            // is returned as is through XSymbol.
            if ((solution = BindX(function, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)solution.getHead());
                return (Flowable)env.lookupVariable(SymbolNames.XSymbol);
            }
            return (Flowable)Globals.FALSE;
        }

        public Flowable BindX(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (Flowable)expr));
            return (Flowable)cframe;
        }

        /// <summary>
        /// As in MatchDottedNameString, only StringAtom values are split into characters; anything
        /// else fails.
        /// </summary>
        public Flowable MatchQuotedString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return (Flowable)MatchQuotedChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the quote character first and at least one more character; each frame from
        /// MatchOpeningChar is then continued by label 4, which matches the functor from the
        /// character after the opening one.
        /// </summary>
        public Flowable MatchQuotedChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.QuoteAtom))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                Flowable stream = (Flowable)MatchOpeningChar(exp.car, cframe, env, globals);
                RuleClosure2 target = this;
                int callLabel = 4;
                var callState = new object[3];
                callState[(int)(0)] = exp.cdr;
                callState[(int)(1)] = env;
                callState[(int)(2)] = globals;
                return (Flowable)stream.flatmap(new GenericInternalFunction(target, callLabel, callState));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable)MatchFunctorSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same growing-segment scheme as MatchLeftSide, for FunctorCharsSymbol: after each length
        /// it tries a space followed by parameters, and label 3 resumes one character further. The
        /// first split is at the earliest space that works: for '(f a b) the functor is f with
        /// parameters a b, and the promise can later offer functor f a with parameters b.
        /// </summary>
        public Flowable MatchFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable solution = null;
            SegmentAtom tmp;
            tmp = (SegmentAtom)new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.FunctorCharsSymbol, (Flowable)tmp));
            for (; exp != Compound.nil; exp = exp.cdr, tmp.setEnd(exp))
                if ((solution = MatchSpaceAndParams(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = (Flowable)solution;
                    RuleClosure2 target = this;
                    int callLabel = 3;
                    var callState = new object[5];
                    callState[(int)(0)] = exp;
                    callState[(int)(1)] = iseg;
                    callState[(int)(2)] = saveframe;
                    callState[(int)(3)] = env;
                    callState[(int)(4)] = globals;
                    return (Flowable)stream.interleave(new GenericPromise(target, callLabel, callState));
                }
            return (Flowable)MatchSpaceAndParams(exp, cframe, env, globals);
        }

        /// <summary>
        /// The space is consumed here and belongs to neither segment; the parameters start after
        /// it.
        /// </summary>
        public Flowable MatchSpaceAndParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.SpaceAtom))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return (Flowable)MatchParamsSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Grows the FunctionParamsChars segment and succeeds only where exactly one character, a
        /// closing one, remains, so the parameters run to the second-last character; an empty
        /// parameter segment is allowed, as in '(f ).
        /// </summary>
        public Flowable MatchParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable solution = null;
            SegmentAtom tmp;
            tmp = (SegmentAtom)new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.FunctionParamsCharsSymbol, (Flowable)tmp));
            for (; exp != Compound.nil; exp = exp.cdr, tmp.setEnd(exp))
                if ((solution = MatchLastChar(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = (Flowable)solution;
                    RuleClosure2 target = this;
                    int callLabel = 2;
                    var callState = new object[5];
                    callState[(int)(0)] = exp;
                    callState[(int)(1)] = iseg;
                    callState[(int)(2)] = saveframe;
                    callState[(int)(3)] = env;
                    callState[(int)(4)] = globals;
                    return (Flowable)stream.interleave(new GenericPromise(target, callLabel, callState));
                }
            return (Flowable)MatchLastChar(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only on a one-element list, which also checks that nothing follows the closing
        /// character.
        /// </summary>
        public Flowable MatchLastChar(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return (Flowable)MatchClosingChar(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tries a closing parenthesis and, through the label 1 promise, a closing bracket,
        /// interleaving both. Opening and closing characters are matched independently, so a
        /// parenthesis may be closed by a bracket.
        /// </summary>
        public Flowable MatchClosingChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable solution = null;
            solution = (Flowable)MatchCloseParen(exp, cframe, env, globals);
            Flowable stream = (Flowable)solution;
            RuleClosure2 target = this;
            int callLabel = 1;
            var callState = new object[4];
            callState[(int)(0)] = exp;
            callState[(int)(1)] = saveframe;
            callState[(int)(2)] = env;
            callState[(int)(3)] = globals;
            return (Flowable)stream.interleave(new GenericPromise(target, callLabel, callState));
        }

        public Flowable MatchCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(LiteralAtoms.CloseBracketAtom))
                return KStream.theEmptyStream;
            return (Flowable)cframe;
        }

        public Flowable MatchCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(LiteralAtoms.CloseParenAtom))
                return KStream.theEmptyStream;
            return (Flowable)cframe;
        }

        /// <summary>
        /// Accepts an opening parenthesis and, through the label 0 promise, an opening bracket as
        /// alternative frames.
        /// </summary>
        public Flowable MatchOpeningChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable solution = null;
            solution = (Flowable)MatchOpenParen(exp, cframe, env, globals);
            Flowable stream = (Flowable)solution;
            RuleClosure2 target = this;
            int callLabel = 0;
            var callState = new object[4];
            callState[(int)(0)] = exp;
            callState[(int)(1)] = saveframe;
            callState[(int)(2)] = env;
            callState[(int)(3)] = globals;
            return (Flowable)stream.interleave(new GenericPromise(target, callLabel, callState));
        }

        public Flowable MatchOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(LiteralAtoms.OpenBracketAtom))
                return KStream.theEmptyStream;
            return (Flowable)cframe;
        }

        public Flowable MatchOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(LiteralAtoms.OpenParenAtom))
                return KStream.theEmptyStream;
            return (Flowable)cframe;
        }

        /// <summary>
        /// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects
        /// created above; state holds the arguments saved at creation, in the order stored. Promise
        /// labels 0-3 and 6 ignore arg, while flatmap labels 4, 5 and 7 take the next solution
        /// frame from arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable solution = null;
            switch (label)
            {
                case 0:
                    solution = MatchOpenBracket((Sexp)(state[(int)(0)]), (Frame)(state[(int)(1)]), (Environment)(state[(int)(2)]), (Globals)(state[(int)(3)]));
                    break;
                case 1:
                    solution = MatchCloseBracket((Sexp)(state[(int)(0)]), (Frame)(state[(int)(1)]), (Environment)(state[(int)(2)]), (Globals)(state[(int)(3)]));
                    break;
                case 2:
                    // Labels 2, 3 and 6 resume a segment search one character past the saved
                    // cursor, with the saved frame that lacks the segment binding.
                    solution = MatchParamsSegment((Compound)((Compound)(state[(int)(0)])).cdr, (Compound)(state[(int)(1)]), (Frame)(state[(int)(2)]), (Environment)(state[(int)(3)]), (Globals)(state[(int)(4)]));
                    break;
                case 3:
                    solution = MatchFunctorSegment((Compound)((Compound)(state[(int)(0)])).cdr, (Compound)(state[(int)(1)]), (Frame)(state[(int)(2)]), (Environment)(state[(int)(3)]), (Globals)(state[(int)(4)]));
                    break;
                case 4:
                    solution = MatchFunctorChars((Compound)(state[(int)(0)]), (Frame)(object)(arg), (Environment)(state[(int)(1)]), (Globals)(state[(int)(2)]));
                    break;
                case 5:
                    solution = MatchRightSide((Compound)(state[(int)(0)]), (Compound)(state[(int)(1)]), (Frame)(object)(arg), (Environment)(state[(int)(2)]), (Globals)(state[(int)(3)]));
                    break;
                case 6:
                    solution = MatchLeftSide((Compound)((Compound)(state[(int)(0)])).cdr, (Compound)(state[(int)(1)]), (Frame)(state[(int)(2)]), (Environment)(state[(int)(3)]), (Globals)(state[(int)(4)]));
                    break;
                case 7:
                    // For the CallX path of rule 2: each solution frame is adjoined to the
                    // closure's env, kept in InternalFunction.addjoinresult, and turned into its
                    // left-side string.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)(arg.getHead()));
                    solution = (Flowable)GetLeftSideString(InternalFunction.addjoinresult, (Globals)(state[(int)(0)]));
                    break;
            }
            return solution;
        }

        /// <summary>
        /// Selects which rule apply runs; values 0 to 3 are handled.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// env goes to the ClosureAtom base and is the env to which apply and call adjoin matched
        /// frames.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base (env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs rule closureid on args: 3 returns the single argument, 2 the text before the last
        /// dot of a string argument, 1 an empty string, 0 the profiled map lookup. For rule 2 a
        /// plain call uses only the first match, while a call whose exp is CallXOperatorSymbol
        /// flatmaps label 7 over every match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable arg = null;
            switch (closureid)
            {
                case 3:
                    arg = MatchSingleNameArgs(((Compound)args), env, globals);
                    if (arg != KStream.theEmptyStream)
                        result = (Flowable)GetSingleName(env.adjoin((Frame)(object)(arg.getHead())), globals);
                    break;
                case 2:
                    arg = MatchDottedNameArgs(((Compound)args), env, globals);
                    if (arg != KStream.theEmptyStream)
                        if (exp != SymbolNames.CallXOperatorSymbol)
                            result = (Flowable)GetLeftSideString(env.adjoin((Frame)(object)(arg.getHead())), globals);
                        else
                        {
                            Flowable stream = (Flowable)arg;
                            RuleClosure2 target = this;
                            int callLabel = 7;
                            var callState = new object[1];
                            callState[(int)(0)] = globals;
                            result = (Flowable)stream.flatmap(new GenericInternalFunction(target, callLabel, callState));
                        }
                    break;
                case 1:
                    arg = MatchIgnoredNameArgs(((Compound)args), env, globals);
                    if (arg != KStream.theEmptyStream)
                        result = (Flowable)GetEmptyString(env.adjoin((Frame)(object)(arg.getHead())), globals);
                    break;
                case 0:
                    arg = MatchCompleteNameArgs(((Compound)args), env, globals);
                    if (arg != KStream.theEmptyStream)
                        result = (Flowable)GetMapWithProfiling(env.adjoin((Frame)(object)(arg.getHead())), globals);
                    break;
            }
            // When the arguments do not match: a CallX call yields theEmptyStream so the caller
            // sees no solutions, a symbol exp is returned unevaluated, and anything else raises
            // UnknownErrorException, with "Out of the language" when exp is null.
            if (arg == KStream.theEmptyStream)
                if (exp == SymbolNames.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        result = (Flowable)exp;
                    else
                        throw new UnknownErrorException((exp == null) ? "Out of the language" : ((Flowable)exp).ToString());
            return result;
        }
    }
}
