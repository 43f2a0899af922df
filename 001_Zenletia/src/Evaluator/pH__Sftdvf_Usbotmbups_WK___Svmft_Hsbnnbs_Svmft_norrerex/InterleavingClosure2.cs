/*
 * Implements four list-rewriting rules in one closure, and the id given at construction picks
 * which rule apply runs over its argument list. Each rule scans the arguments for the shape
 * prefix, first marker, middle, second marker, rest, and binds the prefix, middle and rest as
 * segments in a frame under Slot1, Slot2 and Slot3. The scanning methods chain into each other
 * through numbered labels, and call later dispatches on those labels to resume a search or to
 * continue a partial match. Each split position that matches yields a frame, and the searches are
 * lazy streams merged with interleave, so later splits are only computed when they are asked for.
 * A Resolve method then adjoins a frame to the closure environment, rebuilds a list from the bound
 * segments and applies a function looked up in that environment to it.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    /// <summary>
    /// Closure holding the transformed rules; the closure id selects the rule to evaluate.
    /// </summary>
    public class InterleavingClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Asigns an unique identifier to this closure
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Initializes the identified closure
        /// </summary>
        public InterleavingClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Evaluates the transformed closure that represented the lambda function. According to the closure id, the function body is evaluated over its arguments.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Both stay null unless a case below runs, which is what makes an unknown closure id
            // fall through to a null result.
            Flowable result = null;
            Flowable guessResult = null;

            // Each case runs its rule's matcher over the arguments and gets a stream of frames,
            // one frame for each way the list fits the rule's pattern.
            switch (this.closureid)
            {
                // Rule 3 matches a VirtualKeyword marker followed later by an OverrideKeyword
                // marker.
                case 3:
                    guessResult = this.EvaluateInterleaved(args, this.env, globals);
                    // Without CallXOperator only the first frame, the head of the stream, is
                    // adjoined and rewritten, so later matches are never computed. With
                    // CallXOperator every frame is rewritten through label 17, and the results
                    // form a stream.
                    if (guessResult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = this.ResolveFinalGoals(this.env.adjoin((Frame)guessResult.getHead()), globals);
                        else
                            result = guessResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { globals }));

                    break;
                // Rule 2 matches a typed element followed later by an equal element. Per-frame
                // rewriting uses label 12.
                case 2:
                    guessResult = this.EvaluateConjunction(args, this.env, globals);
                    if (guessResult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = this.ResolveConjunctionGoals(this.env.adjoin((Frame)guessResult.getHead()), globals);
                        else
                            result = guessResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));

                    break;
                // Rule 1 matches an OverrideKeyword marker followed later by a NewModifier marker.
                // Per-frame rewriting uses label 9.
                case 1:
                    guessResult = this.EvaluateSequenceList(args, this.env, globals);
                    if (guessResult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = this.ResolveSequenceGoals(this.env.adjoin((Frame)guessResult.getHead()), globals);
                        else
                            result = guessResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));

                    break;
                // Rule 0 matches a NewModifier marker followed later by an OverrideKeyword marker.
                // Per-frame rewriting uses label 4.
                case 0:
                    guessResult = this.EvaluateDisjunction(args, this.env, globals);
                    if (guessResult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = this.ResolveDisjunctionGoals(this.env.adjoin((Frame)guessResult.getHead()), globals);
                        else
                            result = guessResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));

                    break;

            }

            // When nothing matched, CallXOperator gets the empty stream, so the rule contributes
            // no results. Otherwise a SymbolAtom exp is returned as it stands. Any other exp
            // raises UnknownErrorException, with exp's text as the message, or "Out of the
            // language" when exp is null.
            if (guessResult == KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    result = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        result = exp;
                    else
                        throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
            // For a closure id outside 0 to 3, guessResult is still null here, the empty-stream
            // test above fails, and null is returned.
            return result;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable EvaluateInterleaved(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty PairFrame, so each frame produced holds just the
            // Slot1, Slot2 and Slot3 bindings that this rule's chain adds.
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp is passed twice: once as the moving cursor and once as iseg, the fixed start of
            // the Slot1 segment.
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // testFrame is the frame before Slot1 is bound. The resuming promise is given this
            // frame, so the resumed search binds its own fresh Slot1 instead of stacking a second
            // one on this one.
            Frame testFrame = cframe;

            Flowable tmp = null;
            // A single SegmentAtom runs from iseg to the cursor, and setEnd in the loop step moves
            // its end forward. When a match is found, Slot1 therefore covers exactly the elements
            // before the marker. For (a b v c o d), with v passing the VirtualKeyword check and o
            // the OverrideKeyword check, Slot1 ends as (a b).
            SegmentAtom _tmp__1180 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, _tmp__1180));

            // Tries each tail in turn as the position of the first marker. The loop returns at the
            // first position that yields any frame.
            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1180.setEnd(exp))
            {
                if ((tmp = this.FlatMapSequence(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    // The frames for this split are interleaved with a promise for label 16. That
                    // promise restarts the search at exp.cdr with a new segment, so every later
                    // split is found lazily.
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            // Reached only when no position matched, or the arguments were empty. exp is nil here,
            // so this yields the empty stream.
            return this.FlatMapSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable FlatMapSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Tests the head element as the VirtualKeyword marker. Each frame that passes is sent
            // through label 15 to InterleaveFrames with the tail, which searches the rest of the
            // list for the OverrideKeyword marker.
            if (exp != Compound.nil)
            {
                Flowable tmp = this.MatchHeadFunctorAlt(exp.car, cframe, env, globals);
                return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));

            }

            // An empty tail cannot hold a marker, so there are no frames.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable InterleaveFrames(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // The tail after the first marker becomes both the cursor and the start of the Slot2
            // segment.
            return this.InterleaveFrameSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable InterleaveFrameSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // The saved frame already holds Slot1. Resuming from it through label 14 rebinds only
            // Slot2.
            Frame testFrame = cframe;

            Flowable tmp = null;
            // Slot2 grows from the element after the first marker up to the OverrideKeyword
            // marker. In (a b v c o d) it becomes (c).
            SegmentAtom _tmp__1184 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, _tmp__1184));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1184.setEnd(exp))
            {
                if ((tmp = this.FlatMapFrames(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    // Label 14 restarts this inner search one element further on, while Slot1 from
                    // the outer split is kept.
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.FlatMapFrames(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable FlatMapFrames(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs the OverrideKeyword marker at the head. A frame that passes goes through label
            // 13 to BindRemainder with the tail after the marker.
            if (exp != Compound.nil)
            {
                Flowable tmp = this.MatchHeadFunctor(exp.car, cframe, env, globals);
                return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));

            }

            // With no element left, there is no second marker and the branch yields nothing.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Slot3 is everything after the second marker, up to the end of the list; in (a b v c
            // o d) it is (d). The frame is returned where a Flowable is expected and stands for
            // the one successful match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));

        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // A non-null result from WfeHelper.wfeFunctorCheckExpression against OverrideKeyword
            // counts as a match. That result is cast to Compound, and its tail must be empty, so
            // only a marker with no arguments passes.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword)) != null)

                return this.CheckEmptyFrame(((Compound)exp).cdr, cframe, env, globals);
            // Any other element fails at this position.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CheckEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty tail returns the unchanged frame as the single match. Anything left after
            // the functor fails.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchHeadFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // Same test as MatchHeadFunctor, but against VirtualKeyword. This is the first marker
            // of rule 3.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VirtualKeyword)) != null)

                return this.CheckEmptyFrameAlt(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CheckEmptyFrameAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same empty-tail rule: a marker with arguments does not match.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable ResolveFinalGoals(Environment env, Globals globals)
        {


            // Builds Slot1 ++ Slot2 ++ (x :: Slot3), where x is the result of applying the value
            // of OverrideKeyword to no arguments, and applies the value of PropertyKeyword to that
            // list. The Virtual marker is dropped and x takes the Override marker's place, so (a b
            // v c o d) becomes (a b c x d). env must already hold the match frame for these
            // lookups.
            return env.lookupVariable(SymbolCatalog.PropertyKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.OverrideKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil))))
                , null, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
        {
            // Rule 2 looks for an element of type NetModifier, then a middle segment, then an
            // element equal to it.
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.ConjunctionSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable ConjunctionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Slot1 is the prefix before the typed element. Label 11 resumes from testFrame at the
            // next position.
            Frame testFrame = cframe;

            Flowable tmp = null;
            SegmentAtom _tmp__1183 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, _tmp__1183));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1183.setEnd(exp))
            {
                // BindTypedHead either fails at once or returns the inner search's stream, so a
                // non-empty result means at least one full match with this prefix.
                if ((tmp = this.BindTypedHead(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.BindTypedHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The element must pass AMHelper.isType against NetModifier in env. It is then
                // bound under RepeatedModifier, which MatchGoalHead compares later elements
                // against.
                if (AMHelper.isType(SymbolCatalog.NetModifier, exp.car, env, globals))
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RepeatedModifier, exp.car));
                else
                    return KStream.theEmptyStream;
                // The inner search for the repeat starts just after the typed element.
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return this.ConjunctionSegmentsFrames(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable ConjunctionSegmentsFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Keeps the frame holding Slot1 and RepeatedModifier, so label 10 can resume the
            // search for the repeat with only Slot2 rebound.
            Frame testFrame = cframe;

            Flowable tmp = null;
            // Slot2 covers the elements between the typed element and its repeat.
            SegmentAtom _tmp__1182 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, _tmp__1182));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1182.setEnd(exp))
            {
                if ((tmp = this.MatchGoalHead(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.MatchGoalHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchGoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only an element that is equalp to the RepeatedModifier value. The nil check
            // comes first, so getBinding is not reached on an empty tail. For (a t b t c), with t
            // passing the type test, Slot1 is (a), RepeatedModifier is t, Slot2 is (b), and the
            // second t matches here.
            if (exp != Compound.nil && cframe.getBinding(SymbolCatalog.RepeatedModifier).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            // No flatmap is needed, because the frame from BindGoalRemainder is the whole result
            // for this position.
            return this.BindGoalRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindGoalRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Slot3 is the tail after the repeated element: (c) in the example above.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));

        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable ResolveConjunctionGoals(Environment env, Globals globals)
        {


            // Applies the PropertyKeyword value to Slot1 ++ (RepeatedModifier :: (Slot2 ++
            // Slot3)). The first occurrence is kept and the equal one after it is dropped, so (a t
            // b t c) becomes (a t b c).
            return env.lookupVariable(SymbolCatalog.PropertyKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.RepeatedModifier).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil))))
                , null, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable EvaluateSequenceList(Compound exp, Environment env, Globals globals)
        {
            // Rule 1 looks for an OverrideKeyword marker followed later by a NewModifier marker,
            // each with no arguments.
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.SequenceSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable SequenceSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame testFrame = cframe;

            Flowable tmp = null;
            // Slot1 is the prefix before the OverrideKeyword marker. Label 8 resumes the search
            // one element further on, from testFrame.
            SegmentAtom _tmp__1181 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, _tmp__1181));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1181.setEnd(exp))
            {
                if ((tmp = this.FlatMapSequenceRest(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.FlatMapSequenceRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable FlatMapSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Each frame that passes the OverrideKeyword test continues through label 7 into
            // EvaluateCompoundRest with the tail.
            if (exp != Compound.nil)
            {
                Flowable tmp = this.MatchLeadFunctor(exp.car, cframe, env, globals);
                return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));

            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable EvaluateCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // The tail after the OverrideKeyword marker starts both the cursor and the Slot2
            // segment.
            return this.CompoundSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CompoundSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame testFrame = cframe;

            Flowable tmp = null;
            // Slot2 runs up to the NewModifier marker. Label 6 resumes one element further on,
            // keeping Slot1.
            SegmentAtom _tmp__1179 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, _tmp__1179));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1179.setEnd(exp))
            {
                if ((tmp = this.FlatMapCompoundRest(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.FlatMapCompoundRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable FlatMapCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // A NewModifier marker at the head sends its frame through label 5 to
                // BindCompoundRest.
                Flowable tmp = this.MatchCompoundFunctor(exp.car, cframe, env, globals);
                return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));

            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.BindCompoundRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindCompoundRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Slot3 is the tail after the NewModifier marker.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));

        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchCompoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // Second marker of rule 1: NewModifier with no arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewModifier)) != null)

                return this.CheckCompoundEnd(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CheckCompoundEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame only when the marker has no arguments.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchLeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // First marker of rule 1: OverrideKeyword with no arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword)) != null)

                return this.CheckLeadEnd(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CheckLeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame only when the marker has no arguments.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable ResolveSequenceGoals(Environment env, Globals globals)
        {


            // Applies the MethodKeyword value to Slot1 ++ Slot2 ++ (y :: Slot3), where y is the
            // result of applying the NewModifier value to no arguments. The Override marker is
            // dropped and y takes the New marker's place, so (a o b n c) becomes (a b y c).
            return env.lookupVariable(SymbolCatalog.MethodKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NewModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil))))
                , null, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable EvaluateDisjunction(Compound exp, Environment env, Globals globals)
        {
            // Rule 0 uses the markers in the other order: NewModifier first, then OverrideKeyword.
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.DisjunctionSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable DisjunctionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame testFrame = cframe;

            Flowable tmp = null;
            // Slot1 is the prefix before the NewModifier marker. Label 3 resumes one element
            // further on, from testFrame.
            SegmentAtom _tmp__1177 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, _tmp__1177));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1177.setEnd(exp))
            {
                if ((tmp = this.FlatMapDisjunction(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.FlatMapDisjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable FlatMapDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Frames that pass the NewModifier test go through label 2 to
                // EvaluateDisjunctionRest with the tail.
                Flowable tmp = this.MatchDisjunctionFunctor(exp.car, cframe, env, globals);
                return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));

            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable EvaluateDisjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.DisjunctionRestSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable DisjunctionRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame testFrame = cframe;

            Flowable tmp = null;
            // Slot2 runs from after the NewModifier marker to the OverrideKeyword marker. Label 1
            // resumes, keeping Slot1.
            SegmentAtom _tmp__1175 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, _tmp__1175));

            for (; exp != Compound.nil; exp = exp.cdr, _tmp__1175.setEnd(exp))
            {
                if ((tmp = this.FlatMapDisjunctionRest(exp, cframe, env, globals)) != (KStream.theEmptyStream))
                {
                    return tmp.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, testFrame, env, globals }));

                }
            }
            return this.FlatMapDisjunctionRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable FlatMapDisjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // An OverrideKeyword marker at the head sends its frame through label 0 to
                // BindDisjunctionRest.
                Flowable tmp = this.MatchDisjunctionHead(exp.car, cframe, env, globals);
                return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));

            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindDisjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.BindDisjunctionRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable BindDisjunctionRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Slot3 is the tail after the OverrideKeyword marker.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));

        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchDisjunctionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // Second marker of rule 0: OverrideKeyword with no arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword)) != null)

                return this.CheckDisjunctionEnd(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CheckDisjunctionEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable MatchDisjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // First marker of rule 0: NewModifier with no arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewModifier)) != null)

                return this.CheckDisjunctionFunctorEnd(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable CheckDisjunctionFunctorEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluator function for the transformed kobjects.
        /// </summary>
        public Flowable ResolveDisjunctionGoals(Environment env, Globals globals)
        {


            // Applies the MethodKeyword value to Slot1 ++ (y :: (Slot2 ++ Slot3)). y takes the New
            // marker's place and the Override marker is dropped, so (a n b o c) becomes (a y b c).
            return env.lookupVariable(SymbolCatalog.MethodKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NewModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil))))
                , null, globals);
        }

        /// <summary>
        /// Resumes the delayed evaluation step identified by the label, using the saved state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // The labels are of three kinds. Promise labels 1, 3, 6, 8, 10, 11, 14 and 16 get a
            // five-item state (position, segment start, frame before binding, env, globals) and
            // resume their Segments method at the element after the saved position. Function
            // labels 0, 2, 5, 7, 13 and 15 take a frame in arg plus the saved tail, env and
            // globals. Labels 4, 9, 12 and 17 are the per-frame rewrites that apply uses under
            // CallXOperator.
            switch (label)
            {
                case 0:
                    result = this.BindDisjunctionRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = this.DisjunctionRestSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    result = this.EvaluateDisjunctionRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = this.DisjunctionSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    // The frame is taken as arg.getHead() and adjoined to the closure's env. The
                    // result is stored in the static InternalFunction.addjoinresult, which then
                    // holds the environment of the latest rewrite, and is passed on from there.
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result = this.ResolveDisjunctionGoals(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    result = this.BindCompoundRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = this.CompoundSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 7:
                    result = this.EvaluateCompoundRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    result = this.SequenceSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result = this.ResolveSequenceGoals(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    result = this.ConjunctionSegmentsFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    result = this.ConjunctionSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 12:
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result = this.ResolveConjunctionGoals(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 13:
                    result = this.BindRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    result = this.InterleaveFrameSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 15:
                    result = this.InterleaveFrames((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    result = this.InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 17:
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result = this.ResolveFinalGoals(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            // An unknown label leaves result null.
            return result;
        }

    }
}
