/*
 * Handles a single expression shape as a closure atom. apply binds its arguments under m5224, and
 * ApplyRules takes the head of that binding and tests it against an ordered pair of rules. A
 * compound with the m5258 functor and exactly two operands binds z15255 to the first operand and
 * z15241 to the second. The environment is then extended, and RewriteAccess runs. That method
 * fully evaluates z15229 on m6008 for its effects, then returns z15231 applied to the value of
 * m5260 on z15255, followed by the constant z16029. A non-match reaches the fallback, which
 * returns Compound.nil, or else Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using KEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_ICONINFO_hbmColor: ClosureAtom {
        public com_ms_win32_ICONINFO_hbmColor(KEnvironment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            KEnvironment newEnv = null;

            // The environment returned here holds the argument bindings; ApplyRules later
            // retrieves its subject under the same name m5224.
            newEnv = (KEnvironment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);

            return ApplyRules(newEnv, globals);
        }

        public Flowable ApplyRules(KEnvironment env, Globals globals) {
            Sexp v = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable f = null;
            Frame frame = PairFrame.nil;

            // Only a non-empty result counts as a match; its head is the frame of operand bindings
            // that the rewrite reads.
            if((f = MatchAccessPattern(v, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) f.getHead());
                return RewriteAccess(env, globals);
            }

            // The fallback performs no test of its own and returns PairFrame.nil as given, so the
            // comparison here alone decides whether Compound.nil is returned.
            if((f = MatchOtherwise(v, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) f.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        public Flowable MatchOtherwise(Sexp expr, Frame cframe, KEnvironment env, Globals globals) {
            return cframe;
        }

        public Flowable RewriteAccess(KEnvironment env, Globals globals) {
            // Called for its effects alone: every solution is forced and the returned value is
            // ignored, before the returned expression is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).
                apply((Flowable)
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6008).
                        cross((InternalFunction) Compound.consFunc, Compound.nil),
                        null,
                        globals).
                            forceAllSolutions();
            // The result comes from z15231 on a list whose first element is m5260's value for
            // z15255 and whose second is the constant z16029.
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).
                apply((Flowable)
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).
                        apply((Flowable)
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).
                                cross((InternalFunction) Compound.consFunc, Compound.nil),
                                null,
                                globals).
                                    cross((InternalFunction) Compound.consFunc,
                                        ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16029).
                                            cross((InternalFunction) Compound.consFunc, Compound.nil)),
                                            null,
                                            globals);
        }

        public Flowable MatchAccessPattern(Sexp exp, Frame cframe, KEnvironment env, Globals globals) {
            // wfeFunctorCheckExpression yields null when the functor is not m5258; otherwise the
            // operands that follow the functor are handed on.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) {
                return BindAccessOperands(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindAccessOperands(Compound exp, Frame cframe, KEnvironment env, Globals globals) {
            // Exactly two operands are required. For (m5258 p q), p is bound to z15255 and q to
            // z15241; any other count gives KStream.theEmptyStream.
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
