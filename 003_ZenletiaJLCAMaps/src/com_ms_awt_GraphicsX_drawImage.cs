/*
 * Applies a pattern-based closure to a call: apply matches the argument compound against a stored
 * pattern using the closure's environment, then hands the match environment and globals to m7548,
 * whose result it returns.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_awt_GraphicsX_drawImage : ClosureAtom
    {
        /// <summary>
        /// The given environment goes to the ClosureAtom base, and apply reads env from there when
        /// matching.
        /// </summary>
        public com_ms_awt_GraphicsX_drawImage(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // The match result depends on args and the inherited env.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916, args, env);
            return m7548(matchEnv, globals);
        }
        
    }
}
