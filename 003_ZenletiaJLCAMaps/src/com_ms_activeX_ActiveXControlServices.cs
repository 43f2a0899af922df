/*
 * A closure atom that turns a call into a two-way rule choice. apply matches the arguments against
 * the z14827 pattern, and z14851 reads back the head bound to z14827. It then calls m4852 and,
 * only if that yields KStream.theEmptyStream, calls z14853, both from PairFrame.nil. A m4852
 * success returns the z14831 binding, a z14853 success returns Compound.nil, and if both fail the
 * result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_activeX_ActiveXControlServices : ClosureAtom
    {
        public  com_ms_activeX_ActiveXControlServices(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bdujwfY00_nmtq.xxxx.z14827, args, env);
            return z14851(matchEnv, globals);
        }
        public Flowable z14851(Environment env, Globals globals)
        {
            Sexp applyTarget = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bdujwfY00_nmtq.xxxx.z14827).getHead();
            Flowable res = null;
            Frame upperFrame = PairFrame.nil;
            if ((res = m4852(applyTarget, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined frame comes from the head of the rule's result, and the z14831
                // lookup on the next line runs against this extended environment.
                env = env.adjoin(((Frame)res.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bdujwfY00_nmtq.xxxx.z14831);
            }
            else if ((res = z14853(applyTarget, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable z14853(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// The rule methods return the frame they receive and ignore every other argument.
        /// </summary>
        public Flowable m4852(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
