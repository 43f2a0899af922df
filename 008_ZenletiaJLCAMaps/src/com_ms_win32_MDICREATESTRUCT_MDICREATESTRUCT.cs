/*
 * Rewrites one expression: apply passes args to MUtils.mmpat to get an environment holding m12756,
 * and evaluate takes the head of that value as the expression to match. matchConstructor accepts
 * it only if the functor check against z112789 passes and exactly one argument follows. That
 * argument is bound as m12774 in a fresh frame, the frame is adjoined to the environment, and
 * rewrite builds the result from closures looked up there. Any other expression goes to matchAny,
 * which gives Compound.nil.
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
public class com_ms_win32_MDICREATESTRUCT_MDICREATESTRUCT : ClosureAtom
    {
        public com_ms_win32_MDICREATESTRUCT_MDICREATESTRUCT(Environment env) : base(env)
        {
        }
        /// <summary>
        /// evaluate reads m12756 from the environment that mmpat returns, so mmpat must run first.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,
                                     Globals globals)
        {
            Environment frameEnv = null;
            frameEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return evaluate(frameEnv, globals);
        }
        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable exp = null;
            Frame cframe = PairFrame.nil;
            // The specific pattern is tried before the catch-all. Each attempt starts from the
            // empty PairFrame.nil, so one attempt's bindings never carry into the next.
            if ((exp = matchConstructor(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)exp.getHead());
                return (Flowable)rewrite(env, globals);
            }
            else if ((exp = matchAny(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)exp.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all: expr is ignored and the given frame comes back as is, so the fallback fails
        /// only if that frame is the empty stream.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env,
                              Globals globals)
        {
            return cframe;
        }
        public Flowable rewrite(Environment env, Globals globals)
        {
            // Run only for its effect: z112761 gets a one-element list holding z116485's value,
            // forceAllSolutions drives it through, and the result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116485).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Read inside out: z112765() goes alone to m12764. That result plus the constant
            // m16486 go to z112763, that result plus z112793() go to m12792, and that result alone
            // goes to z112791.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16486).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
        }
        public Flowable matchConstructor(Sexp exp, Frame cframe, Environment env,
                              Globals globals)
        {
            // A null return means the check against z112789 failed. Otherwise its cdr, the
            // arguments after the head, is handed on for binding.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return bindConstructorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable bindConstructorArguments(Compound exp, Frame cframe, Environment env,
                              Globals globals)
        {
            // Exactly one argument: head plus a binds m12774 to a, while no arguments or two give
            // the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
