using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;

    /// <summary>
    /// Continuation targets named by call: each resumes the matcher that built the promise or
    /// internal function with that label.
    /// </summary>
    public partial class RuleClosure : ClosureAtom
    {
        /// <summary>Label 1: the next split of MatchSegmentEntries.</summary>
        public Flowable ExtendSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentEntries(exp, iseg, cframe, env, globals);
        }

        /// <summary>Label 6: the next split of MatchSegmentInterleaved.</summary>
        public Flowable ExtendNextSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentInterleaved(exp, iseg, cframe, env, globals);
        }

        /// <summary>Label 9: the next split of InterleaveSegment.</summary>
        public Flowable ExtendRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegment(exp, iseg, cframe, env, globals);
        }

        /// <summary>Label 13: the next split of MatchLeadingSegment.</summary>
        public Flowable ExtendQuerySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return MatchLeadingSegment(exp, iseg, cframe, env, globals);
        }

        /// <summary>Label 5: after the element of MatchSegmentSequence, S2 takes the rest.</summary>
        public Flowable BindNextSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BeginSegmentMatch(exp, cframe, env, globals);
        }

        /// <summary>Label 8: after the element of EvaluateSequence, S2 takes the rest.</summary>
        public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return StartSequence(exp, cframe, env, globals);
        }

        /// <summary>Label 12: after the static form of MatchStaticThenRest, S2 takes the rest.</summary>
        public Flowable BindQuerySegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTrailing(exp, cframe, env, globals);
        }

        /// <summary>
        /// Labels 4, 3 and 2: the alternatives MatchInterleaved defers after the static form, in
        /// the order they are declared (private, final, abstract), each with no arguments.
        /// </summary>
        public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAnyExpression(exp, cframe, env, globals);
        }

        public Flowable MatchFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchOptional(exp, cframe, env, globals);
        }

        public Flowable MatchSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRepeated(exp, cframe, env, globals);
        }

        /// <summary>
        /// The parameter of EvaluateQuery, given directly: a (ParamKeyword type name) form with
        /// exactly two arguments, binding TypeSymbol and NameSymbol as in RuleClosure3's
        /// EvaluateSingleExpression. Promise 41 tries the same form inside a one-element segment.
        /// </summary>
        public Flowable MatchQuerySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentElement(exp, cframe, env, globals);
        }

        public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ParamKeyword)) != null)
            {
                Compound args = ((Compound)exp).cdr;
                if (args.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeSymbol, (Flowable)args.car));
                    cframe = cframe.addBinding(new Binding(TranslationSymbols.NameSymbol, (Flowable)args.cdr.car));
                    return cframe;
                }
            }
            return KStream.theEmptyStream;
        }
    }
}
