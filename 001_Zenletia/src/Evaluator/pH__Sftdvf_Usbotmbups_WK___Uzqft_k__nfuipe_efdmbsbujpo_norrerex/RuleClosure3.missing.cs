using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Label 44: after the name, return type and first argument of BindPairAndEvaluate, the
        /// rest of the method form is bound to Block as one segment.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BuildSegmentFrame(exp, cframe, env, globals);
        }
    }
}
