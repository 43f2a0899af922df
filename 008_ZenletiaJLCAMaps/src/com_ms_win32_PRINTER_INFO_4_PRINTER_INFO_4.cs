/*
 * A pattern rule for one shape of expression. `apply` hands `m8` and the call's arguments to
 * `MUtils.mmpat`, and `evaluateCases` then reads `m8` back from the environment that call returns.
 * The first case accepts an expression that `WfeHelper.wfeFunctorCheckExpression` passes for
 * functor `m232` and that carries exactly one argument, which is bound as `z127`. When that case
 * matches, `rewriteFirstCase` first forces two `z113` calls and then builds its result through
 * nested calls. If the first case fails, the default case yields `Compound.nil`, and
 * `Globals.FALSE` is returned only when the default matcher also fails.
 */
namespace Zenletia.JLCA.Maps {
    using System;

    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;


    public class com_ms_win32_PRINTER_INFO_4_PRINTER_INFO_4 : ClosureAtom {

        public com_ms_win32_PRINTER_INFO_4_PRINTER_INFO_4(Environment env) : base(env) { }

        /// <summary>
        /// The `env` given to the constructor is the base passed to `mmpat`. `evaluateCases` works
        /// only on the environment `mmpat` returns, so names looked up later resolve there first.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {

            Environment extenv;
            extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return evaluateCases(extenv, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateCases(Environment env, Globals globals) {
            // `getHead` takes only the first element of the stream bound to `m8`, so every case
            // sees this single value and none that follow it.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternative = null;
            Frame frame = PairFrame.nil;
            // Matchers signal failure by returning `KStream.theEmptyStream`, tested by reference.
            // On success the stream's head is a `Frame`, and adjoining it lets the rewrite look up
            // the bound names.
            if ((alternative = matchFirstCase(expr, frame, env, globals)) != KStream.theEmptyStream) {
                Frame cframe1 = (Frame)alternative.getHead();
                env = env.adjoin(cframe1);
                return rewriteFirstCase(env, globals);
            } else
                if ((alternative = matchDefaultCase(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    // The default case is tried with a fresh empty frame, not the one the failed
                    // first case may have extended.
                    Frame cframe2 = (Frame)alternative.getHead();
                    env = env.adjoin(cframe2);
                    // The default result does not depend on any binding; it is always
                    // `Compound.nil`.
                    return Compound.nil;
                } else {
                    return Globals.FALSE;
                }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Both `z113` calls are forced with `forceAllSolutions` before the result is built, so
        /// their effects happen in this order: first with (`m3234`), then with (`z12931`). Each
        /// argument list is made by `cross` with `Compound.consFunc` and `Compound.nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable rewriteFirstCase(Environment env, Globals globals) {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3234).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Read inside out: `m18` is applied to no arguments and its result goes alone to
            // `z117`. That result and the constant `xxxxx.z13235` are the two arguments of `m16`.
            // The `m16` result and the result of `m236` called with no arguments are the two
            // arguments of `z1235`. `z1235`'s result is the only argument of `m234`, whose stream
            // is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13235.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result means the functor check rejected `exp`. Otherwise the `cdr` of the
            // returned compound is the argument list handed to the binder.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232);
            if (exp != null) {
                return bindFirstCaseArguments(((Compound)exp).cdr, cframe, env, globals);
            } else return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only a non-empty list whose tail is `nil` passes, both tested by reference. For (a)
            // the frame gains `z127` = a; for () or (a b) the empty stream is returned and the
            // case fails.
            if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
