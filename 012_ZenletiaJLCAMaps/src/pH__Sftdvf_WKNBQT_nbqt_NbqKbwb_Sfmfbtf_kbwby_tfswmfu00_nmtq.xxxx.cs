/*
 * Matches a call's argument compound against z171113 in the captured environment through
 * MUtils.mmpat, then hands the resulting environment and the globals to m72076, whose Flowable is
 * returned as the call's result.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
    public partial class javax_servlet_ServletOutputStream_print : ClosureAtom {
        /// <summary>
        /// Hands env to ClosureAtom; apply later reads it as the environment for matching.
        /// </summary>
        public javax_servlet_ServletOutputStream_print(Environment env) : base( env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment result1 = null;
            result1 = MUtils.mmpat(
                pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171113,
                args,
                env);
            // The mmpat result goes to m72076 unchanged.
            return m72076(result1, globals);
        }
    }
}
