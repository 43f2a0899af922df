/*
 * Applies this closure by matching the call arguments against a stored pattern in the captured
 * environment, then returning whatever m26400 makes of the resulting environment and globals.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public partial class java_io_PrintStream_print:ClosureAtom
    {
        /// <summary>
        /// The base constructor keeps env, which apply later reads as this.env.
        /// </summary>
        public java_io_PrintStream_print(Environment env):base(env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tmp_env0=null;
            // The matched environment is handed to m26400 as is, without a check.
            tmp_env0=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args, this.env);
            return m26400(tmp_env0,globals);
        }
    }
}
