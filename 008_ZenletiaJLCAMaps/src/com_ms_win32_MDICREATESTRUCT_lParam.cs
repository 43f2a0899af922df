/*
 * Rewrites an access expression: apply gets an environment holding m12756 from MUtils.mmpat, and
 * evaluate matches the head of that value. matchAccess requires the functor check against z112777
 * and exactly two arguments. It binds them as z112773 and m12774, the frame is adjoined, and
 * rewrite builds the result from closures in the environment. Except for the constant used in
 * rewrite, the steps match the hOwner map. Non-matching expressions reach matchAny and yield
 * Compound.nil.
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
public class com_ms_win32_MDICREATESTRUCT_lParam : ClosureAtom
    {
        public com_ms_win32_MDICREATESTRUCT_lParam(Environment env) : base(env)
        {
        }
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
            // The access pattern goes first, then the catch-all. Both begin from the empty
            // PairFrame.nil, so no binding survives a failed attempt.
            if ((exp = matchAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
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
        /// Ignores expr and hands back the frame it gets, failing only if that frame is the empty
        /// stream.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env,
                             Globals globals)
        {
            return cframe;
        }
        public Flowable rewrite(Environment env, Globals globals)
        {
            // Side effect only: z112761 is applied to a one-element list holding z116485's value,
            // forceAllSolutions runs it through, and the result is ignored.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116485).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // z112779 gets the bound z112773 value alone. Its result and the constant m3946 are
            // the two arguments to z112763, whose return value is the result.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m3946).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
        }
        public Flowable matchAccess(Sexp exp, Frame cframe, Environment env,
                             Globals globals)
        {
            // A null return means the expression failed the check against z112777, and the cast
            // relies on any non-null result being a Compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return bindAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable bindAccessArguments(Compound exp, Frame cframe, Environment env,
                              Globals globals)
        {
            // Exactly two arguments: head plus a b binds z112773 to a and m12774 to b, while one
            // or three arguments give the empty stream and evaluate tries matchAny.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
