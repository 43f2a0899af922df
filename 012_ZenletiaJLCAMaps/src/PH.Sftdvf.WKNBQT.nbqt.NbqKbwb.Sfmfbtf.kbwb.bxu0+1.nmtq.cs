/*
 * Defines a closure atom whose apply step runs the call arguments through the runtime matcher and
 * passes the resulting environment to another method of this partial class.
 */
namespace Zenletia.JLCA.Maps {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    
    
    public partial class java_awt_Rectangle_Rectangle : ClosureAtom {
        
        /// <summary>
        /// The environment passed to the base constructor is later read as env in apply, where the
        /// matcher uses it.
        /// </summary>
        public java_awt_Rectangle_Rectangle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
            // MUtils.mmpat takes the stored value z16001, the call arguments and the closure's
            // environment, and returns the environment used for the rest of the call.
            newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu01_nmtq.xxxx.z16001, args, env);
            // The result of apply is whatever z110571 returns for that environment and the
            // globals.
            return z110571(newEnv, globals);
        }
    }
}
