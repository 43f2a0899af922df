/*
 * Rewrites a call's argument by pattern matching. apply binds the arguments to m8, and the
 * dispatcher inspects the head of that binding. If it is a compound with functor m30 and exactly
 * two arguments, they are bound to m26 and z127 in a frame adjoined to the environment, and the
 * rule body builds the result from m26. Otherwise a catch-all rule gives Compound.nil, or
 * Globals.FALSE if that rule also fails.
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
    public class com_ms_win32_PAGESETUPDLG_hPageSetupTemplate : ClosureAtom
    {
        public com_ms_win32_PAGESETUPDLG_hPageSetupTemplate(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment args_env = null;
            args_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m1366(args_env, globals);
        }

        /// <summary>
        /// A rule matches when its matcher returns anything other than KStream.theEmptyStream, and
        /// the head of that result is taken as the frame of bindings.
        /// </summary>
        public Flowable m1366(Environment env, Globals globals)
        {
            Frame framed;
            framed = PairFrame.nil;
            Sexp element = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable framed_4;
            if ((framed_4 = m1368(element, framed, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framed_4.getHead());
                return z11369(env, globals);
            }
            // Starts from a fresh empty frame, so no binding from the first attempt carries over.
            if ((framed_4 = z11371(element, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framed_4.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression and returns the given frame unchanged.
        /// </summary>
        public Flowable z11371(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z11369(Environment env, Globals globals)
        {
            // Runs z113 on a list holding z11321 and forces every solution before the result is
            // built. The value it returns is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // For input (m30 a b), this returns m16 applied to the list (r m1370), where r is the
            // result of applying m32 to (a).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1370).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// A null from the functor check means no match, which is reported as the empty stream. The
        /// cdr passed on drops the functor and leaves only the arguments.
        /// </summary>
        public Flowable m1368(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return z11367(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z11367(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any count other than two yields the empty stream, so the dispatcher falls through to
            // the catch-all. The two elements are bound in order: the first to m26, then the
            // second to z127.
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
