/*
 * Acts as a callable closure that reads the first element of its argument list and picks a result
 * by which of three nested patterns that element fits. The matchers m63052, m63054 and z163055
 * each take the element and an empty frame, and return either a frame of bindings or
 * KStream.theEmptyStream. z163047 tries them in that order and adjoins the first frame of the
 * first success to the environment before building its calls. The first pattern finishes its
 * matching through a flatmap continuation that re-enters via call label 0. Its result then goes
 * through an ifinternalfunction whose two label bodies live in ifmethod. Every function applied is
 * fetched with env.lookupVariable, so what each call does depends on the bindings in the
 * environment given to the constructor and extended in apply.
 */
using Zenletia.JLCA.Maps; 
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// Holds only the environment passed to its base; apply starts from this.env and afterwards
    /// rebinds only its local env variable.
    /// </summary>
    public class com_ms_directX_IDirectSound3dListener_getDopplerFactor : ClosureAtom {
        public com_ms_directX_IDirectSound3dListener_getDopplerFactor(Environment env):base(env) {
        }

        /// <summary>
        /// Binds the incoming argument list to the pattern m60892 through MUtils.mmpat, then hands
        /// the resulting environment to z163047, which does the dispatch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = this.env;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
            return z163047(env, globals);
        }

        public Flowable z163047(Environment env, Globals globals) {
            // Only the first element of the list bound to m60892 is examined; no pattern below
            // looks past it.
            Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable match;
            // Each pattern starts from this empty PairFrame and reports failure as
            // KStream.theEmptyStream, which is why every test compares against that value.
            Frame empty = PairFrame.nil;
            // Tries the shape (z160911 (m60908 A B) C), binding m60904 to A, z160905 to B and
            // z160957 to C; for example (z160911 (m60908 1 2) 3) binds 1, 2 and 3.
            if ((match = (m63052(head, empty, env, globals))) != KStream.theEmptyStream) {
                // A match may yield a stream of frames; only its first frame is adjoined, so any
                // later alternative bindings are not used.
                env = env.adjoin((Frame)match.getHead());
                // Calls m61546 with a two-element list of the m60904 value and the result of
                // z161547 called with no arguments; each value it yields goes to an
                // ifinternalfunction carrying labels 128 and 127, whose bodies are in ifmethod and
                // run in this same env.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(128, 127, this, env, globals));
            }
            // Second shape is (m60920 C) with exactly one argument, binding z160957 to C; (m60920
            // 3) matches but (m60920 3 4) does not.
            if ((match = (m63054(head, empty, env, globals))) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());
                // Calls z160921 with a five-element list: FALSE, the result of m60922, the
                // constant z139083, the result of m60924 and m60896 applied to m7352. The m60924
                // argument nests z160943 over three values, the middle one built by
                // MUtils.theexecuting from a one-item compound of m60946 and the z160957 value,
                // the only place the matched C enters this branch.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(
                    ((Sexp)Globals.FALSE).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
                            null, globals)
                        .cross(Compound.consFunc,
                            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139083).cross(Compound.consFunc,
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(
                                                MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc, Compound.nil),
                                                null, globals)
                                            .cross(Compound.consFunc,
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m62788).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))),
                                        null, globals)
                                    .cross(Compound.consFunc, Compound.nil),
                                    null, globals)
                                .cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            // Catch-all: z163055 returns the frame it was given, so unless that empty frame equals
            // KStream.theEmptyStream, any head fitting neither earlier shape yields Compound.nil.
            if ((match = (z163055(head, PairFrame.nil, env, globals))) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            // Reached only when the catch-all also reports the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Matches without inspecting expr, returning cframe unchanged with no bindings added.
        /// </summary>
        public Flowable z163055(Sexp expr,Frame cframe,Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Tests that exp has functor m60920 through WfeHelper.wfeFunctorCheckExpression, treating
        /// a null result as a mismatch, then matches its argument list in z163053.
        /// </summary>
        public Flowable m63054(Sexp exp,Frame cframe,Environment env, Globals globals) {
            Sexp x = exp;
            if ((x = WfeHelper.wfeFunctorCheckExpression(x, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null){
                return z163053(((Compound) x).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument, a non-nil list whose cdr is nil, and binds that element to
        /// z160957; empty or longer lists give the empty stream.
        /// </summary>
        public Flowable z163053(Compound exp,Frame cframe,Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same functor test as m63054 but for z160911; the remaining arguments go to z163051,
        /// which needs at least one.
        /// </summary>
        public Flowable m63052(Sexp exp,Frame cframe,Environment env, Globals globals) {
            Sexp x = exp;
            if ((x = WfeHelper.wfeFunctorCheckExpression(x, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null){
                return z163051(((Compound) x).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with m63050 and, for each frame it produces, continues with
        /// the rest of the list through GenericInternalFunction label 0, which comes back through
        /// call. exp.cdr, env and globals travel in the state array in that order, and call reads
        /// them by those indexes.
        /// </summary>
        public Flowable z163051(Compound exp,Frame cframe,Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return m63050(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this , 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation step for the first shape: after the (m60908 A B) part there must be exactly
        /// one value, bound to z160957 in the frame from that part. (z160911 (m60908 1 2) 3)
        /// matches; (z160911 (m60908 1 2)) and (z160911 (m60908 1 2) 3 4) do not.
        /// </summary>
        public Flowable m63048(Compound exp,Frame cframe,Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires functor m60908 and passes its arguments to z163049.
        /// </summary>
        public Flowable m63050(Sexp exp,Frame cframe,Environment env, Globals globals) {
            Sexp x = exp;
            if ((x = WfeHelper.wfeFunctorCheckExpression(x, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null){
                return z163049(((Compound) x).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z163049(Compound exp,Frame cframe,Environment env, Globals globals) {
            // Needs exactly two arguments: the first is bound to m60904 and the second to z160905
            // in the same frame; the exp = exp.cdr steps only walk the list.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry for flatmap steps built with GenericInternalFunction: arg is the
        /// frame matched so far, and state holds the rest list, env and globals set up in z163051.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg){
            switch (label) {
                case 0:
                    return m63048((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            // Labels other than 0 yield null rather than the empty stream.
            return null;
        }

        /// <summary>
        /// Bodies for the two labels given to ifinternalfunction in z163047, run in the env
        /// adjoined with the first pattern's frame; both read the z160957 value, and label 127 also
        /// reads m60904.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            switch (label) {
                case 128:
                    // Calls m60914 with two values: z160915 applied to m60896 of z126659 and the
                    // constant z139083, and z160917 wrapped around m60940 of m61544 applied to
                    // m60896 of m38792 and m60916 of the z160957 value.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139083).cross(Compound.consFunc, Compound.nil)),
                            null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38792).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
                                        null, globals).cross(Compound.consFunc, Compound.nil),
                                    null, globals).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc, Compound.nil)),
                        null, globals);
                case 127:
                    // Same outline as label 128 with three differences: the first item given to
                    // z160915 is m60916 of the m60904 value, the outer z160917 wrapper is absent,
                    // and m61544 gets m60896 of z11989 plus z161545 applied to m60916 of z160957
                    // and z160917 of m5032.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139083).cross(Compound.consFunc, Compound.nil)),
                            null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z11989).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
                                            null, globals).cross(Compound.consFunc, Compound.nil)),
                                    null, globals).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc, Compound.nil)),
                        null, globals);
            }
            // Unknown labels return null.
            return null;
        }
    }
}
