/*
 * Implements a callable closure: apply matches the argument compound against a stored pattern with
 * MUtils.mmpat, using the captured environment, then returns whatever z158681 computes from that
 * match environment and the globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_wfc_io_Writer_writeLine : ClosureAtom
    {
        /// <summary>
        /// The environment passed here is the env that apply later uses during matching.
        /// </summary>
        public com_ms_wfc_io_Writer_writeLine(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment __matchEnv = null;
            __matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq.xxxx.z158179, args, env);
            return z158681(__matchEnv, globals);
        }
    }
}
