/*
 * Implements a callable closure that matches its argument list against pattern m5224 and takes the
 * head of the bound value as the expression to test. Its first clause, m6144, applies no test and
 * returns the frame it receives, so the outcome does not depend on the argument's shape and no
 * pattern variables are bound. z16145 then runs z15229 on m6146 for its effects. It returns a
 * z15231 call whose arguments are m5232 applied to the result of calling z15233 with no arguments,
 * followed by the constant z16147.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps {
        public class com_ms_win32_IMAGEINFO : ClosureAtom {
        public com_ms_win32_IMAGEINFO(Environment env): base(env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, 
                args, 
this.env);
            return z16143(env, globals);
        }
        public Flowable z16143(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable inferenceResult = null;
            Frame cframe = PairFrame.nil;
            if ((inferenceResult = m6144(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = (Environment) env.adjoin((Frame) inferenceResult.getHead());
                return z16145(env, globals);
            } else if ((inferenceResult = m6148(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = (Environment) env.adjoin((Frame) inferenceResult.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Flowable m6148(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
        public Flowable z16145(Environment env, Globals globals) {
            // forceAllSolutions exhausts the z15229 result stream before anything else runs; its
            // value is dropped, so only its effects count, and they happen before z15233 is
            // called.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6146).
            cross(Compound.consFunc,Compound.nil), null, globals)
            .forceAllSolutions();
            // z15233 is applied to Compound.nil, that is, called with an empty argument list, and
            // its result is consed onto Compound.nil to become the single argument to m5232; that
            // result then precedes z16147 in the list passed to z15231.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).
            cross(Compound.consFunc,Compound.nil), null, globals).
            cross(Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16147).
            cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public Flowable m6144(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
  }
}
