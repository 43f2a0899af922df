/*
 * Binds the call's arguments to the pattern in xxxx.m8, then chooses between two clauses by
 * testing the head of that binding in order. Each clause matcher returns the empty frame it is
 * passed without examining the subject. The first clause therefore matches and returns the value
 * bound to z11815 as is, without calling it. The empty-compound clause and the final FALSE are
 * taken only if that first result equals the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_IFxTextConstants : ClosureAtom
    {
        public com_ms_fx_IFxTextConstants(Environment env) : base(env)
        {
        }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat supplies the environment containing the m8 binding, and it is used in place of
            // the captured one from here on.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return z13719(matchEnv, globals);
        }
        public Flowable z13719(Environment env, Globals globals)
        {
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ((res = m3720(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res.getHead()));
                // The bound value is returned uncalled. Adjoining the empty frame leaves the
                // environment's bindings as they were.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((res = z13721(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res.getHead()));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the given frame unchanged, so it matches any subject and contributes no
        /// bindings.
        /// </summary>
        public Flowable z13721(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m3720(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
