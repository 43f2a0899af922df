/*
 * Rewrites its single argument into one fixed call, because the match step accepts any expression.
 * apply binds the arguments to m5224 with MUtils.mmpat, and Evaluate takes the head of that
 * binding and passes it to MatchType. MatchType hands back the empty frame, which Evaluate adjoins
 * before calling Rewrite. Rewrite forces a call of z15229 on z16811's value, then returns z15231
 * applied to m5232's result for z15233 followed by the constant m6812.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_JOB_INFO_3 : ClosureAtom
    {
        /// <summary>
        /// The constructor's env is the environment that apply later extends with mmpat.
        /// </summary>
        public com_ms_win32_JOB_INFO_3(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // The bound argument is read back from env1 under m5224, so apply and Evaluate must
            // use the same variable.
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return Evaluate(env1, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp arg__1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable flow = null;
            // MatchType returns PairFrame.nil as given, so Rewrite runs unless that value is
            // KStream.theEmptyStream itself; in that case MatchAny, which behaves the same way,
            // decides between Compound.nil and Globals.FALSE.
            if ((flow = MatchType(arg__1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flow.getHead());
                return Rewrite(env, globals);
            }
            else if ((flow = MatchAny(arg__1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flow.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable Rewrite(Environment env, Globals globals)
        {
            // The flow from z15229 is forced with forceAllSolutions and dropped, so this call is
            // made only for what happens while it is forced, and it finishes before the result is
            // built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16811).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // z15233 is applied to an empty argument list, its result becomes the sole argument of
            // m5232, and that value comes before m6812 in the list passed to z15231.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(
                        (Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(
                        (InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6812).cross((InternalFunction)Compound.consFunc,
                            (Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// No binding is made, so Rewrite uses only variables already in the environment.
        /// </summary>
        public Flowable MatchType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
