/*
 * Implements a callable closure that binds its argument list to the pattern variable m55636 and
 * then tries three pattern clauses, in order, against the head of that bound value. The first
 * clause needs a z155657 form whose first argument is a z155653 form with exactly two arguments,
 * followed by one more element. On a match it calls m56268 and hands the resulting stream to an
 * ifinternalfunction that picks between ifmethod labels 104 and 103. The second clause needs a
 * one-argument z155665 form and builds its result through m55666, and the third accepts anything
 * and yields Compound.nil. Matchers pass Frames forward, the nested match of the first clause is
 * resumed through call with label 0, and only the first frame of a successful match is adjoined to
 * the environment.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    /// <summary>
    /// Every matcher here returns either an extended Frame or KStream.theEmptyStream, and callers
    /// test with != against that exact object, so a matcher must return theEmptyStream itself to
    /// signal failure.
    /// </summary>
    public class com_ms_directX_IDirectDraw_getAvailableTotalMem : ClosureAtom {

        /// <summary>
        /// The environment goes to ClosureAtom, and apply later reads it through the env member
        /// rather than through a parameter.
        /// </summary>
        public com_ms_directX_IDirectDraw_getAvailableTotalMem(
                    Environment env )
                    : base(env) {
        }

        /// <summary>
        /// The exp parameter is ignored; only args takes part in matching.
        /// </summary>
        public override Flowable apply(Compound args,
                    Flowable exp,
                    Globals globals) {
            Environment savedEnv = null;
            // mmpat gets the variable m55636, the argument compound and the closure's environment,
            // and z160333 looks m55636 up in the Environment it returns; no result check is made
            // here.
            savedEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, env);
            return z160333(savedEnv, globals);
        }

        public Flowable z160333(Environment env, Globals globals) {
            // Only the head of the value bound to m55636 is matched; anything after it is not
            // examined by the clauses below.
            Sexp n21750 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
            Flowable matchPairStream = null;
            // Each clause starts from the empty PairFrame.nil, so bindings from a failed clause
            // never carry into the next one.
            Frame StartFrame = PairFrame.nil;
            // m60338 can yield several frames because it flat-maps; getHead keeps only the first
            // and the rest are dropped.
            if ((matchPairStream = m60338(n21750, StartFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)matchPairStream.getHead()));
                // With the frame adjoined, z155649 (first argument of the inner z155653 form) is
                // visible. m56268 receives a two-element list: that value and z156269 called with
                // no arguments. Its result is flat-mapped through an ifinternalfunction carrying
                // labels 104 and 103 plus this env and globals, so ifmethod later evaluates a
                // branch under the same bindings.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56268).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156269).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, (Flowable)Compound.nil)), ((Flowable)null), globals).flatmap(new ifinternalfunction(104, 103, this, env, globals));
            } else if ((matchPairStream = m60340(n21750, StartFrame, env, globals)) != KStream.theEmptyStream) {
                // This frame binds only m55654, the single argument of the z155665 form.
                env = env.adjoin(((Frame)matchPairStream.getHead()));
                // m55666 gets five arguments: Globals.FALSE; z155667 applied to m55668(); the
                // constant m35748; z155669 applied to m55670 of three values (m56272(), m55672 of
                // MUtils.theexecuting built from constant z155673 and the bound m55654, and
                // m55684()); and m55684() once more. m55684 is therefore called twice per
                // evaluation.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, (Flowable)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m35748).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673), ((Compound)Compound.nil)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654)).cross(Compound.consFunc, (Flowable)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, (Flowable)Compound.nil))), ((Flowable)null), globals).cross(Compound.consFunc, (Flowable)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), ((Flowable)null), globals);
            } else if ((matchPairStream = z160341(n21750, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // The catch-all's frame is the untouched PairFrame.nil, so no new variables are
                // bound here.
                env = env.adjoin(((Frame)matchPairStream.getHead()));
                // Compound.nil is the result for any head that neither earlier clause matched.
                return Compound.nil;
            } else
                return Globals.FALSE;
        }

        /// <summary>
        /// z160341 ignores expr, env and globals and returns the incoming frame unchanged, acting
        /// as a wildcard pattern.
        /// </summary>
        public Flowable z160341(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as the matched compound
        /// headed by z155665, and its cdr, the argument list, goes to z160339; null fails the
        /// clause.
        /// </summary>
        public Flowable m60340(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665)) != null)
                return z160339(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z160339(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument is required: non-empty with a nil cdr. For (A), m55654 is bound
            // to A; () and (A B) both fail.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654, ((Flowable)exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same functor test as m60340, but for z155657, passing the argument list on to z160337.
        /// </summary>
        public Flowable m60338(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657)) != null)
                return z160337(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z160337(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty argument list fails at once, since the first argument must be a z155653
            // form.
            if ((exp != Compound.nil)) {
                // The first argument is matched by m60336 against the incoming frame, giving a
                // stream of candidate frames.
                Flowable strm = m60336(exp.car, cframe, env, globals);
                var jlca = this;
                var label = 0;
                // Slots 0, 1 and 2 hold the remaining arguments, env and globals, and call casts
                // them back in exactly that order, so the two must stay aligned.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // For each frame from strm, GenericInternalFunction calls back into call with
                // label 0, continuing the match on the remaining arguments from that frame.
                return strm.flatmap(new GenericInternalFunction(jlca, label, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// m60334 is the continuation of the first clause: what follows the first argument must be
        /// exactly one element, bound to m55654. Together, (z155657 (z155653 a b) c) binds z155649
        /// to a, m55650 to b and m55654 to c.
        /// </summary>
        public Flowable m60334(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654, ((Flowable)exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Functor test for z155653; its argument list goes to z160335.
        /// </summary>
        public Flowable m60336(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653)) != null)
                return z160335(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z160335(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required: for (a b), z155649 is bound to a and m55650 to
            // b, while (a) or (a b c) fail.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher used by GenericInternalFunction; arg is a frame produced by
        /// m60336. Only label 0 is handled, and any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable rtn = null;
            switch (label) {
                case 0:
                        // Resumes the first clause's match on the rest of the arguments, using the
                        // frame already holding z155649 and m55650.
                        rtn = m60334(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Evaluates the branches built for the ifinternalfunction in z160333. Both labels call
        /// z155659 with a two-element list: an m55660 result and an m55662 result that wraps
        /// z156447 around an m56266 call. Unlisted labels return null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable rtn = null;
            switch (label) {
                case 104:
                        // Label 104: m55660 receives m55640 of constant z126659 and the constant
                        // m35748; m56266 receives m55640 of constant z116211 and z155661 of the
                        // bound m55654.
                        rtn = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126659).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m35748).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals);
                    break;
                case 103:
                        // Label 103 differs from 104 in two places: m55660's first argument is
                        // z155661 of the bound z155649, and m56266's second argument is z156267
                        // applied to z155661 of m55654 and m55662 of constant m5032.
                        rtn = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m35748).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(Compound.consFunc, ((Flowable)Compound.nil))), ((Flowable)null), globals);
                    break;
            }
            return rtn;
        }
    }
}
