/*
 * Matches the argument list against a pattern of leading items followed by one functor expression
 * as the last item, then runs a collection step on the matched pieces, in one of four variants
 * chosen by closureid. apply drives the Solve chain for the chosen variant. That chain walks the
 * split points of the list, binds the prefix segment and the functor's argument tail into a Frame,
 * and returns matches as a lazy Flowable. For each match, the frame is adjoined to the closure's
 * environment, and the variant's Collect method computes Result from the prefix and then forces an
 * execution step over Functor applied to the tail. Lazy steps are done with GenericPromise and
 * GenericInternalFunction objects that carry a label and a state array back into call, so the
 * labels used in apply and in the Segments methods must stay in step with the cases in call.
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
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    /// <summary>
    /// Each instance serves one variant: closureid 3 uses the AllSolutions methods, 2 Alternatives,
    /// 1 Conjunctions and 0 Recursive. The four method groups share one shape and differ only in
    /// the function Collect looks up and in their callback labels.
    /// </summary>
    public class DisjunctionClosure : ClosureAtom
    {
        /// <summary>
        /// cid selects the variant. A value outside 0 to 3 matches no case in apply's switch, so
        /// tmp stays null, the empty-stream check fails and apply returns null.
        /// </summary>
        public DisjunctionClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the list to match. Passing Symbols.AllSolutions as exp asks for a stream over
        /// every match; any other exp takes only the first match. exp is also the fallback value
        /// when nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // state stays null through the switch when matching fails; the block after the switch
            // fills it in.
            Flowable state = null;
            Flowable tmp = null;
            switch (closureid)
            {
                case 3:
                    tmp = SolveAll(args, env, globals);
                    // This branch is left empty on purpose: no-match handling is done once after
                    // the switch for all four variants.
                    if (tmp == KStream.theEmptyStream)
                    {
                    }
                    else
                    {
                        // Single-answer mode uses only the head frame of the match stream. The
                        // frame is adjoined to this closure's env so that Collect can look up
                        // Prefix, Tail and the other bindings by name.
                        if (exp != Symbols.AllSolutions)
                        {
                            state = CollectAllSolutions(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            // All-solutions mode: flatmap calls call with label 7 for each match,
                            // which adjoins that match's frame and runs CollectAllSolutions.
                            // globals rides in the state array because call receives only the
                            // label, the state and the element.
                            Flowable curhelper_0 = tmp;
                            DisjunctionClosure curhelper_1 = this;
                            int curhelper_2 = 7;
                            object[] curhelper_3 = new object[1];
                            curhelper_3[0] = globals;
                            state = curhelper_0.flatmap(new GenericInternalFunction(curhelper_1, curhelper_2, curhelper_3));
                        }
                    }
                    break;
                // Same shape as case 3, using the Alternatives methods; flatmap label 5 leads to
                // CollectAlternatives in call.
                case 2:
                    tmp = SolveAlternatives(args, env, globals);
                    if (tmp == KStream.theEmptyStream)
                    {
                    }
                    else
                    {
                        if (exp != Symbols.AllSolutions)
                        {
                            state = CollectAlternatives(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            Flowable curhelper_4 = tmp;
                            DisjunctionClosure curhelper_5 = this;
                            int curhelper_6 = 5;
                            object[] curhelper_7 = new object[1];
                            curhelper_7[0] = globals;
                            state = curhelper_4.flatmap(new GenericInternalFunction(curhelper_5, curhelper_6, curhelper_7));
                        }
                    }
                    break;
                // Same shape as case 3, using the Conjunctions methods; flatmap label 3 leads to
                // CollectConjunctions in call.
                case 1:
                    tmp = SolveConjunctions(args, env, globals);
                    if (tmp == KStream.theEmptyStream)
                    {
                    }
                    else
                    {
                        if (exp != Symbols.AllSolutions)
                        {
                            state = CollectConjunctions(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            Flowable curhelper_8 = tmp;
                            DisjunctionClosure curhelper_9 = this;
                            int curhelper_10 = 3;
                            object[] curhelper_11 = new object[1];
                            curhelper_11[0] = globals;
                            state = curhelper_8.flatmap(new GenericInternalFunction(curhelper_9, curhelper_10, curhelper_11));
                        }
                    }
                    break;
                // Same shape as case 3, using the Recursive methods; flatmap label 1 leads to
                // CollectRecursive in call.
                case 0:
                    tmp = SolveRecursive(args, env, globals);
                    if (tmp == KStream.theEmptyStream)
                    {
                    }
                    else
                    {
                        if (exp != Symbols.AllSolutions)
                        {
                            state = CollectRecursive(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            Flowable curhelper_12 = tmp;
                            DisjunctionClosure curhelper_13 = this;
                            int curhelper_14 = 1;
                            object[] curhelper_15 = new object[1];
                            curhelper_15[0] = globals;
                            state = curhelper_12.flatmap(new GenericInternalFunction(curhelper_13, curhelper_14, curhelper_15));
                        }
                    }
                    break;
            }
            // Shared no-match handling. In AllSolutions mode the result is the empty stream.
            // Otherwise a symbol exp is returned as it is, and any other exp raises
            // UnknownErrorException with exp's text, or with a fixed message when exp is null.
            if (tmp == KStream.theEmptyStream)
            {
                if (exp == Symbols.AllSolutions)
                {
                    state = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        state = exp;
                    }
                    else
                    {
                        throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Starts at 0, the Recursive variant, but the constructor sets it from cid.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Starts the scan with an empty frame, passing the whole list both as the current position
        /// and as the start of the prefix segment.
        /// </summary>
        public Flowable SolveAll(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            return SolveSegments(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// exp is the current split point and iseg the start of the list; the prefix segment covers
        /// the items from iseg up to, but not including, exp. The loop stops at the first split
        /// point that matches. It returns that match interleaved with a promise (label 6) that
        /// resumes the scan one item later from startFrame, so later matches are computed only on
        /// demand.
        /// </summary>
        public Flowable SolveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            // One SegmentAtom is made per call and moved forward by setEnd as the loop advances.
            // Because it is the object in cframe's Prefix binding, the bound prefix follows the
            // current split point.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // startFrame keeps the frame from before Prefix is added, so the resumed scan binds
            // its own fresh segment rather than stacking on this one.
            cframe = cframe.addBinding(new Binding(Symbols.Prefix, segment));
            // The increment runs exp = exp.cdr before setEnd(exp), so the segment end moves to the
            // new position. Example with (a b (f x y)): position (a b …) gives prefix (), (b …)
            // gives (a), and ((f x y)) gives (a b), the only split that SolveSingle accepts.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // The assignment inside the test keeps the stream, so it can be returned without a
                // second call.
                if ((solutions = SolveSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = solutions;
                    DisjunctionClosure target = this;
                    int label = 6;
                    object[] curhelper_16 = new object[5];
                    curhelper_16[0] = exp;
                    curhelper_16[1] = iseg;
                    curhelper_16[2] = startFrame;
                    curhelper_16[3] = env;
                    curhelper_16[4] = globals;
                    // interleave merges this match with whatever the promise yields later.
                    // state[0] holds the current exp, and call steps to its cdr before scanning
                    // again.
                    return stream.interleave(new GenericPromise(target, label, curhelper_16));
                }
            }
            // Reached only when exp is Compound.nil, where SolveSingle returns the empty stream,
            // so a scan with no accepted split ends in theEmptyStream.
            return SolveSingle(exp, cframe, env, globals);
        }

        public Flowable SolveSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a remainder of exactly one item can match; a split that leaves two or more
            // items, or none, gives no match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return SolveFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The checked expression replaces exp. A null result rejects the item and gives no
            // match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Functor)) != null)
            {
                // The cdr of the accepted compound, everything after its first element, becomes
                // the tail; for example, (f x y) gives (x y).
                return SolveTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Tail is bound to a segment running from exp to the end of the list. The extended
            // frame itself is returned as the Flowable, and apply reads it back with getHead and a
            // cast to Frame.
            return cframe = cframe.addBinding(new Binding(Symbols.Tail, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Order matters here. Result is defined first, from the AllSolutionsFunction value applied
        /// to the Prefix segment combined through appendFunc, and is forced at once, because the
        /// next statement looks Result up.
        /// </summary>
        public Flowable CollectAllSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.AllSolutionsFunction).apply(env.lookupVariable(Symbols.Prefix).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
            // Wraps Result in an execution step and applies it to Functor's result on the
            // appendFunc-combined Tail, crossed with consFunc. The returned value is dropped, so
            // only the effect of forcing it counts.
            MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Tail).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The value returned is the Result binding, not the output of the execution step.
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Same scan as SolveAll; the Alternatives chain differs only in promise label 4 and in
        /// CollectAlternatives.
        /// </summary>
        public Flowable SolveAlternatives(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            return SolveAlternativeSegments(exp, exp, emptyFrame, env, globals);
        }

        public Flowable SolveAlternativeSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Prefix, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // A match here is resumed lazily through label 4 in call, which continues with
                // SolveAlternativeSegments.
                if ((solutions = SolveAlternativeSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = solutions;
                    DisjunctionClosure target = this;
                    int label = 4;
                    object[] curhelper_17 = new object[5];
                    curhelper_17[0] = exp;
                    curhelper_17[1] = iseg;
                    curhelper_17[2] = startFrame;
                    curhelper_17[3] = env;
                    curhelper_17[4] = globals;
                    return stream.interleave(new GenericPromise(target, label, curhelper_17));
                }
            }
            // Reached once the list is used up, where the empty stream results.
            return SolveAlternativeSingle(exp, cframe, env, globals);
        }

        public Flowable SolveAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return SolveAlternativeFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Functor)) != null)
            {
                return SolveAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAlternativeTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Tail the same way as BindTail, returning the frame as the match.
        /// </summary>
        public Flowable BindAlternativeTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Tail, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable CollectAlternatives(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.AlternativesFunction).apply(env.lookupVariable(Symbols.Prefix).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
            // Same two-step order as CollectAllSolutions: Result is defined first from
            // AlternativesFunction, then the execution step reads it.
            MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Tail).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Same scan as SolveAll; the Conjunctions chain resumes through label 2 and collects with
        /// CollectConjunctions.
        /// </summary>
        public Flowable SolveConjunctions(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            return SolveConjunctionSegments(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// Identical walk to SolveSegments, with promise label 2 leading back into this method.
        /// </summary>
        public Flowable SolveConjunctionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Prefix, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((solutions = SolveConjunctionSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = solutions;
                    DisjunctionClosure target = this;
                    int label = 2;
                    object[] curhelper_18 = new object[5];
                    curhelper_18[0] = exp;
                    curhelper_18[1] = iseg;
                    curhelper_18[2] = startFrame;
                    curhelper_18[3] = env;
                    curhelper_18[4] = globals;
                    return stream.interleave(new GenericPromise(target, label, curhelper_18));
                }
            }
            return SolveConjunctionSingle(exp, cframe, env, globals);
        }

        public Flowable SolveConjunctionSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return SolveConjunctionFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveConjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Functor)) != null)
            {
                return SolveConjunctionTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindConjunctionTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindConjunctionTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Tail, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable CollectConjunctions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.ConjunctionsFunction).apply(env.lookupVariable(Symbols.Prefix).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
            // Result comes from ConjunctionsFunction over the prefix and must be defined before
            // this execution step looks it up.
            MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Tail).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Same scan as SolveAll; the Recursive chain resumes through label 0 and collects with
        /// CollectRecursive.
        /// </summary>
        public Flowable SolveRecursive(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            return SolveRecursiveSegments(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// Identical walk to SolveSegments, with promise label 0 leading back into this method.
        /// </summary>
        public Flowable SolveRecursiveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Prefix, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((solutions = SolveRecursiveSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable stream = solutions;
                    DisjunctionClosure target = this;
                    int label = 0;
                    object[] curhelper_19 = new object[5];
                    curhelper_19[0] = exp;
                    curhelper_19[1] = iseg;
                    curhelper_19[2] = startFrame;
                    curhelper_19[3] = env;
                    curhelper_19[4] = globals;
                    return stream.interleave(new GenericPromise(target, label, curhelper_19));
                }
            }
            // Reached only when exp is Compound.nil, so the result is the empty stream.
            return SolveRecursiveSingle(exp, cframe, env, globals);
        }

        public Flowable SolveRecursiveSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return SolveRecursiveFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveRecursiveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Functor)) != null)
            {
                return SolveRecursiveTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveRecursiveTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRecursiveTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindRecursiveTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Tail, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable CollectRecursive(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.RecursiveFunction).apply(env.lookupVariable(Symbols.Prefix).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
            // Result comes from RecursiveFunction over the prefix and must be defined before this
            // execution step looks it up.
            MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Tail).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Receives the callbacks from GenericPromise and GenericInternalFunction. state is the
        /// array built at the call site, and arg is the stream element for the flatmap labels. Even
        /// labels resume a segment scan at state[0].cdr with the saved start list, start frame,
        /// environment and globals; odd labels collect one match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable solution = null;
            switch (label)
            {
                case 0:
                    {
                        // Resumes past the split point that already produced a match; the start
                        // frame has no Prefix binding, so a new segment is bound.
                        solution = SolveRecursiveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }

                case 1:
                    {
                        // addjoinresult is a static field on InternalFunction, so its value is
                        // shared; here it is read back on the next line. As in apply's
                        // single-answer path, the match frame is adjoined to this closure's own
                        // env.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        solution = CollectRecursive(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }

                case 2:
                    {
                        // Resumes the Conjunctions scan one item past the last accepted split
                        // point.
                        solution = SolveConjunctionSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }

                case 3:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        solution = CollectConjunctions(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }

                case 4:
                    {
                        // Resumes the Alternatives scan one item past the last accepted split
                        // point.
                        solution = SolveAlternativeSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }

                case 5:
                    {
                        // Per-match collect for apply's all-solutions mode in the Alternatives
                        // variant.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        solution = CollectAlternatives(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }

                case 6:
                    {
                        // Resumes the SolveAll scan one item past the last accepted split point.
                        solution = SolveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }

                case 7:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        solution = CollectAllSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }

            }
            // Stays null for any label outside 0 to 7.
            return solution;
        }
    }
}
