/*
 * Implements a closure that matches its argument against three alternative shapes in order and
 * evaluates a different result for the first one that fits. apply binds the incoming arguments
 * into the environment, then m66074 tries each matcher in turn. A matcher returns a frame of new
 * bindings, or KStream.theEmptyStream on failure. A winning frame is adjoined to the environment,
 * so later variable lookups see its bindings. The two-level match chains z166079, m66078, z166077,
 * m66076, then flatmap into call label 0 and z166075, which binds the trailing element.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps {
    public class java_util_Set_equals : ClosureAtom {
        public java_util_Set_equals(Environment env) : 
                base(env) {
        }

        /// <summary>
        /// Matches args against the pattern held in z158819, extending this closure's captured
        /// environment, then dispatches on the bound value.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, this.env);
            return m66074(env, globals);
        }

        public Flowable m66074(Environment env, Globals globals) {
            // Only the first solution bound to z158819 is examined; any further solutions are
            // ignored.
            Sexp exp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
            Flowable tmpFlow = null;
            Frame cframe = PairFrame.nil;
            // Order matters: the nested shape is tried first, the one-argument shape second, and
            // the catch-all last. Each attempt starts from an empty frame.
            if (((tmpFlow = z166079(exp1, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)((object)(tmpFlow.getHead()))));
                return m66080(env, globals);
            } else if (((tmpFlow = m66082(exp1, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)((object)(tmpFlow.getHead()))));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply(Compound.nil, null, globals);
            } else if (((tmpFlow = z166083(exp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)((object)(tmpFlow.getHead()))));
                return Compound.nil;
            } else return Globals.FALSE;
        }

        /// <summary>
        /// Accepts without inspecting expr: the result is the caller's frame unchanged.
        /// </summary>
        public Flowable z166083(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        public Flowable m66082(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null))
                return z166081(((Compound)((object)(exp))).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element. For (c), it binds c to m58836; for ()
        /// or (c d), it returns the empty stream.
        /// </summary>
        public Flowable z166081(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, ((Flowable)(exp.car))));
                return cframe;
            } else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs after the nested shape matched, so z158831, m58832 and m58836 are bound in env.
        /// </summary>
        public Flowable m66080(Environment env, Globals globals) {
            // Each cross with consFunc prepends a value onto a list ending in Compound.nil,
            // building argument lists. forceAllSolutions runs this call eagerly for its effects
            // before the result is built.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59602, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159603)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m60392).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            // Returns m58888 applied to two arguments. The first is z158889 applied to the z158823
            // result together with the constant m57130. The second is m58890 applied to m58844 of
            // z158831 and m58844 of m58836.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585).apply(Compound.nil, null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m57130)).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Strips a z158839 functor. For (F1 (F2 a b) c), it passes ((F2 a b) c) on to m66078.
        /// </summary>
        public Flowable z166079(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null))
                return m66078(((Compound)((object)(exp))).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element as the inner form, then, for each resulting frame, re-enters
        /// through call label 0 with the remaining elements, env and globals captured as state.
        /// </summary>
        public Flowable m66078(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil))
                return z166077(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            else return KStream.theEmptyStream;
        }

        public Flowable z166075(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, ((Flowable)(exp.car))));
                return cframe;
            } else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Strips a z158835 functor before checking its arguments; any other head yields the empty
        /// stream.
        /// </summary>
        public Flowable z166077(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null))
                return m66076(((Compound)((object)(exp))).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable m66076(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly two arguments. For (a b), it binds a to z158831 and b to m58832;
            // any other count fails.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback target for the flatmap in m66078. state holds the remaining list, the
        /// environment and the globals, in that order, and arg is the frame produced so far.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retValue = null;
            switch (label) {
                case 0: {
                        retValue = z166075(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                    }
            }
            return retValue;
        }
    }
}
