/*
 * Rewrites an incoming expression by trying three patterns in a fixed order and building the
 * result from procedures looked up by symbol in the environment. `apply` gets an environment from
 * `MUtils.mmpat` using the call arguments, then `evaluateBody` reads the expression bound under
 * `z138399` and tests the first, second and catch-all patterns. Each matcher returns either a
 * `Frame` of bindings or `KStream.theEmptyStream` for no match. The winning frame is adjoined to
 * the environment before the result is built. The first pattern's nested match continues through
 * `flatmap` and comes back into `call` with label 0, so that label and `bindFirstArgument` must
 * stay in step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_DirectSoundBuffer_setFrequency : ClosureAtom
    {
        public com_ms_directX_DirectSoundBuffer_setFrequency(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Entry point for a call. The environment built by `mmpat` is what `evaluateBody` reads
        /// `z138399` from, so the two steps must run in this order.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment result = null;
            result = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
            return evaluateBody(result, globals);
        }

        public Flowable evaluateBody(Environment env, Globals globals)
        {
            // Only the head of the value bound to `z138399` is matched; the rest of that value is
            // ignored here.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();

            // Every pattern starts from the empty frame, so bindings from one attempt never leak
            // into the next.
            Frame cframe = PairFrame.nil;
            Flowable result;
            // The `else if` chain means only the first pattern that yields a frame is used. The
            // catch-all is tried last so it cannot hide the specific forms.
            if ((result = matchFirstPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame in the match stream is adjoined, so the bound symbols
                // `z138411` and `m38530` can be looked up while the output is built.
                env = env.adjoin(((Frame)(object)result.getHead()));

                // Each argument list is built with `cross(Compound.consFunc, ...)` ending in
                // `Compound.nil`. `z138419` receives two arguments. The first is `m38420` applied
                // to (`z138421` of the value bound as `z138411`, constant `z139633`). The second
                // is `z138423` applied to `z138533` of (`z138403` of `m13128`, `z138421` of the
                // value bound as `m38530`).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139633).cross(Compound.consFunc, Compound.nil)), null, globals)
                    .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138533).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m13128).cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
                        .cross(Compound.consFunc, Compound.nil), null, globals)
                    .cross(Compound.consFunc, Compound.nil)), null, globals);
            }

            else if ((result = matchSecondPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(object)result.getHead()));
                // `z138427` receives five arguments: `Globals.TRUE`; `m38428` applied to the
                // zero-argument results of `z138429` and `m38430`; constant `z139633`; the
                // `z138431` subtree, which embeds `m38530`'s value through `MUtils.theexecuting`
                // with `m38480`; and `z138403` of `m7352`.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(
                    ((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(((Compound)Compound.nil), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
                    .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139633).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138537).apply(Compound.nil, null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cross(Compound.consFunc, Compound.nil), null, globals)
                                .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m13128).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)
                        .cross(Compound.consFunc, Compound.nil), null, globals)
                    .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }

            else if ((result = matchAnyPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined environment is not used afterwards; this branch answers
                // `Compound.nil` whatever the expression was.
                env = env.adjoin(((Frame)(object)result.getHead()));
                return Compound.nil;
            }

            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Accepts anything by handing back the incoming frame unchanged.
        /// </summary>
        public Flowable matchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // `wfeFunctorCheckExpression` yields null when the functor is not `m38426`. Otherwise
            // the compound's tail (its arguments) is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
                return bindSecondArgument(((Compound)(object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds `m38530` to the single argument. For example, an argument list (`x`) binds `x`,
        /// while an empty list or (`x` `y`) gives no match.
        /// </summary>
        public Flowable bindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches expressions with functor `m38418` whose first argument is itself a `z138415`
        /// form.
        /// </summary>
        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
                return matchFirstArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument may yield several frames. `flatmap` applies the label-0 continuation
        /// to each one, carrying the remaining arguments, `env` and `globals` in the state array.
        /// </summary>
        public Flowable matchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matching starts from `cframe`, so the target's bindings are already in each
                // frame that reaches `bindFirstArgument`.
                Flowable result = matchTargetPattern(exp.car, cframe, env, globals);
                // Captured so the continuation can call back into this instance through `call`.
                com_ms_directX_DirectSoundBuffer_setFrequency self = this;
                // The object array order (rest of arguments, environment, globals) must match the
                // casts of `state[0]` to `state[2]` in `call`.
                return ((Flowable)result).flatmap((InternalFunction)new GenericInternalFunction(self, 0, new object[] {
                    exp.cdr,
                    env,
                    globals
                }));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Receives the arguments after the target. It needs exactly one left, and binds it to
        /// `m38530` in the frame that already holds the target's bindings.
        /// </summary>
        public Flowable bindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the inner `z138415` form that must be the first argument of the `m38418`
        /// pattern.
        /// </summary>
        public Flowable matchTargetPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
                return bindTargetArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments. For example, (`a` `b`) binds `z138411` to `a` and
        /// `m38412` to `b`; any other length gives no match.
        /// </summary>
        public Flowable bindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
                // Advances to the second argument. The final advance leaves `exp` at its end and
                // is not read afterwards.
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher for `GenericInternalFunction`. `arg` is one frame produced by
        /// the target match, and any label other than 0 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = bindFirstArgument(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
            }

            return result;
        }
    }
}
