/*
 * Matches parts of a translation rule's pattern against s-expression lists and builds the rule's
 * output. Each match step returns a Flowable: KStream.theEmptyStream means no match, and a
 * returned Frame carries the variable bindings of a success. Functor steps use WfeHelper to check
 * an expression's head and then walk its argument list. Segment variables are bound to a
 * SegmentAtom that grows one element at a time. The first non-empty result is interleaved with a
 * GenericPromise that holds the pre-binding frame, and the rest of each list goes to a
 * GenericInternalFunction via flatmap. transformRange0 uses the bound variables to build the
 * output expression.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Requires the input list to begin with exactly the elements of the segment already bound
        /// to Dim, compared with equalp, and then to end. Example: with Dim over (a b), input (a b)
        /// consumes both elements and succeeds, (a c) fails at the second element, (a) fails when
        /// the input runs out, and (a b c) fails in bitsequal1.
        /// </summary>
        public Flowable matchDimSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Dim must already be bound by an earlier step; the value taken is the binding's first
            // value.
            Sexp segment = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
            Compound ptr1;
            Compound ptr2;
            // Only a SegmentAtom can be walked this way, so any other bound value is an evaluation
            // error, not a failed match.
            if (segment is SegmentAtom)
            {
                // The walk starts at the segment's start cell and stops on reaching its end cell,
                // so the end cell is not part of the segment.
                ptr1 = ((SegmentAtom)segment).getEnd();
                ptr2 = ((SegmentAtom)segment).getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (!Equals(ptr2, ptr1))
            {
                Sexp bitem;
                // The input is shorter than the segment, so no match is possible.
                if (Equals(exp, Compound.nil))
                {
                    return KStream.theEmptyStream;
                }

                bitem = exp.car;
                // Elements are compared with equalp; each match advances both the segment pointer
                // and the input by one cell.
                if (bitem.equalp(ptr2.car))
                {
                    ptr2 = ptr2.cdr;
                    exp = exp.cdr;
                    continue;
                }

                return KStream.theEmptyStream;
            }

            // Once the whole segment is consumed, anything left in the input makes the match fail.
            return bitsequal1(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds, returning the unchanged frame, only when no input is left.
        /// </summary>
        public Flowable bitsequal1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (Equals(exp, Compound.nil))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same end-of-list test as bitsequal1: the frame comes back only when exp is nil.
        /// </summary>
        public Flowable callActioncsv15(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            if (Equals(exp, Compound.nil))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a Default form: WfeHelper returns null when exp lacks that head, and otherwise
        /// returns the form, whose cdr holds its arguments.
        /// </summary>
        public Flowable matchDefault(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default);
            if (exp != null)
            {
                return matchDefaultArgs(((Compound)exp).cdr, cframe,
                        env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable matchDefaultArgs(Compound exp,
                Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails because Default needs at least one argument.
            if (!Equals(exp, Compound.nil))
            {
                // The first argument must be a SeqTransition form. Each frame it produces is
                // passed, with the remaining arguments, to GenericInternalFunction entry 37.
                Flowable probe = matchSeqTransition(exp.car,
                    cframe, env, globals);
                return probe.flatmap(
                        new GenericInternalFunction(this, 37, new object[]
                        {
                            exp.cdr, env, globals
                        }));
            }

            return KStream.theEmptyStream;
        }

        public Flowable matchEmbeddedComments1(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both the current position and the segment start.
            return bindEmbeddedComments1(
                exp,
                exp, cframe, env, globals);
        }

        public Flowable bindEmbeddedComments1(Compound exp,
            Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds EmbeddedComments1 to every element left in exp, from exp up to nil, so this
            // step always succeeds with one frame.
            return cframe.addBinding(
                    new Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable matchSeqTransition(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            // Matches a SeqTransition form by its head, and fails with the empty stream otherwise.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition);
            if (exp != null)
            {
                return matchSeqTransitionArgs(((Compound)exp).cdr, cframe,
                        env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable matchSeqTransitionArgs(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            // Starting and current positions are the same cell, so Code1 is first tried as an
            // empty segment.
            return matchCode1Segment(
                exp,
                exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the shortest prefix of the argument list, bound as Code1, after which a GotoNext
        /// item matches. Example: for (x y (GotoNext)), Code1 = () and Code1 = (x) fail because x
        /// and y are not GotoNext forms. Code1 = (x y) leaves ((GotoNext)), which matches.
        /// </summary>
        public Flowable matchCode1Segment(Compound exp,
            Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame from before Code1 was bound is kept so that the promise can retry longer
            // segments without inheriting this binding.
            Frame lastcframe1 = cframe;
            // The segment's end starts at exp and is moved on by setEnd, so the object bound to
            // Code1 grows as the loop advances.
            var segexp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
                    new Binding(TranslatorSymbols.Code1, segexp));
            while (!Equals(exp, Compound.nil))
            {
                var subprobe = matchGotoNextItems(
                    exp,
                    cframe, env, globals);
                // On the first candidate that yields solutions, those are returned and interleaved
                // with a promise holding the current position, the segment start and the saved
                // frame.
                if (!Equals(subprobe, KStream.theEmptyStream))
                {
                    return subprobe.interleave(
                        new GenericPromise(this, 36, new object[]
                        {
                            exp, iseg,
                            lastcframe1, env, globals
                        }));
                }

                // This candidate failed, so one more element is added to Code1 and the next one is
                // tried.
                exp = exp.cdr;
                segexp.setEnd(exp);
            }

            // With exp now nil this returns the empty stream, so Code1 cannot take the whole list.
            return matchGotoNextItems(exp, cframe, env, globals);
        }

        public Flowable matchGotoNextItems(Compound exp,
                Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one element: the first must be a GotoNext form, and each resulting
            // frame is flatmapped with the rest of the list through GenericInternalFunction entry
            // 35.
            if (!Equals(exp, Compound.nil))
            {
                Flowable probe = matchGotoNext(exp.car,
                    cframe, env, globals);
                return probe.flatmap(
                        new GenericInternalFunction(this, 35, new object[]
                        {
                            exp.cdr, env, globals
                        }));
            }

            return KStream.theEmptyStream;
        }

        public Flowable matchS3(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            // Start and current position are both exp.
            return bindS3(
                exp,
                exp, cframe, env, globals);
        }

        public Flowable bindS3(Compound exp,
            Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S3 to all remaining elements, so this step always succeeds with one frame.
            return cframe.addBinding(
                    new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable matchGotoNext(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            // A GotoNext form matches only with no arguments, because matchGotoNextEnd requires
            // its cdr to be nil.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext);
            if (exp != null)
            {
                return matchGotoNextEnd(((Compound)exp).cdr, cframe,
                        env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable matchGotoNextEnd(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            if (Equals(exp, Compound.nil))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Calls GetNewLabel with no arguments and defines GenLabel to the result before building
        /// any output. Every GenLabel lookup in the expression below therefore gets the same label,
        /// which ties the Goto to its Label.
        /// </summary>
        public Flowable transformRange0(Environment env, Globals globals)
        {
            env.defineVariable(
                TranslatorSymbols.GenLabel,
                env.lookupVariable(TranslatorSymbols.GetNewLabel).
                apply(Compound.nil, null, globals)).forceAllSolutions();
            // Builds one output expression from bound variables and applies UseGotosForCasesVb to
            // a one-element list holding a Seq. The Seq holds S1, then a Case for Val2 and
            // RestVal, then S2, a Case for Val3, Blank2, a Default form and Blank. The first
            // Case's SeqTransition ends with PrintWarning, a Label of GenLabel with an
            // EmbeddedCommentsToken, BlankLine with OneAtom, and Code2. The Default holds Code1,
            // then a Goto to the CaseLabel of GenLabel in place of the GotoNext matched above,
            // then S3. Segment-bound variables are joined with appendFunc; single values are
            // joined with consFunc.
            return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
                env.lookupVariable(TranslatorSymbols.Seq).apply(
                    env.lookupVariable(TranslatorSymbols.S1).cross(
                        Compound.appendFunc,
                        env.lookupVariable(TranslatorSymbols.Case).apply(
                            env.lookupVariable(TranslatorSymbols.Val2).cross(
                                Compound.consFunc,
                                env.lookupVariable(TranslatorSymbols.RestVal).cross(
                                    Compound.appendFunc,
                                    env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                        env.lookupVariable(TranslatorSymbols.PrintWarning).apply(
                                            env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(
                                                Compound.consFunc,
                                                env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(
                                                    Compound.consFunc,
                                                    env.lookupVariable(TranslatorSymbols.GenLabel).cross(
                                                        Compound.consFunc,
                                                        Compound.nil))),
                                            null, globals).
                                        cross(
                                            Compound.consFunc,
                                            env.lookupVariable(TranslatorSymbols.Label).apply(
                                                env.lookupVariable(TranslatorSymbols.GenLabel).cross(
                                                    Compound.consFunc,
                                                    env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(
                                                        env.lookupVariable(TranslatorSymbols.Segment).
                                                        apply(Compound.nil, null, globals).
                                                        cross(Compound.consFunc, Compound.nil),
                                                        null, globals).
                                                    cross(Compound.consFunc, Compound.nil)),
                                                null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(TranslatorSymbols.BlankLine).apply(AtomConstants.OneAtom.
                                            cross(Compound.consFunc, Compound.nil), null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(TranslatorSymbols.Code2).
                                            cross(Compound.appendFunc, Compound.nil)))),
                                        null, globals).
                                    cross(Compound.consFunc,
                                    env.lookupVariable(TranslatorSymbols.EmbeddedComments2).
                                    cross(
                                        Compound.appendFunc, Compound.nil)))),
                            null, globals).
                        cross(Compound.consFunc,
                        env.lookupVariable(TranslatorSymbols.S2).
                        cross(
                            Compound.appendFunc,
                            env.lookupVariable(TranslatorSymbols.Case).apply(
                                env.lookupVariable(TranslatorSymbols.Val3).cross(
                                    Compound.appendFunc,
                                    env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                        env.lookupVariable(TranslatorSymbols.Code3).cross(Compound.appendFunc, Compound.nil),
                                        null, globals).
                                    cross(Compound.consFunc,
                                    env.lookupVariable(TranslatorSymbols.EmbeddedComments3).
                                    cross(Compound.appendFunc, Compound.nil))),
                                null, globals).
                            cross(Compound.consFunc,
                            env.lookupVariable(TranslatorSymbols.Blank2).
                            cross(
                                Compound.appendFunc,
                                env.lookupVariable(TranslatorSymbols.Default).apply(
                                    env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                        env.lookupVariable(TranslatorSymbols.Code1).cross(
                                            Compound.appendFunc,
                                            env.lookupVariable(TranslatorSymbols.Goto).apply(
                                                env.lookupVariable(TranslatorSymbols.CaseLabel).apply(
                                                    env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil),
                                                    null, globals).
                                                cross(Compound.consFunc, Compound.nil),
                                                null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(TranslatorSymbols.S3).
                                            cross(Compound.appendFunc, Compound.nil))),
                                        null, globals).
                                    cross(Compound.consFunc,
                                    env.lookupVariable(TranslatorSymbols.EmbeddedComments1).
                                    cross(Compound.appendFunc, Compound.nil)),
                                    null, globals).
                                cross(Compound.consFunc,
                                env.lookupVariable(TranslatorSymbols.Blank).
                                cross(Compound.appendFunc, Compound.nil))))))),
                    null, globals).
                cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Matching begins with the empty PairFrame.nil. The argument list must hold exactly one
        /// element, so () and (x y) fail at once, while (x) goes on to match x.
        /// </summary>
        public Flowable actionrule(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((!Equals(exp, Compound.nil)) && (Equals(exp.cdr, Compound.nil)))
            {
                return callActioncsv11(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable callActioncsv11(Sexp exp, Frame cframe,
        Environment env, Globals globals)
        {
            // The single argument must be a Seq form; its cdr is the list walked next.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq);
            if (exp != null)
            {
                return callActioncsv12(((Compound)exp).cdr,
                        cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable callActioncsv12(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            // S1 starts as an empty segment at the head of the Seq's contents.
            return callActioncsv1(
                exp,
                exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the shortest prefix of the Seq's contents, bound as S1, after which the remaining
        /// items match. It shares the steps of matchCode1Segment but binds S1 and uses promise
        /// entry 33.
        /// </summary>
        public Flowable callActioncsv1(Compound exp,
            Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame lastcframe1 = cframe;
            var segexp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
                    new Binding(TranslatorSymbols.S1, segexp));
            while (!Equals(exp, Compound.nil))
            {
                // With four arguments this call resolves to the overload below, which matches the
                // remaining items; it does not recurse into this method.
                var subprobe = callActioncsv1(
                    exp,
                    cframe, env, globals);
                if (!Equals(subprobe, KStream.theEmptyStream))
                {
                    return subprobe.interleave(
                        new GenericPromise(this, 33, new object[]
                        {
                            exp, iseg,
                            lastcframe1, env, globals
                        }));
                }

                exp = exp.cdr;
                segexp.setEnd(exp);
            }

            // With exp at nil the overload below returns the empty stream, so S1 cannot cover the
            // whole list.
            return callActioncsv1(exp, cframe, env, globals);
        }

        public Flowable callActioncsv1(Compound exp,
                Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one element, which is matched by MatchGroup. Each resulting frame
            // goes, with the rest of the list, to GenericInternalFunction entry 32.
            if (!Equals(exp, Compound.nil))
            {
                Flowable probe = MatchGroup(exp.car,
                    cframe, env, globals);
                return probe.flatmap(
                        new GenericInternalFunction(this, 32, new object[]
                        {
                            exp.cdr, env, globals
                        }));
            }

            return KStream.theEmptyStream;
        }

        public Flowable evaluateSegmentsStart(Compound exp,
        Frame cframe, Environment env, Globals globals)
        {
            // Starts EvaluateSegments with the segment start and current position both at exp.
            return EvaluateSegments(
                exp,
                exp, cframe, env, globals);
        }
    }
}
