/*
 * A closure atom that, when applied, matches its arguments against a fixed pattern within its
 * captured environment and returns whatever m63094 produces from the resulting environment and
 * globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public partial class java_util_Arrays_sort : ClosureAtom
    {
        public java_util_Arrays_sort(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Matching uses the env handed to the constructor, not globals, so the match starts
            // from the closure's own environment.
            var environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
            return m63094(environment, globals);
        }
    }
}
