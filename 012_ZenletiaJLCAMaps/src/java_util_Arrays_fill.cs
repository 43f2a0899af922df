/*
 * Matches an expression against two functor keys and turns each match into a stream of binding
 * frames that later steps continue from. In the m63036 path, z163035 binds the first argument into
 * the current frame under the m58916 key. A condition is then evaluated in an environment adjoined
 * with that frame, and the surviving frames are passed by flatmap to GenericInternalFunction
 * continuations that carry the remaining arguments, env and globals. m63026 binds a final single
 * argument under the z158917 key and tests it the same way. z163025 builds a result from the
 * values bound under both keys.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
    public partial class java_util_Arrays_fill : ClosureAtom
    {
        /// <summary>
        /// The functor check returns the matched expression, or null when the functor is not
        /// z158847; on a mismatch the result is the empty stream, meaning no solutions. On a match,
        /// only the argument list (the cdr) is passed on, so the functor itself is dropped.
        /// </summary>
        public Flowable m63036(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null) return z163035(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list yields no solutions rather than an error. For a list (a b), a is
        /// bound and filtered here, and (b) is handed to the continuation.
        /// </summary>
        public Flowable z163035(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // m63028 first extends cframe with a binding for the first argument. m63030 then
                // keeps that frame only if the condition z163027 holds for it.
                Flowable temp_2 = m63030(m63028(exp.car, cframe, env, globals), env, globals);
                java_util_Arrays_fill temp_3 = this;
                int temp_4 = 183;
                // The captured array holds the rest of the argument list, env and globals. The
                // continuation created with this instance and the number 183 receives them for
                // each frame the filter lets through.
                Object[] temp_1 = new Object[3];
                temp_1[0] = exp.cdr;
                temp_1[1] = env;
                temp_1[2] = globals;
                return temp_2.flatmap(new GenericInternalFunction(temp_3, temp_4, temp_1));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when exactly one argument is left. For (b) the element b is bound and
        /// tested; for (b c) or an empty list the result is the empty stream.
        /// </summary>
        public Flowable m63026(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m63034(m63032(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// matchresult is either the empty stream or the Frame built by m63032, which is why the
        /// cast on the next branch holds.
        /// </summary>
        public Flowable m63034(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
                Flowable partialresult = null;
                // The condition is evaluated with the candidate frame's bindings adjoined to env,
                // so z163031 can look up the value just bound under z158917.
                partialresult = z163031(env.adjoin((Frame)(matchresult)), globals);
                // A single non-FALSE value accepts the frame and returns it unchanged. A single
                // FALSE, like an empty result, rejects it. Any other result stream is flatmapped
                // with the frame captured, so each of its solutions is handled by continuation
                // 182.
                if (partialresult == KStream.theEmptyStream) partialresult = KStream.theEmptyStream; else if (partialresult.isSingletonStream()) if (partialresult != Globals.FALSE) partialresult = matchresult; else partialresult = KStream.theEmptyStream; else {
                    Flowable temp_7 = partialresult;
                    java_util_Arrays_fill temp_8 = this;
                    int temp_9 = 182;
                    Object[] temp_6 = new Object[1];
                    temp_6[0] = matchresult;
                    partialresult = temp_7.flatmap(new GenericInternalFunction(temp_8, temp_9, temp_6));
                }
                return partialresult;
            }
        }
        /// <summary>
        /// Applies the function bound to m58936 to a two-element list: the value bound to z158917,
        /// followed by the result of calling the m62040 function with no arguments. m63034 treats
        /// the outcome as the acceptance test.
        /// </summary>
        public Flowable z163031(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62040).apply(Compound.nil, (Flowable)(null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals);
        /* Builds a frame for the head of the main compound */
        public Flowable m63032(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The argument is stored under z158917, the same key z163031 and z163025 read back.
            // Changing this key would break both.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// This filter works the same way as m63034. The difference is that it runs the condition
        /// z163027 and hands multi-solution results to continuation 181.
        /// </summary>
        public Flowable m63030(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
                Flowable partialresult = null;
                // Adjoining the frame makes the m58916 binding from m63028 visible to the
                // condition.
                partialresult = z163027(env.adjoin((Frame)(matchresult)), globals);
                if (partialresult == KStream.theEmptyStream) partialresult = KStream.theEmptyStream; else if (partialresult.isSingletonStream()) if (partialresult != Globals.FALSE) partialresult = matchresult; else partialresult = KStream.theEmptyStream; else {
                    Flowable temp_12 = partialresult;
                    java_util_Arrays_fill temp_13 = this;
                    int temp_14 = 181;
                    Object[] temp_11 = new Object[1];
                    temp_11[0] = matchresult;
                    partialresult = temp_12.flatmap(new GenericInternalFunction(temp_13, temp_14, temp_11));
                }
                return partialresult;
            }
        }
        /// <summary>
        /// Applies m58936 to the value of m58916 and a second argument. That argument is z161989
        /// applied to the zero-argument result of m62040 paired with the constant m984. The test
        /// shape matches z163031, but it uses a different comparand.
        /// </summary>
        public Flowable z163027(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62040).apply(Compound.nil, (Flowable)(null), globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals);
        /* Builds a frame for the head of the main compound */
        public Flowable m63028(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The first argument is stored under m58916, which z163027 and z163025 both read.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp));
            return cframe;
        }
        public Flowable z163025(Environment env, Globals globals) {
            // The m59588 call is run for its effects only. forceAllSolutions drains every solution
            // it produces before the result is built, and its output is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62212).cross(Compound.consFunc, Compound.nil), (Flowable)(null), globals).forceAllSolutions();
            // Returns m58888 applied to a two-element list. The first element is z158889 applied
            // to the z158823 result of the zero-argument z159585 call and the constant z162465.
            // The second is m58890 applied to m58844 of the m58916 value and m58844 of the z158917
            // value, so both keys must be bound in env.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585).apply(Compound.nil, (Flowable)(null), globals).cross(Compound.consFunc, Compound.nil), (Flowable)(null), globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z162465).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, Compound.nil), (Flowable)(null), globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, Compound.nil), (Flowable)(null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals);
        }
        /// <summary>
        /// This is the second entry point. It accepts only expressions whose functor is z158839;
        /// any other expression gives the empty stream.
        /// </summary>
        public Flowable m63024(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null) return z163023(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable z163023(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // In this path the first argument is passed to z163013 instead of through the
                // m63028 binding. Its frames then continue into continuation 180 together with the
                // remaining arguments, env and globals.
                Flowable temp_18 = z163013(exp.car, cframe, env, globals);
                java_util_Arrays_fill temp_19 = this;
                int temp_20 = 180;
                Object[] temp_17 = new Object[3];
                temp_17[0] = exp.cdr;
                temp_17[1] = env;
                temp_17[2] = globals;
                return temp_18.flatmap(new GenericInternalFunction(temp_19, temp_20, temp_17));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// This follows the same per-argument step as z163035. The first argument goes through
        /// m63016 and the m63018 filter, and the captured tail, env and globals are passed to
        /// continuation 179.
        /// </summary>
        public Flowable z163011(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable temp_24 = m63018(m63016(exp.car, cframe, env, globals), env, globals);
                java_util_Arrays_fill temp_25 = this;
                int temp_26 = 179;
                Object[] temp_23 = new Object[3];
                temp_23[0] = exp.cdr;
                temp_23[1] = env;
                temp_23[2] = globals;
                return temp_24.flatmap(new GenericInternalFunction(temp_25, temp_26, temp_23));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Like m63026, this accepts exactly one remaining argument. It binds it under z158917
        /// through m63020 and applies the m63022 test.
        /// </summary>
        public Flowable m63014(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m63022(m63020(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The accept and reject rules are the same as in m63034: a single non-FALSE value keeps
        /// the frame, and other multi-value results go to continuation 178.
        /// </summary>
        public Flowable m63022(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
                Flowable partialresult = null;
                partialresult = z163019(env.adjoin((Frame)(matchresult)), globals);
                if (partialresult == KStream.theEmptyStream) partialresult = KStream.theEmptyStream; else if (partialresult.isSingletonStream()) if (partialresult != Globals.FALSE) partialresult = matchresult; else partialresult = KStream.theEmptyStream; else {
                    Flowable temp_29 = partialresult;
                    java_util_Arrays_fill temp_30 = this;
                    int temp_31 = 178;
                    Object[] temp_28 = new Object[1];
                    temp_28[0] = matchresult;
                    partialresult = temp_29.flatmap(new GenericInternalFunction(temp_30, temp_31, temp_28));
                }
                return partialresult;
            }
        }
        /// <summary>
        /// This is the same condition as z163031. It applies m58936 to the z158917 value and the
        /// zero-argument m62040 result.
        /// </summary>
        public Flowable z163019(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62040).apply(Compound.nil, (Flowable)(null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable)(null), globals);
        /* Builds a frame for the head of the main compound */
        public Flowable m63020(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Runs condition z163015 against the frame in the same way as the other filters. Results
        /// with more than one solution are sent, with the frame captured, to continuation 177.
        /// </summary>
        public Flowable m63018(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {
                Flowable partialresult = null;
                partialresult = z163015(env.adjoin((Frame)(matchresult)), globals);
                if (partialresult == KStream.theEmptyStream) partialresult = KStream.theEmptyStream; else if (partialresult.isSingletonStream()) if (partialresult != Globals.FALSE) partialresult = matchresult; else partialresult = KStream.theEmptyStream; else {
                    Flowable temp_34 = partialresult;
                    java_util_Arrays_fill temp_35 = this;
                    int temp_36 = 177;
                    Object[] temp_33 = new Object[1];
                    temp_33[0] = matchresult;
                    partialresult = temp_34.flatmap(new GenericInternalFunction(temp_35, temp_36, temp_33));
                }
                return partialresult;
            }
        }
    }
}
