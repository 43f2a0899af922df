/*
 * Defines a callable closure that matches its call arguments against a stored pattern and passes
 * the resulting bindings, with the globals, to z161975, returning that call's flow as the result.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    public partial class java_util_Arrays_binarySearch : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_util_Arrays_binarySearch (Environment env) : base(env) {}
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment bindings = null;
            // The match uses pattern z158819 and env, so the bindings z161975 receives depend only
            // on args and that environment.
            bindings= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
            return z161975( bindings, globals);
        }
    }
}
