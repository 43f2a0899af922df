/*
 * A closure whose closureid selects one of four behaviours in apply. Ids 0 and 1 write and read
 * the value held under EmbeddedComments, and ids 2 and 3 accept a single language argument and
 * then run RunAssertion. RunAssertion rewrites a BlockMarker form found in Expression and stores
 * the result as Transition. DispatchSpecialForm then scans Transition's SeqTransition argument
 * list for one statement kind at a time, in a fixed priority, splits the list into prefix S1,
 * matched element and suffix S2, and rebuilds a SeqTransition call. Matchers return frame streams,
 * where KStream.theEmptyStream means failure, and deferred alternatives re-enter through call by
 * numeric label.
 */
using System;
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using str=System.String;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex {
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
    /// <summary>
    /// Instances keep only closureid of their own. The environment that apply uses is the one
    /// handed to the base ClosureAtom. The matcher methods take env and globals as parameters, so
    /// callers can pass an environment with a match frame already adjoined.
    /// </summary>
    public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element argument list that names the given language, and returns
        /// the empty frame as its single result. The empty list and lists of two or more elements
        /// give the empty stream. Example: args (CSharp) with language CSharp returns
        /// PairFrame.nil, while (CSharp x) fails because its cdr is not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom language, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame stays empty on success because this check binds nothing; apply only needs
            // a result other than the empty stream to go on.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The element may be the symbol itself or a typed expression that wraps it. equalp
                // is tried first; only if that fails and the element reports typedExpressionp is
                // its getExpression compared. Any other element returns the empty stream.
                if(!exp.car.equalp(language))
                    if(!exp.car.typedExpressionp()||!exp.car.getExpression().equalp(language))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // A Frame is itself a Flowable, so the bare frame serves as a one-frame success
                // stream without wrapping.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs the rewrite for apply cases 2 and 3 in an environment that already has the language
        /// check's empty frame adjoined. It computes and defines Transition, then applies
        /// PercentDefault to two arguments: the dispatch result, and ArrowAtom applied to the
        /// result of GetEmbeddedComments called with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.Transition,ExtractQueryPattern(env,globals))).forceAllSolutions();
            // cross with consFunc puts one value in front of the list built so far, and nil ends
            // each list. So ArrowAtom gets a one-element list holding the GetEmbeddedComments
            // result, and PercentDefault gets a two-element list with the dispatch result first.
            return
            env.lookupVariable(StatementSymbols.PercentDefault).apply(
                DispatchSpecialForm(env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                env.lookupVariable(StatementSymbols.ArrowAtom).apply(
                    env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                        null,
                        globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                null,
                globals);
        }
        /// <summary>
        /// Tries the pattern families in a fixed order: Not, Plus, Repeat, Literal, Optional, Or,
        /// Alt, Pair, Segment, then BindExpressionFrame. The first family whose stream is not empty
        /// wins, so priority goes by kind and not by position in the list. Example: for
        /// (SeqTransition a (PercentReturn v) (PercentBreak L)), Not is tried first and matches the
        /// PercentBreak element at the end, so Repeat never sees the earlier PercentReturn.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of Transition. Every family starts from the same empty
            // frame nframe, and only the winning family's frame is adjoined to env.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(StatementSymbols.Transition).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe=null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Not family: the first element that is PercentBreak with exactly one argument L. In
            // the rebuilt call that element is replaced by the result of applying the current
            // PercentBreak binding to (L), and its neighbours keep their places.
            if((cframe=TryMatchNotPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame of the family's result is adjoined. S1, S2 and Label
                // therefore resolve to the first split point the scan found.
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                // appendFunc splices a segment's elements into the list, while consFunc adds one
                // value. So SeqTransition is applied to S1's elements, then PercentBreak(L), then
                // S2's elements, in their original order.
                return
                env.lookupVariable(StatementSymbols.SeqTransition).apply(
                    env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                    env.lookupVariable(StatementSymbols.PercentBreak).apply(
                        env.lookupVariable(StatementSymbols.Label).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        null,
                        globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                    null,
                    globals);
            }
            else
                if((cframe=TryMatchPlusPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Plus family: the first element whose type passes BreakLabelStatementTrans,
                    // bound as StatsWithBreak. The element goes back unchanged between S1 and S2,
                    // so the argument list keeps the same elements and SeqTransition is applied to
                    // them.
                    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                    return
                    env.lookupVariable(StatementSymbols.SeqTransition).apply(
                        env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                        env.lookupVariable(StatementSymbols.StatsWithBreak).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                        null,
                        globals);
                }
                else
                    if((cframe=TryMatchRepeatPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Repeat family: a PercentReturn element with any number of arguments,
                        // whose arguments are captured as the segment ReturnValue. appendFunc
                        // spreads them, so (PercentReturn p q) becomes PercentReturn applied to (p
                        // q), and a bare (PercentReturn) becomes PercentReturn applied to the
                        // empty list.
                        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                        return
                        env.lookupVariable(StatementSymbols.SeqTransition).apply(
                            env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                            env.lookupVariable(StatementSymbols.PercentReturn).apply(
                                env.lookupVariable(StatementSymbols.ReturnValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                null,
                                globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                            null,
                            globals);
                    }
                    else
                        if((cframe=TryMatchLiteralPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // Literal family: the first element of type ReturnStatementTrans,
                            // bound as StatsWithReturn and put back unchanged. It is tried before
                            // the Or, Alt and Pair type checks, so an element passing several of
                            // those checks is handled here.
                            env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                            return
                            env.lookupVariable(StatementSymbols.SeqTransition).apply(
                                env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                env.lookupVariable(StatementSymbols.StatsWithReturn).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                null,
                                globals);
                        }
                        else
                            if((cframe=TryMatchOptionalPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                // Optional family: a PercentBreak element with no arguments,
                                // rebuilt as PercentBreak applied to nil. Example: (SeqTransition
                                // a (PercentBreak) b) becomes SeqTransition applied to a,
                                // PercentBreak(), b. A list that also holds a one-argument
                                // PercentBreak is taken by Not instead, because Not runs first.
                                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                                return
                                env.lookupVariable(StatementSymbols.SeqTransition).apply(
                                    env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                    env.lookupVariable(StatementSymbols.PercentBreak).apply(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                        null,
                                        globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                        env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                    null,
                                    globals);
                            }
                            else
                                if((cframe=TryMatchOrPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                {
                                    // Or family: the first element of type BreakStatementTrans,
                                    // bound under the same StatsWithBreak name that Plus uses. An
                                    // element passing both break checks is taken by Plus, which is
                                    // tried earlier. The rebuilt call has the same shape either
                                    // way.
                                    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                                    return
                                    env.lookupVariable(StatementSymbols.SeqTransition).apply(
                                        env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                        env.lookupVariable(StatementSymbols.StatsWithBreak).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                        env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                    null,
                                    globals);
                                }
                                else
                                    if((cframe=TryMatchAltPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                                        // Alt family: the first element of type
                                        // ThrowStatementTrans, bound as StatsWithThrow and spliced
                                        // back unchanged between S1 and S2.
                                        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                                        return
                                        env.lookupVariable(StatementSymbols.SeqTransition).apply(
                                            env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                            env.lookupVariable(StatementSymbols.StatsWithThrow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                            env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                        null,
                                        globals);
                                    }
                                    else
                                        if((cframe=TryMatchPairPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                        {
                                            // Pair family: the first element of type
                                            // ContinueStatementTrans, bound as StatsWithContinue
                                            // and spliced back unchanged between S1 and S2.
                                            env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                                            return
                                            env.lookupVariable(StatementSymbols.SeqTransition).apply(
                                                env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                                env.lookupVariable(StatementSymbols.StatsWithContinue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                                env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                            null,
                                            globals);
                                        }
                                        else
                                            if((cframe=TryMatchSegmentPattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                            {
                                                // Segment family: any SeqTransition form, with S1
                                                // bound to its whole argument list. It has to stay
                                                // after every other SeqTransition family, because
                                                // placed earlier it would match first and hide them.
                                                // The rebuilt call adds PercentGotoNext() after S1,
                                                // so (SeqTransition a b) becomes SeqTransition
                                                // applied to a, b, PercentGotoNext().
                                                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                                                return
                                                env.lookupVariable(StatementSymbols.SeqTransition).apply(
                                                    env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                                                    env.lookupVariable(StatementSymbols.PercentGotoNext).apply(
                                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                                        null,
                                                        globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                                null,
                                                globals);
                                            }
                                            else
                                                if((cframe=BindExpressionFrame(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                                {
                                                    // Reached only when wfeFunctorCheckExpression
                                                    // rejects the head of Transition for SeqTransition,
                                                    // since Segment accepts every SeqTransition form.
                                                    // XAtom is bound to that expression itself, so the
                                                    // value returned is the unchanged head of
                                                    // Transition.
                                                    env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                                                    return
                                                    env.lookupVariable(StatementSymbols.XAtom);
                                                }
                                                else
                                                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Binds XAtom to the whole expression without any test, so it returns a frame for every
        /// input. That is why the dispatcher can end with it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The binding is added to the frame the caller passed in, which for the dispatcher is
            // the empty frame.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom,expr));
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns the expression when it is a compound headed by
        /// SeqTransition and null otherwise. On success only the arguments after the head go on, so
        /// (SeqTransition a b) hands (a b) to MatchSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The argument list serves as both cursor and segment start, the same shape the scanning
        /// families use.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentFrame(exp,exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S1 is a segment from exp to the end of the list, since nil as the end takes the
            // whole tail. For (a b) that is [a b], and for an empty list it is an empty segment,
            // so any SeqTransition form succeeds here.
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Pair family entry. Anything that is not a SeqTransition form fails at once with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// iseg and exp both start at the first argument, so the first candidate prefix S1 is
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPairSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Scans split points from left to right. At each cell exp, S1 is the segment from iseg up
        /// to exp, and MatchPairHead tests the element at exp. The first success returns at once,
        /// interleaved with a promise that resumes the scan later. Example for (a b c) where only b
        /// matches: at a, S1 is empty and the test fails; at b, S1 is [a], StatsWithContinue is b
        /// and S2 is (c); the promise then restarts at (c) with S1 [a b].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // nframe keeps the incoming frame without S1, so the promise can build a new S1
            // instead of reusing the one inside the frame that was already returned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            // One SegmentAtom is created per call and the loop moves its end in place. So the S1
            // binding added below follows the current split point without being bound again.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            // The step advances exp and then moves the end of nseg to it, so S1 stays equal to
            // every element before the cell being tested. Returning on a match stops the loop, so
            // the nseg inside a returned frame is not moved again.
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                // GenericPromise label 10 leads call to run MatchPairSequence on exp.cdr with the
                // saved iseg and nframe. The next matches are therefore produced only when the
                // stream is read past this one. The label must match case 10 in call.
                if((aframe=MatchPairHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,iseg,nframe,env,globals}));
            }
            // exp is nil here and MatchPairHead returns the empty stream for nil. So an empty
            // list, or a list with no ContinueStatementTrans element, produces no frames.
            return MatchPairHead(exp,cframe,env,globals);
        }
        /// <summary>
        /// Tests the element at the cursor and, on success, binds it and hands the cells after it
        /// on as S2. A nil cursor fails because there is no element to test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // AMHelper.isType decides membership in ContinueStatementTrans using env and
                // globals. A passing element is bound as it stands.
                if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.ContinueStatementTrans,exp.car,env,globals))
                    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithContinue,exp.car));
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Steps past the matched element, so S2 starts right after it.
                exp=exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp is passed as both cursor and rest start; the S2 segment is built from exp.
            return BindPairRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 runs from exp to the end of the list. It is empty when the matched element was the
        /// last one, as in (a b) matching b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Alt family entry for ThrowStatementTrans elements. A form not headed by SeqTransition
        /// gives the empty stream straight away.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchAltPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// As in the Pair family, the scan starts with an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAltSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// The same split-point scan as MatchPairSequence, but testing for ThrowStatementTrans. Its
        /// resume promise uses label 9, which call maps back to this method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                // Each call builds its own nseg, so a scan resumed by the promise does not change
                // the S1 of frames already handed out.
                if((aframe=MatchAltHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new object[]{exp,iseg,nframe,env,globals}));
            }
            // exp is nil after the loop, so this is the empty stream.
            return MatchAltHead(exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds the first ThrowStatementTrans element at the cursor as StatsWithThrow, and the
        /// cells after it as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.ThrowStatementTrans,exp.car,env,globals))
                    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithThrow,exp.car));
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp=exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindAltRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 for the Alt family is empty when the throw element is last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Or family entry. Or and Plus both bind StatsWithBreak, so the rebuilt call reads that
        /// name from whichever family won.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchOrPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchOrTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOrSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Scan for BreakStatementTrans elements; resumes through label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                // interleave joins this frame stream with the promised scan, which starts from
                // exp.cdr; later split points therefore come only from cells after this one.
                if((aframe=MatchOrHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,new object[]{exp,iseg,nframe,env,globals}));
            }
            return MatchOrHead(exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The check here is BreakStatementTrans, whereas Plus checks
                // BreakLabelStatementTrans for the same StatsWithBreak variable.
                if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.BreakStatementTrans,exp.car,env,globals))
                    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithBreak,exp.car));
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp=exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindOrRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 covers the cells after the break element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Optional family entry, searching the SeqTransition arguments for a PercentBreak element
        /// with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchOptionalPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOptionalSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// The element test is a pattern match and not a type check; resumes through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                if((aframe=MatchOptionalHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,nframe,env,globals}));
            }
            return MatchOptionalHead(exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The element must match TryMatchQuotedPattern. flatmap then feeds each resulting
                // frame to label 6, where call runs WrapOptionalSegment with the saved exp.cdr to
                // bind S2. The quoted pattern binds nothing, so each frame gains only S2.
                return TryMatchQuotedPattern(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Target of label 6: the frame arrives as call's arg, and the rest list comes from the
        /// saved state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindOptionalRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 covers the cells after the matched PercentBreak element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts only PercentBreak forms, and then requires the argument tail to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchQuotedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentBreak))!=null)
                return MatchQuotedEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the frame unchanged when nothing follows PercentBreak. So (PercentBreak)
            // matches, while (PercentBreak L) and (PercentBreak L M) fail.
            if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Literal family entry for ReturnStatementTrans elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchLiteralPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchLiteralTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLiteralSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Scan for ReturnStatementTrans elements; resumes through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                if((aframe=MatchLiteralHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new object[]{exp,iseg,nframe,env,globals}));
            }
            return MatchLiteralHead(exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds the first ReturnStatementTrans element at the cursor as StatsWithReturn, then
        /// binds the rest as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.ReturnStatementTrans,exp.car,env,globals))
                    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithReturn,exp.car));
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp=exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindLiteralRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 is empty when the return element ends the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Repeat family entry, searching the SeqTransition arguments for a PercentReturn element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchRepeatPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchRepeatTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchRepeatSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// The element test is TryMatchStarPattern; resumes through label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                if((aframe=MatchRepeatHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[]{exp,iseg,nframe,env,globals}));
            }
            return MatchRepeatHead(exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // flatmap with label 3 binds S2 on each frame that the PercentReturn match yields.
                // The saved state carries the cells after the element, together with env and
                // globals.
                return TryMatchStarPattern(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Target of label 3: arg is the frame that already holds S1 and ReturnValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRepeatRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 is whatever follows the PercentReturn element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchStarPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts a PercentReturn form with any number of arguments; anything else gives the
            // empty stream.
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentReturn))!=null)
                return MatchStarTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStarTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindStarSegment(exp,exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStarSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ReturnValue is the whole argument tail. So (PercentReturn) binds an empty segment
            // and (PercentReturn p q) binds [p q], and this step cannot fail once the head
            // matched.
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.ReturnValue,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Plus family entry for BreakLabelStatementTrans elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPlusPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchPlusTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPlusSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Scan for BreakLabelStatementTrans elements; resumes through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                if((aframe=MatchPlusHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new object[]{exp,iseg,nframe,env,globals}));
            }
            return MatchPlusHead(exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The type checked is BreakLabelStatementTrans, and a passing element is stored
                // under StatsWithBreak.
                if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.BreakLabelStatementTrans,exp.car,env,globals))
                    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithBreak,exp.car));
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp=exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindPlusRest(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// S2 covers the cells after the labelled break element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlusRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Not family entry, the first family the dispatcher tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchNotPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.SeqTransition))!=null)
                return MatchNotTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchNotSequence(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// The element test is TryMatchNotSymbol; resumes through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,nseg));
            for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,nseg.setEnd(exp))
            {
                if((aframe=MatchNotHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return
                    aframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,iseg,nframe,env,globals}));
            }
            return MatchNotHead(exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // flatmap passes each frame from the one-argument PercentBreak match, which
                // already holds Label, to label 0 in call, where S2 is bound.
                return TryMatchNotSymbol(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Target of label 0: the frame comes from arg, and the rest list from the saved state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindNotRest(exp,exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S2 holds the cells after the PercentBreak element.
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchNotSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts PercentBreak forms and passes their arguments to MatchNotBody.
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentBreak))!=null)
                return MatchNotBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly one argument. (PercentBreak L) binds Label to L, while
            // (PercentBreak) and (PercentBreak L M) fail.
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Label,exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reads the head of Expression. If it is a BlockMarker form, returns ArrowAtom applied to
        /// a single argument: CaseBlockTransition applied to the BlockMarker's own arguments.
        /// Example: (BlockMarker p q) yields ArrowAtom(CaseBlockTransition(p q)). Any other form
        /// yields Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(StatementSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe=null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the head frame of the match is used, and the match binds only S1.
            if((cframe=TryMatchVariablePattern(exp,nframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the match frame makes S1 visible to the lookups below.
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                // appendFunc spreads S1's elements as the arguments of CaseBlockTransition, and
                // consFunc wraps that one result as ArrowAtom's one-element argument list.
                return
                env.lookupVariable(StatementSymbols.ArrowAtom).apply(
                    env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(
                        env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        null,
                        globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchVariablePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This check looks for a BlockMarker head, whereas the dispatcher's families look for
            // SeqTransition.
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.BlockMarker))!=null)
                return MatchVariableTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindVariableSegment(exp,exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S1 is the full argument list after BlockMarker; an empty one still matches and gives
            // CaseBlockTransition no arguments.
            return
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Reader behind apply case 1: returns the current EmbeddedComments value as seen from the
        /// given environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(StatementSymbols.EmbeddedComments);
        }
        /// <summary>
        /// Accepts exactly one argument and binds it as Comments in a new frame built from the
        /// empty frame. Zero arguments, or two or more, give the empty stream, which apply treats
        /// as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Comments,exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Writer behind apply case 0. It copies Comments from the adjoined frame into
        /// EmbeddedComments with setVariable, then returns the value now held there. A later case 1
        /// call that looks up the same EmbeddedComments binding reads this value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The write is forced here so that the lookup on the next line sees the new value.
            env.setVariable(StatementSymbols.EmbeddedComments,env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
            return env.lookupVariable(StatementSymbols.EmbeddedComments);
        }
        
        /// <summary>
        /// Re-entry point for deferred work. Every label passed to GenericPromise and
        /// GenericInternalFunction in this class has a case here. The promise labels 1, 2, 4, 5, 7,
        /// 8, 9 and 10 rebuild a scan from state holding exp, iseg, the frame without S1, env and
        /// globals. The function labels 0, 3 and 6 take the new frame from arg and bind S2 over
        /// state[0]. A label without a case returns null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) 
        {
            Flowable returnObject=null;
            switch(label)
            {
                // arg is the frame produced by the element pattern, and state[0] is the list of
                // cells after the matched element.
                case 0: returnObject=MatchNotEntry((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));break;
                // Taking .cdr here makes the resumed scan start one cell past the element that
                // already matched, so that split point is not produced twice.
                case 1: returnObject=MatchNotSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                case 2: returnObject=MatchPlusSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                case 3: returnObject=MatchRepeatEntry((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));break;
                case 4: returnObject=MatchRepeatSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                case 5: returnObject=MatchLiteralSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                // Label 6 has the same shape as 0 and 3; only the target that binds S2 differs.
                case 6: returnObject=WrapOptionalSegment((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));break;
                case 7: returnObject=MatchOptionalSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                case 8: returnObject=MatchOrSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                case 9: returnObject=MatchAltSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
                case 10: returnObject=MatchPairSequence((((Compound)(state[0])).cdr),((Compound)(state[1])),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));break;
            }
            return returnObject;
        }
        /// <summary>
        /// Set once in the constructor; nothing else in the class writes it.
        /// </summary>
        int closureid=0;
        /// <summary>
        /// cid is the closureid that apply dispatches on. Only the values 0 to 3 are handled.
        /// </summary>
        public SearchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) { this.closureid=cid;}
        #region Apply
        /// <summary>
        /// Dispatches on closureid and falls back on exp when the arguments do not fit. The
        /// fallback depends on aframe being the empty stream. If exp is CallXOperator the result is
        /// the empty stream; any other symbol is returned as the result. Anything else raises
        /// UnknownErrorException, with exp's text or, for null, the message Out of the language.
        /// For an id outside 0 to 3, aframe stays null, so the fallback is skipped and null is
        /// returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // aframe records whether the arguments matched, and result stays null unless a case
            // matched and computed a value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null,aframe=null;
            switch(closureid)
            {
                // Example: args (CSharp) pass the check and run RunAssertion, while (Vb7) or ()
                // fail and leave aframe empty for the fallback.
                case 2:
                aframe=MatchSingleList(args,StatementSymbols.CSharp,env,globals);
                if(aframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result=RunAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()),globals);
                    // This break runs whether or not the match succeeded; the if above covers only
                    // the assignment to result.
                    break;
                // The vb7 trans, a second clause as the operators module gives its rules: the csharp
                // one, with the language its matcher's parameter (nothing shows a vb7 form of its
                // own; the vb7 switch's use-gotos-for-cases-vb takes the same case nodes).
                case 3:
                // The same steps as case 2; only the language symbol checked differs.
                aframe=MatchSingleList(args,StatementSymbols.Vb7,env,globals);
                if(aframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result=RunAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()),globals);
                    break;
                // Case 1 takes no arguments. An empty list reads EmbeddedComments through env with
                // the empty frame adjoined, and any argument at all counts as a mismatch.
                case 1:
                if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The empty frame stands in as the success result, so the fallback below is
                    // skipped.
                    aframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result=LookupResultVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()),globals);
                }
                else
                aframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Case 0 takes exactly one argument. For example (v) stores v under
                // EmbeddedComments and returns it, while () or (v w) go to the fallback.
                case 0:
                aframe=MakeSingleBinding(args,env,globals);
                if(aframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result=SetResultVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()),globals);
                    break;
            }
            // Only a failed match gets here. A match keeps result as the case's own value, even
            // when that value is itself the empty stream.
            if(aframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if(exp==StatementSymbols.CallXOperator) result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result=exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language":exp.ToString());
            // Returns the case result, the fallback result, or null for an id with no case.
            return result;
        }
        #endregion
    }
}
