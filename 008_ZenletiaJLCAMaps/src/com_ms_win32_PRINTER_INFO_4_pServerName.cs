/*
 * A pattern rule that follows the same path as the `pPrinterName` rule. `MUtils.mmpat` over `m8`
 * and the arguments gives the environment, and `evaluateCases` tries the head of `m8` against the
 * first case, then the default. The first case requires functor `m30` and exactly two arguments,
 * bound as `m26` and `z127`. On a match, `rewriteFirstCase` forces two `z113` calls, then returns
 * `m16` applied to `m32` of `m26` and the constant `xxxxx.z13185`. Otherwise the result is
 * `Compound.nil`, or `Globals.FALSE` if the default matcher also fails.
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


    public class com_ms_win32_PRINTER_INFO_4_pServerName : ClosureAtom {

        public com_ms_win32_PRINTER_INFO_4_pServerName(Environment env) : base(env) { }

        /// <summary>
        /// `mmpat` extends the inherited `env` using `m8` and `args`. `evaluateCases` depends on
        /// `m8` being found in that returned environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {

            Environment extenv;
            extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return evaluateCases(extenv, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateCases(Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternative = null;
            Frame frame = PairFrame.nil;
            // Failure is the `KStream.theEmptyStream` instance, tested by reference. A success
            // carries a `Frame` as its head, and adjoining it puts `m26` and `z127` in scope for
            // the rewrite.
            if ((alternative = matchFirstCase(expr, frame, env, globals)) != KStream.theEmptyStream) {
                Frame cframe1 = (Frame)alternative.getHead();
                env = env.adjoin(cframe1);
                return rewriteFirstCase(env, globals);
            } else
                if ((alternative = matchDefaultCase(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    // This frame comes from the default matcher, which returns the empty frame it
                    // was given, so no names are added and the result is `Compound.nil`.
                    Frame cframe2 = (Frame)alternative.getHead();
                    env = env.adjoin(cframe2);
                    return Compound.nil;
                } else {
                    return Globals.FALSE;
                }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Each `z113` call receives a one-element list, (`m3234`) then (`z12931`), and is forced
        /// to completion before the next step. Only their effects matter, since the return values
        /// are dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable rewriteFirstCase(Environment env, Globals globals) {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3234).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // `m32` is applied to a list holding only `m26`. Its result and the constant
            // `xxxxx.z13185` form the two-element argument list of `m16`, whose stream is
            // returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13185.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            // `wfeFunctorCheckExpression` with `m30` returns null for an expression it rejects.
            // When it accepts, the `cdr` of the compound is the argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
            if (exp != null) {
                return bindFirstCaseArguments(((Compound)exp).cdr, cframe, env, globals);
            } else return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required. For (a b) the frame gets `m26` = a, `exp`
            // advances, and then `z127` = b. Any other length, including zero, yields the empty
            // stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
