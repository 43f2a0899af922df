/*
 * Matches an expression against four alternative shapes and returns a stream of variable frames,
 * one per way the shape can match: a one-argument %break form, a %seq list that is split around a
 * typed element, and two %if forms led by a true or false literal. MatchSequence tries the %break
 * shape first and chains the rest through GenericPromise objects that carry the call arguments.
 * call later receives those arguments and dispatches on the integer label (3, then 2, then 1) to
 * try the next shape. Each matcher reads the list from car to cdr and returns the empty stream as
 * soon as one element fails. On success it returns the frame extended with its bindings.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
    /// <summary>
    /// Its constructor registers the instance in the environment, and smatch is the entry point
    /// that begins matching with an empty frame.
    /// </summary>
    public class SegmentProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        /// <summary>
        /// Runs the %break alternative now and interleaves its result with promise label 3, which
        /// tries %seq, then %if true, then %if false. cp captures the incoming frame so the
        /// deferred alternatives start from it and not from any bindings the %break match added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cp = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            fl = MatchBeforeLast(exp, cframe, env, globals);
            return fl.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, cp, env, globals }));
        }

        /// <summary>
        /// The target of promise label 1, and the last alternative in the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCdrFrom(exp, cframe, env, globals);
        }

        /// <summary>
        /// The target of promise label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAfterTrue(exp, cframe, env, globals);
        }

        /// <summary>
        /// The target of promise label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAfterVariable(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only an %if form; the operands after the functor go on to the false-literal
        /// matcher, and any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrFrom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentIf)) != null)
            {
                return MatchFalseLiteralSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects the operand list (false, any element, typed element, rest...). For (%if false c
        /// T x y) it steps past false to (c T x y), skips c without checking it to reach (T x y),
        /// checks T and binds the rest (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseLiteralSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                exp = exp.cdr;
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The element after the false literal only has to exist; its value is never tested.
            if (exp != Compound.nil)
                exp = exp.cdr;
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (exp != Compound.nil)
            {
                // The third operand must satisfy the BreakLabelStatementTrans type test, or the
                // whole alternative fails.
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.BreakLabelStatementTrans, exp.car, env, globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The list is passed twice because the bind step takes a separate iseg argument.
            return BindFalseSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EmbeddedComments to the segment that runs from exp to the end of the list. If the
        /// typed element was the last operand, this is an empty segment, and the match still
        /// succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFalseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.EmbeddedComments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only an %if form, the same as MatchCdrFrom, but sends the operands to the
        /// true-literal matcher instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentIf)) != null)
            {
                return MatchTrueLiteralRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects (true, typed element, rest...). Unlike the false variant, no element is skipped:
        /// for (%if true T x) it checks T and binds S1 to (x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteralRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
                exp = exp.cdr;
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (exp != Compound.nil)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.BreakLabelStatementTrans, exp.car, env, globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindTrueSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S1 to everything after the typed element, up to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only a %seq form and hands its operand list to the segment search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentSeq)) != null)
            {
                return MatchVariableRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The operand list serves as both the starting cursor and the start of the segment (iseg).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Looks for a split point: S1 is the segment from iseg up to the cursor, the element at
        /// the cursor must be typed, and S2 is whatever follows. Example with operands (a T b) and
        /// T typed: a fails the type test, so the cursor moves to (T b) and S1 grows to (a). T
        /// passes, which gives S1=(a) and S2=(b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cp is the frame from before S1 was bound, so a resumed search can add its own S1
            // binding rather than stacking one on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cp = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            // The segment starts empty (iseg to iseg) and is bound at once; the loop below then
            // extends the same object in place.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1, s));
            // setEnd runs after the cursor advances, so once the test at a position fails, S1
            // covers every element before the next position tried.
            for (; exp != Compound.nil; exp = exp.cdr, s.setEnd(exp))
            {
                if ((fl = MatchTypedElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns at the first split found and defers the rest through promise label
                    // 0, which restarts one element past the cursor with a new SegmentAtom. That
                    // way the S1 of this result is not extended by later iterations.
                    return fl.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, cp, env, globals }));
                }
            }

            // The cursor is nil at this point, so this call always yields the empty stream: no
            // split point exists.
            return MatchTypedElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests a single element against BreakLabelStatementTrans. A nil cursor fails, which is
        /// why a %seq with no operands never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.BreakLabelStatementTrans, exp.car, env, globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindTypedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the rest of the list after the typed element; if nothing follows it, S2 is
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only a %break form and sends its operands to the single-element check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeLast(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentBreak)) != null)
            {
                return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when there is exactly one operand, which is bound to Label as it stands
        /// and not as a segment. Zero operands or two or more give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Label, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Dispatches deferred work by the label stored in a GenericPromise. The state array
        /// follows the argument order of the method it resumes, and arg is not read. An unknown
        /// label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
                // Resumes the %seq search: the cdr moves the cursor past the split point that was
                // already returned, and the original iseg and pre-S1 frame are used again.
                case 0:
                    res = MatchSegmentBody(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 1:
                    res = MatchNext(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Tries %if true and chains the %if false alternative behind it as label 1.
                case 2:
                    res = MatchRest(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                // Tries %seq and chains the rest of the alternatives behind it as label 2, with
                // the same four state slots.
                case 3:
                    res = MatchTail(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
            }

            return res;
        }

        /// <summary>
        /// Registers this instance in the environment under BreakLabelStatementTrans, the same
        /// symbol that every isType check in this class tests elements against, and also takes that
        /// symbol as its type.
        /// </summary>
        public SegmentProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            env = e;
            globals = g;
            type = TransformSymbols.BreakLabelStatementTrans;
            env.defineVariable(TransformSymbols.BreakLabelStatementTrans, this);
        }

        /// <summary>
        /// The env and globals parameters hide the fields set in the constructor, so matching uses
        /// whatever the caller passes in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            // Matching starts from PairFrame.nil, so the returned frames contain only the bindings
            // made here.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            flow = MatchSequence(exp, cframe, env, globals);
            return flow;
        }
    }
}
