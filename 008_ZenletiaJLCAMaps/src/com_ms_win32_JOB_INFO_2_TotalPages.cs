/*
 * Turns one matched argument expression into a new call built from values in the environment.
 * apply binds the incoming arguments to m5224 with MUtils.mmpat, and Evaluate takes the head of
 * that binding and tries MatchFieldAccess on it. A match needs the functor checked against m5258
 * and exactly two arguments. Those arguments are bound as z15255 and z15241 in a frame that
 * Evaluate adjoins to env before calling Rewrite. Rewrite makes two forced calls of z15229 and
 * then returns a call of z15231 on m5260's result followed by the constant z16573; anything else
 * goes to MatchAny.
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
    /// <summary>
    /// The env given to the constructor goes to the base class, and apply passes that same captured
    /// env to mmpat on each call.
    /// </summary>
    public class com_ms_win32_JOB_INFO_2_TotalPages : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_2_TotalPages(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // Evaluate reads the argument back from this new environment through m5224, not from
            // args directly.
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return Evaluate(env1, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp arg__1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable flow = null;
            Frame fr = PairFrame.nil;
            // fr starts as the empty PairFrame.nil, so a successful match returns a frame holding
            // only the two bindings MatchArguments adds.
            if ((flow = MatchFieldAccess(arg__1, fr, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the flow is adjoined, which puts z15255 and z15241 in
                // scope for Rewrite.
                env = env.adjoin((Frame)flow.getHead());
                return Rewrite(env, globals);
            }
            else if ((flow = MatchAny(arg__1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny hands back the frame it was given, so this branch depends on
                // PairFrame.nil differing from KStream.theEmptyStream and yields Compound.nil;
                // Globals.FALSE is returned only if the two compare equal.
                env = env.adjoin((Frame)flow.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Binds nothing: the incoming frame is returned unchanged whatever expr is.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable Rewrite(Environment env, Globals globals)
        {
            // The flow from each of these two calls is forced with forceAllSolutions and then
            // discarded, so only what happens during forcing counts; both run before the returned
            // call is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // m5260 is applied to a list holding z15255's value, and cross with consFunc puts that
            // result ahead of z16573 in the argument list for z15231.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(
                        (InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16573).cross((InternalFunction)Compound.consFunc,
                            (Flowable)Compound.nil)), null, globals);
        }
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp does not fit m5258; otherwise exp is
            // replaced by its result, and the cdr of that compound holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (f a b), a is bound to z15255 and b to z15241; one or three arguments give the
            // empty stream, and Evaluate then tries MatchAny.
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
