/*
 * Builds a replacement expression for a call whose argument has the form (m30 x y). apply matches
 * the incoming args to m8, and the dispatcher takes the head of that value and tries two matchers
 * in order. A successful matcher returns a frame, which is adjoined to the environment before its
 * rule body runs. The first rule binds m26 and z127 and builds its result from m26. The catch-all
 * yields Compound.nil, and Globals.FALSE comes back only if neither matcher succeeds.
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
    public class com_ms_win32_PAGESETUPDLG_hwndOwner : ClosureAtom
    {
        public com_ms_win32_PAGESETUPDLG_hwndOwner(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Matches args against m8 in the closure's captured environment and passes the resulting
        /// environment to the dispatcher.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment args_env = null;
            args_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m1376(args_env, globals);
        }

        public Flowable m1376(Environment env, Globals globals)
        {
            Frame framed;
            framed = PairFrame.nil;
            // Only the head of the m8 binding is examined; any further elements are ignored.
            Sexp element = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable framed_4;
            if ((framed_4 = m1378(element, framed, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framed_4.getHead());
                return z11379(env, globals);
            }
            if ((framed_4 = m1380(element, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framed_4.getHead());
                return Compound.nil;
            }
            // Reached only when both matchers return the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Matches anything and returns cframe as it was given.
        /// </summary>
        public Flowable m1380(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z11379(Environment env, Globals globals)
        {
            // Evaluated only for its effects: z113 is applied to (z11321), and all of its
            // solutions are forced.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Nests two calls: m32 is applied to the list holding m26's value, then m16 is applied
            // to that result paired with the constant z153. For example, (m30 x y) gives m16 of (r
            // z153), where r is m32 applied to (x).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z153).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m1378(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns the empty stream unless exp is a compound whose functor is m30.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return z11377(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z11377(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. The first binds to m26 and the second to z127,
            // and the extended frame becomes the match result.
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
