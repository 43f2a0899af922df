/*
 * Matches input against a segment bound under Dim, in two ways. MatchSegmentPrefix requires the
 * input to begin with Dim's existing elements and passes the remainder to MatchSegmentEnd.
 * MatchSegmentLazily binds Dim to a new segment and lengthens it one element per step, trying
 * MatchTail each time; the first step with a result is interleaved with a promise for the later
 * ones.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        // The two branches of MatchStarRest, the same steps as MatchBoundSegment3 and
        // MatchSegmentLoop do for Dim2 in MatchBody, here for the segment bound under Dim.

        public Flowable MatchSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound endPosition = null;
            Compound currentPosition = null;
            // Dim must already be bound to a SegmentAtom; any other value throws an error rather
            // than failing the match.
            Sexp currentValue = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
            if (currentValue is SegmentAtom)
            {
                SegmentAtom currentSegment = (SegmentAtom)currentValue;
                endPosition = currentSegment.getEnd();
                currentPosition = currentSegment.getStart();
            }
            else
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");

            // Walks start to end by reference, comparing with equalp; e.g. Dim spanning (x y)
            // against input (x y z) passes both and leaves (z), while input (x) runs out and
            // fails.
            for (; !ReferenceEquals(currentPosition, endPosition); currentPosition = currentPosition.cdr, exp = exp.cdr)
                if (!ReferenceEquals(exp, Compound.nil))
                {
                    if (!exp.car.equalp(currentPosition.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;

            return MatchSegmentEnd(exp, cframe, env, globals);
        }

        public Flowable MatchSegmentLazily(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame auxiliarFrame = cframe;
            Flowable currentResult = null;
            SegmentAtom localSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, localSegment));
            // setEnd changes the atom already bound in cframe, so each MatchTail sees Dim one
            // element longer.
            for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, localSegment.setEnd(exp))
                if (!ReferenceEquals((currentResult = MatchTail(exp, cframe, env, globals)), KStream.theEmptyStream))
                    return currentResult.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, auxiliarFrame, env, globals }));
            return MatchTail(exp, cframe, env, globals);
        }
    }
}
