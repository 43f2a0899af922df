/*
 * Rewrites one call form, given as a symbolic expression, into a new expression built by applying
 * closures looked up in an environment. apply binds the incoming arguments to the pattern variable
 * m60892. z163423 then tries three matchers in a fixed order on the first of those arguments. Each
 * matcher returns either a Frame of bindings or KStream.theEmptyStream. The first result that is
 * not empty is adjoined to the environment, so the code that builds the result can look up the
 * matched parts by name. The first matcher checks a nested form and goes on through flatmap, which
 * calls back into this object through call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// Declares no fields of its own; all state travels in the Environment passed to the base
    /// constructor and in the frames the matchers build.
    /// </summary>
    public class com_ms_directX_IDirectSoundBuffer_play : ClosureAtom {
        public com_ms_directX_IDirectSoundBuffer_play(Environment env):base(env){;}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment newenv = null;
            // MUtils.mmpat matches args against the pattern m60892 and yields the environment that
            // z163423 reads its input from.
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
            return z163423(newenv, globals);
        }
        public Flowable z163423(Environment env, Globals globals) {
            // Only the head of the value bound to m60892 is inspected, so the matchers see just
            // the first argument form.
            Sexp thisargs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable frame = null;
            Frame cframe = PairFrame.nil;
            // Order matters: the nested z160911 form is tried first, then the one-argument m60920
            // form, and z163431 last, because it returns the incoming frame without inspecting the
            // expression.
            if ((frame = m63428(thisargs, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the first frame of the stream is used; any further frames produced by
                // flatmap are ignored.
                env = env.adjoin((Frame) frame.getHead());
                // Result: m60914 is applied to a two-element list. The first element is z160915
                // applied to (m60916 of the m60904 binding, m39556). The second is z160917 applied
                // to (m60912 of (m60896 of m13128, m60916 of the z160957 binding)). Each cross
                // with Compound.consFunc conses an element onto a tail that ends in Compound.nil.
                return ((Atom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914)).apply((Compound) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39556.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((frame = m63430(thisargs, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) frame.getHead());
                // Result: z160921 is applied to a five-element list: Globals.TRUE; m60922 of
                // z160923 called with no arguments; m39556; m60924 of z160943 applied to (m60944
                // called with none, z160945 of MUtils.theexecuting on the one-element compound
                // m60946 and the z160957 binding, m60896 of m13128); and m60896 of m7352.
                return ((Atom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921)).apply((Compound) Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39556.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            } else if ((frame = z163431(thisargs, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) frame.getHead());
                // The fallback match gives Compound.nil as the result.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher: it adds no bindings and hands back the frame it was given.
        /// </summary>
        public Flowable z163431(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Matches a form headed by the functor m60920 and passes its argument list to z163429; any
        /// other form gives the empty stream.
        /// </summary>
        public Flowable m63430(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null) return z163429(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument, so (m60920 x) binds z160957 to x; zero arguments, or two
        /// or more, give the empty stream.
        /// </summary>
        public Flowable z163429(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, (Flowable) exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a form headed by the functor z160911, then checks its arguments in z163427.
        /// </summary>
        public Flowable m63428(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null) return z163427(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must itself match m63426; an empty argument list fails at once.
        /// </summary>
        public Flowable z163427(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // items is a stream of frames from the nested form; each frame then has the
                // remaining arguments checked by m63424.
                Flowable items = m63426(exp.car, cframe, env, globals);
                com_ms_directX_IDirectSoundBuffer_play self = this;
                int idx = 0;
                // GenericInternalFunction carries label 0 and this state array; call reads the
                // array in this order: remaining arguments, env, globals.
                return items.flatmap(new GenericInternalFunction(self, idx, new object[] {exp.cdr, env, globals}));

            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one remaining argument and binds it to z160957 in the frame from the
        /// nested match, so (z160911 (m60908 a b) c) binds c.
        /// </summary>
        public Flowable m63424(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, (Flowable) exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the nested form headed by m60908 and checks its arguments in z163425.
        /// </summary>
        public Flowable m63426(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null) return z163425(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable z163425(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The first argument binds m60904 and the second binds z160905, so (m60908 a b) gives
            // m60904=a and z160905=b; any other count gives the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher used by flatmap: label 0 resumes matching in m63424, with the
        /// frame passed as arg; any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 0:
                result = m63424((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            }
            return result;
        }
    }
}
