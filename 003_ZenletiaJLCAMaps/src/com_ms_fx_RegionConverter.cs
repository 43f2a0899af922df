/*
 * Matches the call's arguments into an environment, then picks between two clauses applied to the
 * head of the value bound to xxxx.m8. Both clause matchers, m4786 and z14787, return the frame
 * they are given without looking at the expression. Which branch runs therefore depends only on
 * how PairFrame.nil compares with KStream.theEmptyStream. The first branch returns the value of
 * xxxx.z11815, the second returns Compound.nil, and FALSE is the result when neither matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_RegionConverter : ClosureAtom
    {


        public com_ms_fx_RegionConverter(Environment env)
            : base(env)
        { }

        /// <summary>
        /// mmpat binds args under xxxx.m8 against the environment captured at construction, and
        /// z14785 then reads that binding back. z14785 must therefore run on newEnv rather than on
        /// env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return z14785(newEnv, globals);
        }

        public Flowable z14785(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp __tmp31 = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp32 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __tmp33 = PairFrame.nil;
            // Clauses are tried in order, and the first one whose result is not the empty stream
            // wins. Its head is cast to a Frame and adjoined to env, so later lookups see its
            // bindings.
            if ((__tmp32 = m4786(__tmp31, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmp32.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((__tmp32 = z14787(__tmp31, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmp32.getHead()));


                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }


            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14787(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4786(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
    }
}
