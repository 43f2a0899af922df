/*
 * Runs a fixed call chain for the argument list bound to m12756, provided the first matcher
 * succeeds. apply binds args through MUtils.mmpat and passes the environment to m13620, which
 * takes the head of that value and tries z113621. z113621 returns the frame it receives without
 * inspecting the expression, so it succeeds whenever PairFrame.nil is not the empty stream. Its
 * frame is adjoined to the environment before m13622 runs. z113625 gives Compound.nil as a
 * fallback, and Globals.FALSE is returned when both matchers give the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_LPPROGRESS_ROUTINE : ClosureAtom {
        public com_ms_win32_LPPROGRESS_ROUTINE(Environment env)
            : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);

            return m13620(env, globals);
        }

        public Flowable m13620(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable nstream = null;
            Frame cframe = PairFrame.nil;
            // Only the first frame of the stream (getHead) is adjoined, so m13622 sees the
            // bindings of that frame only.
            if ((nstream = z113621(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)nstream.getHead());
                
                return m13622(env, globals);
            }
            else if ((nstream = z113625(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)nstream.getHead());
                
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        public Flowable z113625(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        public Flowable m13622(Environment env, Globals globals) {
            // z112761 is applied to (z113623) and forced with forceAllSolutions, so its effects
            // finish before the result below is built; its value is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113623).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // Returns z112763 applied to two arguments: m12764 applied to the result of z112765
            // called with no arguments (Compound.nil), and the constant m13624, with each list
            // built by cross over Compound.consFunc ending in Compound.nil.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13624).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }

        public Flowable z113621(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }
}
