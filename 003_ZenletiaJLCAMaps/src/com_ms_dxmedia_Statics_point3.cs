/*
 * Implements a closure whose apply matches its argument list against a pattern, reads back the
 * expression bound to z166705, and builds its result by trying five alternatives in a fixed order.
 * Each alternative checks the expression's functor with WfeHelper, walks the argument list one
 * element at a time, binds each element into a Frame, and keeps the frame only when the function
 * bound to m66744 accepts it. The walk uses continuation-passing style. Whenever a step yields a
 * stream, flatmap receives a GenericInternalFunction that carries an integer label and a state
 * array, and call() switches on that label to resume at the next step. The first frame that
 * survives is adjoined to the environment, and the chosen body reads the bound names back through
 * lookupVariable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Declares no instance fields of its own. Per-call data travels in Environment, Frame and the
    /// state arrays handed to GenericInternalFunction, so nothing here carries over from one apply
    /// to the next.
    /// </summary>
    public class com_ms_dxmedia_Statics_point3: ClosureAtom {
        /// <summary>
        /// Hands the environment to ClosureAtom; apply later matches against it through the
        /// inherited env member.
        /// </summary>
        public com_ms_dxmedia_Statics_point3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env) {
        }

        /// <summary>
        /// Matches args against the pattern held in z166705 using the closure's environment, then
        /// lets m74632 pick an alternative in the resulting environment. The exp parameter is not
        /// read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // The same symbol z166705 is the pattern given to mmpat and the name m74632 looks up
            // afterwards, so the matched value is read back under that name from matchEnv.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            return m74632(matchEnv, globals);
        }

        /// <summary>
        /// Tries five alternatives in order against one Sexp, each starting from PairFrame.nil. For
        /// the first alternative whose stream is not theEmptyStream, only its first frame (getHead)
        /// is adjoined to env and the matching body runs; later frames in that stream are not
        /// explored. Order matters: alternative 3 has the same shape as alternative 1 with a
        /// different comparison value, and alternative 4 mirrors alternative 2, so each is reached
        /// only when the earlier one of its shape produced no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74632(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = null;
            // getHead takes the first element of the looked-up value; that single Sexp is what
            // every matcher below inspects.
            head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            // The same starting frame is handed to each alternative, so bindings are built up only
            // inside the alternative being tried.
            frame = PairFrame.nil;
            // Alternative 1: functor m66754 with exactly four arguments, the first an m66778 term
            // of two parts and the other three each accepted by the m66744 test against z166745
            // applied to m67160; success leads to m74652.
            if ((result = z174651(head, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
                return m74652(env, globals);
            }
            else {
                // Alternative 2: functor z166783 with exactly three arguments, each accepted by
                // the m66744 test against z166745 applied to m67160; success calls the function
                // bound to m66784 with an empty argument list.
                if ((result = z174669(head, frame, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
                }
                else {
                    // Alternative 3: the shape of alternative 1, but each of the three later
                    // arguments is compared with the result of calling z167177 with no arguments;
                    // success leads to z174689.
                    if ((result = m74688(head, frame, env, globals)) != KStream.theEmptyStream) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
                        return z174689(env, globals);
                    }
                    else {
                        // Alternative 4: the shape of alternative 2 with the z167177 comparison;
                        // success makes the same m66784 call as alternative 2.
                        if ((result = m74706(head, frame, env, globals)) != KStream.theEmptyStream) {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
                            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
                        }
                        else {
                            // Fallback: z174707 returns the frame it is given untouched, so
                            // whether this yields Compound.nil or Globals.FALSE depends only on
                            // how PairFrame.nil compares with theEmptyStream.
                            if ((result = z174707(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
                                return Compound.nil;
                            }
                            else return Globals.FALSE;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignores expr, env and globals and returns cframe as given, so it accepts any expression
        /// without adding bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174707(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Entry for alternative 4. A null from WfeHelper.wfeFunctorCheckExpression with functor
        /// z166783 rejects the head at once; otherwise the cdr of the returned compound (its
        /// elements after the first) goes to z174705 as the argument list to walk.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74706(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return z174705(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of alternative 4. z174693 binds the first argument to m67124, z174695 filters
        /// that frame, and each surviving frame resumes at label 21 (z174691) with the remaining
        /// arguments, env and globals saved in the state array. An empty list gives theEmptyStream,
        /// so a head with no arguments fails. Trace: arguments (a b c) give m67124 = a, and z174691
        /// receives (b c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174705(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return z174695(z174693(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }){
});
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of alternative 4, reached from call label 21 with the frame built so far as
        /// cframe. It binds the next argument to z167125 through m74698, filters with m74700, and
        /// continues at label 20 (m74696) with the rest. Running out of arguments here gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174691(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return m74700(m74698(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Last step of alternative 4. It succeeds only when exactly one argument remains, so the
        /// whole list must hold exactly three. With (c) left over it binds m67126 = c and returns
        /// what m74704 keeps; with (c d) left over the cdr is not nil and the alternative fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74696(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m74704(m74702(exp.car, cframe, env, globals), env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Filter for the m67126 binding. It evaluates z174701 in env extended with the candidate
        /// frame. An empty result rejects the frame. A single result keeps the frame unless it is
        /// Globals.FALSE. A longer stream goes through label 19, which yields the frame once for
        /// each non-FALSE value, so the same frame can come out more than once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74704(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174701(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                // In this chain, the inner if/else pair belongs to the isSingletonStream test, and
                // the final else handles streams with more than one element.
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls the function bound to m66744 with two arguments: the value bound to m67126, and
        /// the result of calling z167177 with no arguments. The cross/consFunc chain builds that
        /// two-element list, ending in Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174701(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds a binding of m67126 to the current argument on top of cframe and returns the frame
        /// itself, which the filter then treats as a one-frame result. The cast of exp to Flowable
        /// throws if the argument is not a Flowable at runtime.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74702(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the z167125 binding of alternative 4. It evaluates z174697 with the candidate
        /// frame adjoined and applies the same empty, single and multiple rule, with label 18
        /// handling streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74700(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174697(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to z167125 and the result of z167177(), in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174697(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the second argument on top of the frame that already holds m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74698(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the m67124 binding of alternative 4. It evaluates m74692 with the candidate
        /// frame adjoined, and label 17 handles predicate streams with more than one value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174695(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74692(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67124 and the result of z167177().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74692(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Starts the frame for alternative 4 by binding m67124 to the first argument on top of
        /// cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174693(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Result body for alternative 3. It has the same layout as m74652, and the only difference
        /// is the third constant, xxxxx.m74690, where m74652 uses xxxxx.z174653.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174689(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs m66816 with the value bound to z166817, then z171483 with the value bound to
            // z166775, which was taken from the first part of the m66778 term during matching.
            // forceAllSolutions drains each returned stream in this order before the return
            // expression runs, and their values are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m66766 called with two arguments. The first is built outward from m66732
            // applied to z166821(), wrapped three times in z166731, each time with one more xxxxx
            // constant as the second argument: m66822, then z166823, then m74690. The second is
            // m66768 applied to z166795 of the values bound to m67124, z167125 and m67126, in that
            // order.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74690.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry for alternative 3. It uses the same functor m66754 as alternative 1, and a null
        /// from the functor check rejects the head before any binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74688(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return z174687(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of alternative 3. The first argument gets no predicate test; it must itself
        /// be an m66778 term of exactly two parts, as checked by m74672. Each resulting frame
        /// resumes at label 16 (m74670) with the remaining arguments. An empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174687(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return m74672(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of alternative 3, reached from label 16. It binds the next argument to
        /// m67124 through z174675, filters with z174677, and resumes at label 15 (z174673) with the
        /// rest. Example: with (t x y z) after the functor, t was consumed by m74672, and this step
        /// binds m67124 = x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74670(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return z174677(z174675(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Third step of alternative 3, reached from label 15. It binds the next argument to
        /// z167125 through m74680, filters with m74682, and resumes at label 14 (m74678); it fails
        /// if no argument is left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174673(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return m74682(m74680(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of alternative 3. Exactly one argument must remain, so the list after the
        /// functor must be exactly four long. That argument is bound to m67126 and filtered by
        /// m74686.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74678(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m74686(m74684(exp.car, cframe, env, globals), env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Filter for the m67126 binding of alternative 3. It evaluates z174683 with the frame
        /// adjoined; label 13 keeps a copy of the frame for each non-FALSE value when the predicate
        /// yields several.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74686(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174683(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67126 and the result of z167177().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174683(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67126 to the last argument; by now the frame also holds z166775, z166751, m67124
        /// and z167125 from the earlier steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74684(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the z167125 binding of alternative 3. It evaluates z174679 and uses label 12
        /// for predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74682(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174679(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to z167125 and the result of z167177().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174679(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the current argument on top of cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74680(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the m67124 binding of alternative 3. It evaluates m74674 and uses label 11
        /// for predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174677(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74674(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67124 and the result of z167177().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74674(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 to the current argument on top of cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174675(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Checks that an argument has functor m66778. Alternatives 1 and 3 share this check
        /// through two separate copies, this one and z174635. A null from WfeHelper rejects the
        /// frame; otherwise the term's own arguments go to z174671.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74672(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return z174671(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a list of exactly two elements. It binds the first to z166775 and the
        /// second to z166751, and returns the extended frame. Example: the parts (p q) give z166775
        /// = p and z166751 = q, while (p) or (p q r) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174671(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry for alternative 2. A null from the z166783 functor check rejects the head;
        /// otherwise the argument list goes to m74668.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174669(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return m74668(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of alternative 2. It binds the first argument to m67124 through m74656,
        /// filters with m74658, and resumes at label 10 (m74654) with the rest. An empty argument
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74668(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return m74658(m74656(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of alternative 2, reached from label 10. It binds the next argument to
        /// z167125 through z174661, filters with z174663, and continues at label 9 (z174659).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74654(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return z174663(z174661(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Last step of alternative 2. Exactly one argument must remain, so the list must hold
        /// exactly three elements. It is bound to m67126 and filtered by z174667.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174659(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z174667(z174665(exp.car, cframe, env, globals), env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Filter for the m67126 binding of alternative 2. It evaluates m74664 with the frame
        /// adjoined, and label 8 handles predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174667(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74664(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67126 and the result of calling z166745 on the
        /// constant xxxxx.m67160. That constant is passed directly, not looked up in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74664(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67126 to the last argument of alternative 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174665(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the z167125 binding of alternative 2. It evaluates m74660, and label 7
        /// handles predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174663(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74660(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to z167125 and z166745 applied to xxxxx.m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74660(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the second argument of alternative 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174661(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the m67124 binding of alternative 2. It evaluates z174655, and label 6
        /// handles predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74658(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174655(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67124 and z166745 applied to xxxxx.m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174655(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 to the first argument of alternative 2 on top of the empty starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74656(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Result body for alternative 1. It runs after the winning frame has been adjoined, so
        /// m67124, z167125, m67126 and z166775 all resolve to the matched parts. It differs from
        /// z174689 only in using xxxxx.z174653 as the innermost-but-one constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74652(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls m66816 with the value bound to z166817, then z171483 with the value bound to
            // z166775. Both result streams are drained with forceAllSolutions in that order and
            // discarded before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m66766 applied to two arguments. The first is
            // z166731(z166731(z166731(m66732(z166821()), m66822), z166823), z174653), using the
            // xxxxx constants. The second is m66768 applied to z166795 of each of m67124, z167125
            // and m67126.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174653.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry for alternative 1, tried first of all. A null from the m66754 functor check makes
        /// m74632 move on to alternative 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174651(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return m74650(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of alternative 1. The first argument must be an m66778 term of two parts
        /// (z174635 and m74634), and each frame from that resumes at label 5 (z174633) with the
        /// remaining arguments. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74650(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return z174635(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of alternative 1, reached from label 5. It binds the next argument to m67124
        /// through m74638, filters with m74640, and continues at label 4 (m74636).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174633(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return m74640(m74638(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })
                );
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Third step of alternative 1, reached from label 4. It binds the next argument to z167125
        /// through z174643, filters with z174645, and continues at label 3 (z174641).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74636(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return z174645(z174643(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }){
});
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of alternative 1. Exactly one argument must remain. Trace: (t x y z) leaves
        /// (z) here, which gives m67126 = z; (t x y) runs out one step earlier and fails in m74636.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174641(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z174649(z174647(exp.car, cframe, env, globals), env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Filter for the m67126 binding of alternative 1. It evaluates m74646, and label 2 handles
        /// predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174649(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74646(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67126 and z166745 applied to xxxxx.m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74646(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67126 to the last argument of alternative 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174647(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the z167125 binding of alternative 1. It evaluates m74642, and label 1
        /// handles predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174645(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74642(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }){
});
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to z167125 and z166745 applied to xxxxx.m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74642(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the third argument of alternative 1, counting the m66778 term as the
        /// first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174643(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// Filter for the m67124 binding of alternative 1. It evaluates z174637, and label 0
        /// handles predicate streams of several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74640(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174637(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
                else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
                else result = KStream.theEmptyStream;
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult })
                    );
                }
                return result;
            }
        }

        /// <summary>
        /// Calls m66744 with the value bound to m67124 and z166745 applied to xxxxx.m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174637(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 on top of the frame that already holds z166775 and z166751 from the m66778
        /// term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74638(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            frame = cframe;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return frame;
        }

        /// <summary>
        /// The m66778 functor check used by alternative 1; it does the same work as m74672 in
        /// alternative 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174635(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return m74634(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-part rule as z174671. The parts of the m66778 term go to z166775 and z166751,
        /// and any other length rejects the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74634(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes a paused step. flatmap calls this with the label fixed when the
        /// GenericInternalFunction was built, its state array, and one stream element as arg.
        /// Labels 0–2, 6–8, 11–13 and 17–19 are predicate filters: state[0] is the candidate frame
        /// and arg is one predicate value. The other labels continue a list walk: state holds the
        /// remaining arguments, env and globals, and arg is the frame built so far. A label with no
        /// case leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // Filter labels. A Globals.FALSE value rejects the frame with theEmptyStream, and
                // any other value yields the saved frame, so two non-FALSE values yield that frame
                // twice.
                case 0: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 1: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 2: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                // Walk labels. Each sends the rest of the list on to the next step, for example 5
                // to z174633, 4 to m74636 and 3 to z174641 in alternative 1. Changing a label in
                // one place without changing its case here sends control to the wrong step.
                case 3: result = z174641((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 4: result = m74636((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 5: result = z174633((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 6: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 7: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 8: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 9: result = z174659((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 10: result = m74654((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 11: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 12: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 13: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 14: result = m74678((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 15: result = z174673((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 16: result = m74670((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 17: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 18: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 19: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
                case 20: result = m74696((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 21: result = z174691((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
    }
}
