/*
 * Matches list-shaped expressions against a fixed pattern and yields a stream of binding frames,
 * one for each way the pattern fits. MatchSingleElement2 is the entry point and starts from an
 * empty frame. Each functor check strips a head symbol and passes the arguments on; each segment
 * method tries every split point of a list and binds the prefix as a SegmentAtom under a symbol.
 * Failure is KStream.theEmptyStream and success is a frame or a stream; a successful split is
 * interleaved with a GenericPromise built from this closure and the frame as it was before the
 * binding. BuildMatcherPattern assembles an output expression from the bound variables.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    
    public partial class SegmentMatchClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds with the unchanged frame only when nothing remains. MatchEndRest,
        /// MatchBoundSegmentEnd, MatchNilTail and MatchFunctorTail repeat the same nil-tail test.
        /// </summary>
        public  Flowable MatchCompoundEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
              
        /// <summary>
        /// Accepts only a GotoNext form with no arguments. The check yields the form, or null on
        /// failure; its cdr is the argument list, and MatchEndRest requires that list to be empty.
        /// </summary>
        public  Flowable MatchEndFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null) return MatchEndRest(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchEndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
              
        /// <summary>
        /// Accepts a BlankLine form and hands its argument list to the segment dispatcher.
        /// </summary>
        public  Flowable MatchSegmentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null) return MatchSegmentDispatch(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchSegmentDispatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    // If Dim is already in the frame, the arguments must repeat that earlier segment exactly;
    // otherwise a new segment is opened at the first argument.
    if (cframe.getValue(TranslatorSymbols.Dim) != null) return MatchBoundSegment2(exp, cframe, env, globals); else return MatchSegmentFresh(exp, exp, cframe, env, globals);
        }
              
        /// <summary>
        /// Binds Dim to a segment that starts empty and grows by one element after each failed
        /// attempt. Because the rest after the segment must be nil, only the whole-list split can
        /// succeed. For (a b) the tries are () with rest (a b), then (a) with rest (b), then (a b)
        /// with rest nil, which returns the frame.
        /// </summary>
        public  Flowable MatchSegmentFresh(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
    Frame newCFrame = cframe;
    Flowable res = null;
    SegmentAtom s = new SegmentAtom(iseg, exp);
    // The binding holds s itself, and the loop widens s in place through setEnd instead of adding
    // a new binding.
    cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, s ));
    while (exp != Compound.nil)
    {
        {
            if ((res = MatchNilTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
            return res.interleave(new GenericPromise(this, 58, exp,iseg,newCFrame,env,globals));
            else
            {
                // Advancing exp and moving the segment end together keeps the segment equal to the
                // elements between iseg and the current remainder.
                exp = exp.cdr;
                s.setEnd(exp);
            }
        }
    }
    return MatchNilTail(exp, cframe, env, globals);
        }
              
        /// <summary>
        /// Compares the arguments with equalp, element by element, against the segment already
        /// bound to Dim, then requires nothing to be left over.
        /// </summary>
        public  Flowable MatchBoundSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    Compound end = null, start = null;
    Sexp s = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
    if (s is SegmentAtom)
    {
        var sa = ((SegmentAtom)s);
        end = sa.getEnd();
        start = sa.getStart();
    }
    else
    throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
    // Walks the bound segment from its start until it reaches its end. Running out of arguments
    // first, or any unequal element, fails the match: with (x y) bound, the arguments (x y)
    // succeed, while (x) and (x z) fail.
    while (start != end)
    {
        if (exp != Compound.nil)
        {
                if (!exp.car.equalp(start.car)) return KStream.theEmptyStream;
        }
        else return KStream.theEmptyStream;
        start = start.cdr;
        exp = exp.cdr;
    }
    return MatchBoundSegmentEnd(exp, cframe, env, globals);
        }
              
        public  Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
              
        /// <summary>
        /// Accepts a Case form and matches its arguments as Case1 followed by a sequence whose
        /// first element must be a Default form.
        /// </summary>
        public  Flowable MatchPlusFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null) return MatchPlusRest(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchPlusRest(Compound exp, Frame cframe, Environment env, Globals globals)
        => MatchPlusSegment(exp, exp, cframe, env, globals);
              
        /// <summary>
        /// Uses the same split search as MatchSegmentFresh, binding Case1. Here the remainder test
        /// is MatchSequenceHead, which can succeed before the list is exhausted, so the first
        /// success is returned at once and later splits are left to the promise.
        /// </summary>
        public  Flowable MatchPlusSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
    Frame newCFrame = cframe;
    Flowable res = null;
    SegmentAtom s = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(TranslatorSymbols.Case1, s ));
    while (exp != Compound.nil)
    {
        {
            if ((res = MatchSequenceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
            return res.interleave(new GenericPromise(this, 57, exp,iseg,newCFrame,env,globals));
            else
            {
                exp = exp.cdr;
                s.setEnd(exp);
            }
        }
    }
    return MatchSequenceHead(exp, cframe, env, globals);
        }
              
        /// <summary>
        /// The head of the remainder must be a Default form with no arguments. Each frame it yields
        /// goes through flatmap to a continuation built from this closure and the rest of the list.
        /// An empty remainder fails.
        /// </summary>
        public  Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp != Compound.nil)
    return MatchFunctorHead2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 56, exp.cdr,env,globals));
    else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals)
        => MatchSequenceSegment(exp, exp, cframe, env, globals);
              
        /// <summary>
        /// Binds Case2 to each prefix in turn and looks for a SeqTransition form directly after it.
        /// </summary>
        public  Flowable MatchSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
    Frame newCFrame = cframe;
    Flowable res = null;
    SegmentAtom s = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(TranslatorSymbols.Case2, s ));
    while (exp != Compound.nil)
    {
        {
            if ((res = MatchSequenceTail2(exp, cframe, env, globals)) != KStream.theEmptyStream)
            return res.interleave(new GenericPromise(this, 55, exp,iseg,newCFrame,env,globals));
            else
            {
                exp = exp.cdr;
                s.setEnd(exp);
            }
        }
    }
    return MatchSequenceTail2(exp, cframe, env, globals);
        }
              
        /// <summary>
        /// The element after the Case2 prefix must be a SeqTransition form, and the list after that
        /// element is handed to a flatmap continuation.
        /// </summary>
        public  Flowable MatchSequenceTail2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp != Compound.nil)
    return MatchRestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 54, exp.cdr,env,globals));
    else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchRestStart(Compound exp, Frame cframe, Environment env, Globals globals)
        => BindRestSegment(exp, exp, cframe, env, globals);
              
        /// <summary>
        /// Binds EmbeddedComments1 to everything that remains, from exp up to nil, so this step
        /// always succeeds.
        /// </summary>
        public  Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        => cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil) ));
              
        /// <summary>
        /// Accepts a SeqTransition form and binds all of its arguments to Code1 as a single
        /// segment.
        /// </summary>
        public  Flowable MatchRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null) return MatchRestTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
        => BindSegmentTail(exp, exp, cframe, env, globals);
              
        public  Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        => cframe.addBinding(new Binding(TranslatorSymbols.Code1, new SegmentAtom(exp, Compound.nil) ));
              
        public  Flowable MatchFunctorHead2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) != null) return MatchFunctorTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
    if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
              
        /// <summary>
        /// Looks up variables and combines them through cross with append or cons to build
        /// UseGotosForCasesVb applied to a one-element list holding a Seq form. Inside that form
        /// come S1; a Case form of Val2, a SeqTransition form of Code2, and EmbeddedComments2; then
        /// Blank2; then a Case form of Case1, an empty Default form, Case2, a SeqTransition form of
        /// Code1, and EmbeddedComments1; and last Blank. Segments are spliced in with append, and
        /// single forms are added with cons.
        /// </summary>
        public  Flowable BuildMatcherPattern(Environment env, Globals globals)
        => env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(env.lookupVariable(TranslatorSymbols.Seq)
.apply(env.lookupVariable(TranslatorSymbols.S1)
.cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case)
.apply(env.lookupVariable(TranslatorSymbols.Val2)
.cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition)
.apply(env.lookupVariable(TranslatorSymbols.Code2)
.cross((InternalFunction)Compound.appendFunc, Compound.nil), null, globals)
.cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2)
.cross((InternalFunction)Compound.appendFunc, Compound.nil))), null, globals)
.cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank2)
.cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case)
.apply(env.lookupVariable(TranslatorSymbols.Case1)
.cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Default)
.apply(Compound.nil, null, globals)
.cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Case2)
.cross((InternalFunction)Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition)
.apply(env.lookupVariable(TranslatorSymbols.Code1)
.cross((InternalFunction)Compound.appendFunc, Compound.nil), null, globals)
.cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments1)
.cross((InternalFunction)Compound.appendFunc, Compound.nil))))), null, globals)
.cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank)
.cross((InternalFunction)Compound.appendFunc, Compound.nil))))), null, globals)
.cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
              
        /// <summary>
        /// Succeeds only on a list of exactly one element, which must be a Seq form; matching
        /// starts from the empty PairFrame.nil.
        /// </summary>
        public  Flowable MatchSingleElement2(Compound exp, Environment env, Globals globals)
        {
    var cframe = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil)
    return MatchSingleFunctor(exp.car, cframe, env, globals);
    else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null) return MatchSingleTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
              
        public  Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        => MatchSegmentInterleave(exp, exp, cframe, env, globals);
              
        /// <summary>
        /// Binds S1 to each prefix of the Seq arguments and runs MatchSequence on the remainder.
        /// The first success is returned interleaved with a promise for the remaining splits.
        /// </summary>
        public  Flowable MatchSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
    Frame newCFrame = cframe;
    Flowable res = null;
    SegmentAtom s = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, s ));
    while (exp != Compound.nil)
    {
        {
            if ((res = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
            return res.interleave(new GenericPromise(this, 52, exp,iseg,newCFrame,env,globals));
            else
            {
                exp = exp.cdr;
                s.setEnd(exp);
            }
        }
    }
    // After the loop, S1 covers all the arguments, and MatchSequence is tried once more on the
    // empty remainder.
    return MatchSequence(exp, cframe, env, globals);
        }
    }
}
