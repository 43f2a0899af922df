/*
 * Applies this closure by passing the call's arguments, the pattern m35084 and the closure's
 * environment to MUtils.mmpat, then hands the environment it returns, with globals, to m36346,
 * whose result is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
    public partial class java_lang_StringBuffer_append : ClosureAtom
    {
        /// <summary>
        /// The environment given here is the one apply later reads as env.
        /// </summary>
        public java_lang_StringBuffer_append(Environment env) : base(env) { }
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        	Environment nenv = null;
        
    nenv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35084,args,env);
// The environment from mmpat goes straight to m36346 with no check in between.
return m36346(nenv, globals);
        }

    
    }
}
