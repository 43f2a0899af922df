/*
 * Implements a callable closure that matches its argument list against pattern m5224 and tests the
 * head of the bound value in clause order. The first clause accepts only an m5258 compound with
 * exactly two arguments. It binds them to z15255 and z15241 in a frame that is adjoined to the
 * environment before m6136 runs. m6136 runs two z15229 calls for their effects, then returns a
 * z15231 call built from the first bound argument and the constant z16137. A fallback clause that
 * tests nothing yields Compound.nil, and Globals.FALSE comes back only when both clauses give the
 * empty stream.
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
        public class com_ms_win32_ICONMETRICS_lfFont : ClosureAtom {
        public com_ms_win32_ICONMETRICS_lfFont(Environment env): base(env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, 
                args, 
this.env);
            return z16133(env, globals);
        }
        public Flowable z16133(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable inferenceResult = null;
            Frame cframe = PairFrame.nil;
            if ((inferenceResult = z16135(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = (Environment) env.adjoin((Frame) inferenceResult.getHead());
                return m6136(env, globals);
            } else if ((inferenceResult = m6138(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = (Environment) env.adjoin((Frame) inferenceResult.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Flowable m6138(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
        public Flowable m6136(Environment env, Globals globals) {
            // Each z15229 call gets a one-element list made by consing a looked-up value onto
            // Compound.nil. forceAllSolutions drains the result stream and the value is dropped,
            // so these calls count only for their effects, which finish in order before the final
            // call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16077).
            cross(Compound.consFunc,Compound.nil), null, globals)
            .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6078).
            cross(Compound.consFunc,Compound.nil), null, globals)
            .forceAllSolutions();
            // z15255 is the first argument bound by m6134; m5260 is applied to it, and its result
            // is consed ahead of the constant z16137 to form the argument list for z15231, whose
            // result this closure returns.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).
            apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).
            cross(Compound.consFunc,Compound.nil), null, globals).
            cross(Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16137).
            cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public Flowable z16135(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            return m6134(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m6134(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Example: for (m5258 a b) the cdr is (a b), so z15255 gets a and z15241 gets b; one
            // or three arguments give the empty stream and control moves to m6138.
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
