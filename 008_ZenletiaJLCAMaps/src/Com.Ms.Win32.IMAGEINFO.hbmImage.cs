/*
 * Implements a callable closure that matches its argument list against pattern m5224 and tests the
 * head of the bound value in clause order. The first clause accepts only an m5258 compound with
 * exactly two arguments and binds them to z15255 and z15241 in a frame adjoined to the environment
 * before m6156 runs. m6156 runs z15229 on m6146 for its effects, then returns a z15231 call on
 * m5260 of the first bound argument followed by the constant z16157. A fallback clause that tests
 * nothing yields Compound.nil, and Globals.FALSE is returned only when both clauses give the empty
 * stream.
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
        public class com_ms_win32_IMAGEINFO_hbmImage : ClosureAtom {
        public com_ms_win32_IMAGEINFO_hbmImage(Environment env): base(env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, 
                args, 
this.env);
            return z16153(env, globals);
        }
        public Flowable z16153(Environment env, Globals globals) {
            // Only the head of the value bound to m5224 is examined; z16155 and m6158 both receive
            // that same head.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable inferenceResult = null;
            Frame cframe = PairFrame.nil;
            if ((inferenceResult = z16155(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = (Environment) env.adjoin((Frame) inferenceResult.getHead());
                return m6156(env, globals);
            } else if ((inferenceResult = m6158(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = (Environment) env.adjoin((Frame) inferenceResult.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Flowable m6158(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
        public Flowable m6156(Environment env, Globals globals) {
            // forceAllSolutions drains the z15229 stream to completion and drops its value, so
            // this call is kept for its effects, which complete before m5260 is applied below.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6146).
            cross(Compound.consFunc,Compound.nil), null, globals)
            .forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).
            cross(Compound.consFunc,Compound.nil), null, globals).
            cross(Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16157).
            cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public Flowable z16155(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            return m6154(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m6154(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Example: (m5258 h x) has cdr (h x) of length 2, binding z15255 to h and z15241 to x;
            // (m5258 h) gives the empty stream and control moves to m6158.
            if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable)exp.car));
            exp = (Compound) exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)exp.car));
            exp = (Compound) exp.cdr;
            return cframe;
            } else return KStream.theEmptyStream;
        }
  }
}
