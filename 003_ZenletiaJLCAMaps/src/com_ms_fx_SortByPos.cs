/*
 * Matches the call's arguments under xxxx.m8 and chooses between two clauses on the head of that
 * value, but neither clause matcher looks at it: z14793 and m4794 both return the frame they are
 * given. The first branch returns the value of xxxx.m12 applied to no arguments, and the second
 * returns Compound.nil. FALSE is returned only if both matchers yield the empty stream, which
 * depends only on how PairFrame.nil compares with KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_SortByPos : ClosureAtom
    {

        public com_ms_fx_SortByPos(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            // m4792 must receive newEnv, since that is where mmpat placed the m8 binding it reads.
            return m4792(newEnv, globals);
        }

        public Flowable m4792(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp __tmp52 = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp53 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __tmp54 = PairFrame.nil;
            // The first clause wins whenever its result differs from the empty stream. Its head
            // frame is adjoined to env before m12 is looked up in it.
            if ((__tmp53 = z14793(__tmp52, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmp53.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else if ((__tmp53 = m4794(__tmp52, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmp53.getHead()));


                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }


            // Reached only if m4794, which returns PairFrame.nil unchanged, also compares equal to
            // the empty stream.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4794(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14793(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
    }
}
