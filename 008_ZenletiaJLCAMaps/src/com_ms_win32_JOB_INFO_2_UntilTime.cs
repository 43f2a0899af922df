/*
 * Matches an expression whose functor passes the m5258 check and that has exactly two arguments,
 * then rewrites it into a call of z15231. apply binds the arguments to m5224 through MUtils.mmpat,
 * and Evaluate reads that binding's head. A successful MatchFieldAccess yields a frame binding
 * z15255 and z15241, which Evaluate adjoins before Rewrite runs. Rewrite forces two calls of
 * z15229 for their effects, then applies z15231 to m5260's result for z15255 followed by the
 * constant z13225. Only that constant differs from the TotalPages class above.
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
    public class com_ms_win32_JOB_INFO_2_UntilTime : ClosureAtom
    {
        /// <summary>
        /// The environment passed here is kept by the base class and later extended by mmpat inside
        /// apply.
        /// </summary>
        public com_ms_win32_JOB_INFO_2_UntilTime(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // mmpat builds a fresh environment in which m5224 holds args, and Evaluate looks the
            // argument up there.
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return Evaluate(env1, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the m5224 binding is matched, so further elements of that value are
            // not examined.
            Sexp arg__1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable flow = null;
            Frame fr = PairFrame.nil;
            if ((flow = MatchFieldAccess(arg__1, fr, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the first frame from the match lets Rewrite look up z15255 through
                // env.
                env = env.adjoin((Frame)flow.getHead());
                return Rewrite(env, globals);
            }
            else if ((flow = MatchAny(arg__1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns PairFrame.nil unchanged, so this branch returns Compound.nil
                // whenever that value is not KStream.theEmptyStream; otherwise Globals.FALSE
                // results.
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
            // forceAllSolutions drains the flow returned by z15229, and its value is thrown away;
            // the two forced calls come first, in this order.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // The argument list for z15231 is built with cross and consFunc: first m5260 applied
            // to z15255's value, then the constant z13225.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(
                        (InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13225).cross((InternalFunction)Compound.consFunc,
                            (Flowable)Compound.nil)), null, globals);
        }
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the functor check against m5258 failed and the empty stream
            // tells Evaluate to try the next pattern.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Argument count must be exactly two: the first is bound to z15255 and the second to
            // z15241, and any other count yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
