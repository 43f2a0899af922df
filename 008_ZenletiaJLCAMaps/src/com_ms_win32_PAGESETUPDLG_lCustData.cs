/*
 * Pattern-matching rule that maps an argument to a new expression. apply binds the call's
 * arguments to m8, then the dispatcher matches the head of m8 first against the two-argument form
 * headed by m30, binding m26 and z127. If that matches, the frame is adjoined and the body
 * combines m32, m16 and the constant z163. If it does not, a catch-all matcher is tried, giving
 * Compound.nil on success and Globals.FALSE otherwise.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PAGESETUPDLG_lCustData : ClosureAtom
    {
        public com_ms_win32_PAGESETUPDLG_lCustData(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment args_env = null;
            args_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            // Dispatch runs in the environment produced by matching, not in the captured one.
            return z11385(args_env, globals);
        }

        public Flowable z11385(Environment env, Globals globals)
        {
            Frame framed;
            framed = PairFrame.nil;
            Sexp element = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable framed_4;
            // The matcher signals failure with KStream.theEmptyStream. On success, its head is
            // cast to Frame and adjoined so that the rule body can look up m26.
            if ((framed_4 = z11387(element, framed, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framed_4.getHead());
                return m1388(env, globals);
            }
            // Catch-all, tried only after the first matcher fails, and begun from an empty frame.
            if ((framed_4 = z11389(element, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framed_4.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable z11389(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m1388(Environment env, Globals globals)
        {
            // Applies z113 to (z11321) and forces all solutions for their effect before the result
            // is built. The returned stream is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // For (m30 p q), m32 is applied to (p), and m16 then receives the two-element list of
            // that value and z163.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z163).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z11387(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means the head is not an m30 compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return m1386(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m1386(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A length other than two fails the match with the empty stream. Otherwise the
            // arguments are bound in order, first to m26 and then to z127.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

    }

}
