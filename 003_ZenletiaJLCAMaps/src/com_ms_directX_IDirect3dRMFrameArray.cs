/*
 * Implements a closure atom whose apply matches its arguments against the pattern in xxxx.m55636,
 * then lets m55638 choose a result. m55638 tries z155639 and then m55642, and the first one that
 * does not return the empty stream decides the outcome. The first yields the m55640 closure's
 * result, the second yields Compound.nil, and no match yields Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirect3dRMFrameArray : ClosureAtom
    {
        public com_ms_directX_IDirect3dRMFrameArray(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binds the argument compound against the pattern, building on the closure's captured
            // environment rather than the caller's.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, this.env);
            return m55638(env, globals);
        }
        public Flowable m55638(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
            Flowable tmp = null;
            Frame cframe = PairFrame.nil;
            // The order matters: z155639 is tested first, so m55642 only runs when z155639 returns
            // the empty stream.
            if ((tmp = z155639(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp.getHead());
                // Builds an argument list by consing z155641 onto nil, then applies the m55640
                // closure to it with no expression.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z155641).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((tmp = m55642(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Each helper returns the frame it was given unchanged, here PairFrame.nil.
        /// </summary>
        public Flowable m55642(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable z155639(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
