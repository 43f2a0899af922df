/*
 * Three closures turn a call's argument list into an environment and then pick a result by trying
 * rules in a fixed order. Each apply passes the arguments to MUtils.mmpat under the variable m5618
 * and hands the resulting environment to Evaluate. Evaluate reads the head of m5618 and tries its
 * rule methods one by one. The first rule whose result is not KStream.theEmptyStream has its frame
 * adjoined to the environment, and the result of that branch is returned. If no rule matches, the
 * result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// The first rule calls the closure bound to m6654 with no arguments, and the second rule
    /// returns an empty compound.
    /// </summary>
    public class com_ms_util_TimerProxy : ClosureAtom
    {
        public com_ms_util_TimerProxy(Environment env) : base(env) { }

        /// <summary>
        /// Binds the arguments to m5618 through MUtils.mmpat in this closure's own environment,
        /// then delegates to Evaluate.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, this.env);

            return Evaluate(env, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp xs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
            Flowable f = null;
            Frame lenv3 = PairFrame.nil;

            // Rules are tried in order, and the fallback is consulted only when MatchFirstRule
            // yields KStream.theEmptyStream.
            if ((f = MatchFirstRule(xs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // A rule result is read as a stream whose head is the frame of bindings; adjoining
                // it makes those bindings visible to the lookup below.
                env = env.adjoin((Frame)f.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply((Compound)Compound.nil, null, globals);
            }
            else if ((f = MatchFallback(xs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Both rule methods here ignore the expression and return the given frame unchanged, so
        /// neither checks the expression's shape.
        /// </summary>
        public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }

    /// <summary>
    /// Recognises two call shapes, a one-argument call under functor m5640 and an empty call under
    /// functor m5644, and dispatches each to a different closure.
    /// </summary>
    public class com_ms_util_TimerProxy_run : ClosureAtom
    {
        public com_ms_util_TimerProxy_run(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, this.env);

            return Evaluate(env, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp xs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
            Flowable f = null;
            Frame lenv5 = PairFrame.nil;

            // Because the run-call rule is tried first, an expression matching it never reaches
            // MatchEmptyCall or the fallback.
            if ((f = MatchRunCall(xs, lenv5, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                // Reached after z15631 and m5632 have been bound by BindArgumentPair, so the m6654
                // closure can look them up in the adjoined environment.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply((Compound)Compound.nil, null, globals);
            }
            else if ((f = MatchEmptyCall(xs, lenv5, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                // An empty call adds no bindings and runs the closure bound to z15645 with no
                // arguments.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15645).apply((Compound)Compound.nil, null, globals);
            }
            else if ((f = MatchFallback(xs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Accepts only an expression with functor m5644; the rest after the functor must be empty.
        /// </summary>
        public Flowable MatchEmptyCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp lmexp14;

            if ((lmexp14 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)) != null)
                return MatchNoArguments(((Compound)lmexp14).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Any argument at all makes the match fail with KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The match proceeds in nested steps: functor m5640, then exactly one argument, then an
        /// inner functor z15635, then exactly two fields.
        /// </summary>
        public Flowable MatchRunCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp lmexp16;

            if ((lmexp16 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
                return MatchSingleArgument(((Compound)lmexp16).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a non-empty list whose cdr is empty, so exactly one argument; both zero and
            // two or more arguments fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchArgumentPair(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The single argument must itself be a compound with functor z15635, and its remaining
        /// elements after the functor go on to BindArgumentPair.
        /// </summary>
        public Flowable MatchArgumentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp lmexp18;

            if ((lmexp18 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
                return BindArgumentPair(((Compound)lmexp18).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable BindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two fields bind. For (m5640 (z15635 a b)), z15631 is bound to a and
            // m5632 to b, while (z15635 a) or (z15635 a b c) returns KStream.theEmptyStream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same two-rule layout as com_ms_util_TimerProxy, but the first rule calls the closure bound
    /// to m5622 with a constructed argument list.
    /// </summary>
    public class com_ms_util_UnsignedIntRanges : ClosureAtom
    {
        public com_ms_util_UnsignedIntRanges(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, this.env);

            return Evaluate(env, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp xs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
            Flowable f = null;
            Frame lenv7 = PairFrame.nil;

            if ((f = MatchFirstRule(xs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                
                // The argument list comes from calling cross on xxxxx.z113 with Compound.consFunc
                // and an empty compound as the starting value.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5622).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z113.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals);
            }
            else if ((f = MatchFallback(xs, lenv7, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f.getHead());
                return Compound.nil;
            }
            // Reached only when both rules return KStream.theEmptyStream.
            return Globals.FALSE;
        }

        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }

}
