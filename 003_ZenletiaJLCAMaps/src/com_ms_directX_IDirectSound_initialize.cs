/*
 * Rewrites one call expression into a new expression by pattern matching. apply binds the incoming
 * arguments into an environment, and Evaluate tries three matchers in order: MatchInitializeCall,
 * MatchAlternateCall, then MatchAny. Each matcher returns a stream of binding frames, or
 * KStream.theEmptyStream when it fails. The first successful match adds its bindings to the
 * environment, and the result is built from those bound values. MatchInitializeCall does its
 * matching in two stages, joined through flatmap and the call override, so label 0 and the layout
 * of the state array must agree between MatchInitializeArgs and call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectSound_initialize : ClosureAtom
    {
        public com_ms_directX_IDirectSound_initialize(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // MUtils.mmpat matches the raw argument list against the pattern named by m60892,
            // using this closure's environment; Evaluate then reads the matched expression back
            // from that binding.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
            return Evaluate(env, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // getHead takes the first element of the value bound to m60892; that element is the
            // expression the matchers inspect.
            Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable streamResult = null;
            // Each alternative starts from the empty PairFrame, so bindings from a failed attempt
            // never leak into the next one.
            Frame frame = PairFrame.nil;
            if ((streamResult = MatchInitializeCall(expression, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame in the match stream is used; any further solutions are
                // ignored.
                env = env.adjoin(((Frame)streamResult.getHead()));
                // Builds the result from the two bound values, m60904 (first argument of the
                // target form) and z160957 (the single trailing argument), nesting environment
                // functions with argument lists built by cross(Compound.consFunc, ...) and ending
                // in Compound.nil.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m25988.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
                if ((streamResult = MatchAlternateCall(expression, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)streamResult.getHead()));
                // The result is the function bound to z160921, applied to a list that begins with
                // Globals.FALSE; the bound argument z160957 enters only through
                // MUtils.theexecuting, wrapped alongside m60946.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m25988.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z113101.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else
                    if ((streamResult = MatchAny(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny binds nothing, so adjoining its frame leaves the lookups unchanged;
                // this branch gives Compound.nil as the fallback result.
                env = env.adjoin(((Frame)streamResult.getHead()));
                return Compound.nil;
            }
            else
                        return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and returns the incoming frame unchanged, without adding
        /// bindings.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable MatchAlternateCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not headed by the m60920 functor;
            // otherwise its cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
                return MatchAlternateArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchAlternateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required. For example, (f x) binds z160957 to x, while (f)
            // or (f x y) fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchInitializeCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Recognizes the z160911 form, whose arguments are a target form followed by exactly
            // one more argument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
                return MatchInitializeArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchInitializeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument has to be an m60908 form. MatchTarget gives a stream of
                // frames, and each frame is then extended by the continuation created below.
                Flowable streamResult = MatchTarget(exp.car, cframe, env, globals);
                com_ms_directX_IDirectSound_initialize self = this;
                int label = 0;
                // The continuation runs later through call, so the remaining arguments, env and
                // globals travel in this array. call casts them back by index 0, 1 and 2, and that
                // order must stay the same.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // flatmap passes each frame from MatchTarget to call with label 0, which then
                // matches the remaining arguments. For example, with arguments (T(a, b) x), the
                // target binds m60904=a and z160905=b, and the rest (x) binds z160957=x.
                return streamResult.flatmap(new GenericInternalFunction(self, label, state));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSingleRemainingArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails on an empty remainder or on more than one remaining argument, so the outer
            // form must have exactly two arguments in total.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails with the empty stream unless the first argument is headed by the m60908
            // functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
                return MatchTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The target needs exactly two arguments; a target with one or three arguments makes
            // the whole initialize match fail.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dispatches continuations by label. Only label 0 is handled; any other label returns null
        /// rather than a stream.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable streamResult = null;
            switch (label)
            {
                case 0:
                    // arg is the frame produced by MatchTarget, so the remaining-argument binding
                    // is added on top of the target bindings.
                    streamResult = MatchSingleRemainingArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                default:
                    break;
            }
            return streamResult;
        }
    }
}
