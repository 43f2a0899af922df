/*
 * Evaluates a call by binding its arguments, then matching the head of the m8 value against one
 * shape. The shape is an expression accepted by the m30 check with exactly two elements after its
 * first. On a match, those two elements are bound to m26 and z127 in a fresh frame adjoined to the
 * environment. z113 is then run for effect on z11545, and the result is m16 applied to m32's
 * result on m26 together with the constant z11715. Without a match, a fallback that passes the
 * empty frame through yields Compound.nil, and Globals.FALSE comes back only if that fallback also
 * yields the empty stream.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_PAINTSTRUCT_reserved8 : ClosureAtom {
        public com_ms_win32_PAINTSTRUCT_reserved8(Environment env) : base(env) {
        }
        /// <summary>
        /// The Environment that MUtils.mmpat builds from the captured env and the call's args is
        /// the only one z11711 reads from.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment t;
            t = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return z11711(t, globals);
        }
        public Flowable z11711(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable t = null;
            Frame cframe = PairFrame.nil;
            // Only the head of the m8 value is tested, and each matcher starts from PairFrame.nil,
            // so a successful frame holds just the bindings that matcher added.
            if ((t = z11713(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(t.getHead())));
                return m1714(env, globals);
            } else {
                if ((t = m1716(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin(((Frame)(t.getHead())));
                    return Compound.nil;
                }
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame it was given unchanged, so the fallback's outcome rests on how
        /// PairFrame.nil compares with KStream.theEmptyStream.
        /// </summary>
        public Flowable m1716(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable m1714(Environment env, Globals globals) {
            // forceAllSolutions makes the z113 call run to completion before the result is built;
            // the value it yields is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross(new InternalFunction(Compound.consFunc), Compound.nil)), null, globals).forceAllSolutions();
            // m32 is applied to m26 consed onto Compound.nil; that result, consed onto z11715,
            // forms the two-element argument passed to m16.
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(new InternalFunction(Compound.consFunc), Compound.nil), null, globals).cross(new InternalFunction(Compound.consFunc), pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11715.cross(new InternalFunction(Compound.consFunc), Compound.nil)), null, globals));
        }
        public Flowable z11713(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))) return m1712(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m1712(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The length is that of the part after the first element. For (f a b), m1712 gets (a
            // b) and binds m26 to a and z127 to b. For (f a) or (f a b c), it returns the empty
            // stream.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
