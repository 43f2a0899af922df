/*
 * Runs a pattern-matching closure: the argument list is bound under z166705, the head of that
 * value is tried against five patterns in a fixed order, and the body of the first pattern that
 * yields a frame is evaluated. Each pattern checks a functor, then walks the argument list one
 * element at a time. Each element is bound into a Frame and filtered by a guard evaluated in the
 * environment adjoined with that frame. The walk continues through flatmap callbacks that re-enter
 * this object through call with an integer label, so label numbers and the methods they dispatch
 * to must stay in step. Matches produce streams of frames, and only the first frame of a
 * successful pattern is used.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {

    /// <summary>
    /// Closure atom whose five patterns share the bound names m67124, z167125 and m67126, and in
    /// two of them also z166775 and z166751; the bodies read these names back from the adjoined
    /// environment.
    /// </summary>
    public class com_ms_dxmedia_Statics_vector3Spherical : ClosureAtom {

        /// <summary>
        /// The environment given here is kept by the base class and read back as this.env when
        /// apply matches the incoming arguments.
        /// </summary>
        public com_ms_dxmedia_Statics_vector3Spherical(Environment env) : base(env) { }

        /// <summary>
        /// Entry point: binds the arguments, then hands off to the pattern dispatcher; exp is not
        /// used on this path.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env;
            // MUtils.mmpat binds args under z166705 on top of this.env, giving the environment in
            // which every pattern test and body runs.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
            // All matching and evaluation happens in m77344, so apply's result is whatever the
            // chosen pattern body returns.
            return m77344(env, globals);
        }

        /// <summary>
        /// Tries five pattern tests in order, each against the same source expression and each
        /// starting from an empty frame. The first test that does not return the empty stream wins,
        /// and later tests are never tried, so swapping two tests changes which body runs when both
        /// could match. For example, the first and third tests accept the same outer and inner
        /// functors and differ only in their guards, so an input passing both guards takes the
        /// first body.
        /// </summary>
        public Flowable m77344(Environment env, Globals globals) {
            // Only the head of the value bound to z166705 is matched; any further elements of that
            // value play no part in choosing a pattern.
            Sexp matchsource_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable matchresult = null;
            // Every test starts from the empty frame, so bindings made by a failed test never leak
            // into the next one.
            Frame cframe = PairFrame.nil;
            // First pattern: functor m66754 with a nested m66778 pair followed by exactly three
            // guarded elements; on success the body in m77364 runs.
            if ((matchresult = z177363(matchsource_1, cframe, env, globals)) != KStream.theEmptyStream) {
                // getHead takes only the first frame of the match stream; when a guard produces
                // several non-false solutions and the frame is repeated, the extra copies are
                // ignored here.
                env = env.adjoin(((Frame)matchresult.getHead()));
                // m77364 reads the names just bound (z166775, m67124, z167125, m67126) from this
                // adjoined environment.
                return m77364(env, globals);
            }
            else if ((matchresult = z177381(matchsource_1, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)matchresult.getHead()));
                // The frame is adjoined before the lookup, so m66784 is resolved in the extended
                // environment and then called with an empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = m77400(matchsource_1, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)matchresult.getHead()));
                // z177401 differs from m77364 only in one constant inside the built result.
                return z177401(env, globals);
            }
            else if ((matchresult = m77418(matchsource_1, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)matchresult.getHead()));
                // Same outcome as the second pattern: m66784 called with no arguments in the
                // extended environment.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = z177419(matchsource_1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)matchresult.getHead()));
                // The frame adjoined here is empty, and the result is the empty compound
                // regardless of the input.
                return Compound.nil;
            } else
                return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression: it ignores expr, env and globals and returns the incoming frame
        /// unchanged.
        /// </summary>
        public Flowable z177419(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Fourth pattern's entry: wfeFunctorCheckExpression gives back the expression only when
        /// its functor is z166783, and null otherwise. The argument list (cdr) is then matched; a
        /// null result ends the match with the empty stream.
        /// </summary>
        public Flowable m77418(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return z177417(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument of the fourth pattern. It binds m67124 to it, filters through
        /// the z167177 guard, and then, for each surviving frame, continues with the remaining
        /// arguments through label 21.
        /// </summary>
        public Flowable z177417(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // Binding happens before the guard, because m77404 reads m67124 from the
                // environment adjoined with the new frame.
                Flowable matchsource_1 = z177407(z177405(exp.car, cframe, env, globals), env, globals);
                // The rest of the list, env and globals are captured as state; call label 21
                // passes them with each surviving frame to z177403.
                return matchsource_1.flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second element of the fourth pattern: binds z167125, guards it with z177409, and
        /// continues through label 20 to the final element.
        /// </summary>
        public Flowable z177403(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchsource_1 = m77412(m77410(exp.car, cframe, env, globals), env, globals);
                // State layout for label 20 is rest, env, globals, matching the casts in call.
                return matchsource_1.flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final element of the fourth pattern. It requires exactly one element left, so a list of
        /// (a b c) matches while (a b c d) fails here with the empty stream. It binds m67126 and
        /// filters through the z177413 guard.
        /// </summary>
        public Flowable m77408(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m77416(m77414(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter shared in shape by every binder chain. It evaluates z177413 in env adjoined
        /// with the candidate frame and turns the outcome into a stream of frames. Empty means no
        /// frame. A single FALSE means no frame, and any other single value means the frame itself.
        /// Several values are flatmapped through label 19, so the frame is repeated once per
        /// non-FALSE value. For example, values (x, FALSE, y) give the frame twice.
        /// </summary>
        public Flowable m77416(Flowable matchresult, Environment env, Globals globals) {
            // A failed earlier step arrives as the empty stream and is passed on without
            // evaluating the guard.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            // The incoming value is cast to Frame, so this method must only receive either the
            // empty stream or a frame from a binder.
            matchresult_1 = z177413(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                // Label 19 receives each guard value as arg and the frame as state[0]; see call.
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 19, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67126 in the fourth pattern: applies m66744 to a two-element list of m67126's
        /// value and the result of calling z167177 with no arguments.
        /// </summary>
        public Flowable z177413(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds the binding of m67126 to the matched element onto the frame built so far; the
        /// updated frame is the single-frame result.
        /// </summary>
        public Flowable m77414(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Same guard filter as m77416, for z167125 in the fourth pattern, using label 18 when the
        /// guard gives several values.
        /// </summary>
        public Flowable m77412(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = z177409(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 18, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for z167125: m66744 applied to z167125's value and the result of z167177 called
        /// with no arguments.
        /// </summary>
        public Flowable z177409(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the second element of the fourth pattern.
        /// </summary>
        public Flowable m77410(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for the first element of the fourth pattern, driven by m77404 and using
        /// label 17 for multi-valued guards.
        /// </summary>
        public Flowable z177407(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = m77404(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 17, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67124: m66744 applied to m67124's value and a fresh call of z167177, so
        /// z167177 runs once per candidate frame.
        /// </summary>
        public Flowable m77404(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 to the first element of the fourth pattern.
        /// </summary>
        public Flowable z177405(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Body of the third pattern. Two calls run first and their results are discarded; the
        /// value returned is m66766 applied to a two-element list. The first element is a chain
        /// built from z166821() via m66732, then three nested z166731 applications adding m66822,
        /// z166823 and m77402. The second element is m66768 over z166795 applied to each of m67124,
        /// z167125 and m67126.
        /// </summary>
        public Flowable z177401(Environment env, Globals globals) {
            // m66816 is applied to the value of z166817; forceAllSolutions drives this call before
            // anything else in the body.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
            // z171483 is applied to z166775, the first element of the inner m66778 pair; this runs
            // after the previous call and before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
            // The innermost call, z166821 with no arguments, is evaluated first; each z166731
            // wraps the previous result together with one constant, in the order m66822, z166823,
            // m77402.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77402).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Third pattern's entry: accepts only expressions whose functor is m66754 and continues
        /// with their argument list.
        /// </summary>
        public Flowable m77400(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z177399(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First element of the third pattern must itself be an m66778 expression of exactly two
        /// arguments; this step has no guard. The remaining list goes to label 16.
        /// </summary>
        public Flowable z177399(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // m77384 returns either the frame with z166775 and z166751 bound or the empty
                // stream, and flatmap over the empty stream gives no frames.
                Flowable matchresult = m77384(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second element of the third pattern: binds m67124, guarded by m77386 (z167177-based);
        /// then label 15 continues.
        /// </summary>
        public Flowable m77382(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z177389(z177387(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Third element: binds z167125, guarded by z177391, then label 14 moves to the last
        /// element.
        /// </summary>
        public Flowable z177385(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m77394(m77392(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Fourth and last element of the third pattern; the exp.cdr check rejects any trailing
        /// arguments, so the pattern needs exactly four arguments in total.
        /// </summary>
        public Flowable m77390(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m77398(m77396(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for m67126 in the third pattern; label 13 handles guards with several
        /// results.
        /// </summary>
        public Flowable m77398(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = z177395(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 13, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67126 in the third pattern: m66744 applied to m67126's value and z167177().
        /// </summary>
        public Flowable z177395(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67126 to the last element of the third pattern.
        /// </summary>
        public Flowable m77396(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in the third pattern, using label 12 for several guard results.
        /// </summary>
        public Flowable m77394(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = z177391(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 12, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for z167125 in the third pattern, using the z167177 comparison value.
        /// </summary>
        public Flowable z177391(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the third element of the third pattern.
        /// </summary>
        public Flowable m77392(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in the third pattern, using label 11 for several guard results.
        /// </summary>
        public Flowable z177389(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = m77386(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 11, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67124 in the third pattern with z167177() as the second argument to m66744.
        /// </summary>
        public Flowable m77386(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 to the second element of the third pattern.
        /// </summary>
        public Flowable z177387(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Inner pattern for the third pattern's first element: the element must have functor
        /// m66778, and then its own arguments are checked by z177383.
        /// </summary>
        public Flowable m77384(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z177383(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly two arguments. For (p q), z166775 is bound to p and z166751 to q. Lists
        /// of length 1 or 3 give the empty stream.
        /// </summary>
        public Flowable z177383(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                // z166775 is the name the body later passes to z171483.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second pattern's entry: functor z166783, then the argument list is matched by m77380.
        /// </summary>
        public Flowable z177381(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return m77380(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First element of the second pattern: binds m67124, guards it with z177367, and continues
        /// through label 10.
        /// </summary>
        public Flowable m77380(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m77370(m77368(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second element of the second pattern: binds z167125, guard m77372, then label 9.
        /// </summary>
        public Flowable m77366(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z177375(z177373(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Third and last element of the second pattern; more than three arguments, for example (a
        /// b c d), fail here.
        /// </summary>
        public Flowable z177371(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z177379(z177377(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for m67126 in the second pattern, using label 8 for several guard results.
        /// </summary>
        public Flowable z177379(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = m77376(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 8, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67126: m66744 applied to m67126's value and z166745 called with the
        /// one-element list holding the constant m67160. This differs from the fourth pattern,
        /// which uses z167177 instead.
        /// </summary>
        public Flowable m77376(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67126 to the last element of the second pattern.
        /// </summary>
        public Flowable z177377(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in the second pattern, using label 7 for several guard results.
        /// </summary>
        public Flowable z177375(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = m77372(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 7, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for z167125 using the z166745(m67160) comparison value.
        /// </summary>
        public Flowable m77372(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the second element of the second pattern.
        /// </summary>
        public Flowable z177373(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in the second pattern, using label 6 for several guard results.
        /// </summary>
        public Flowable m77370(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = z177367(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 6, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67124 using z166745 applied to (m67160).
        /// </summary>
        public Flowable z177367(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 to the first element of the second pattern.
        /// </summary>
        public Flowable m77368(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Body of the first pattern. It has the same two preliminary calls and the same result
        /// shape as z177401, but the third constant wrapped by z166731 is z177365 instead of
        /// m77402.
        /// </summary>
        public Flowable m77364(Environment env, Globals globals) {
            // Runs m66816 on z166817's value and discards the result; it must precede the next
            // call because statements run in order.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
            // z171483 receives the z166775 value bound by the inner m66778 pair in m77346.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
            // The m66768 part reads m67124, z167125 and m67126 from the frame adjoined in m77344.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177365).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// First pattern's entry: functor m66754, as in the third pattern; the two differ only in
        /// the guards applied to the later elements.
        /// </summary>
        public Flowable z177363(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return m77362(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First element of the first pattern: inner m66778 pair matched by z177347 without a
        /// guard, then label 5 continues with the rest.
        /// </summary>
        public Flowable m77362(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z177347(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second element of the first pattern: binds m67124, guard z177349, then label 4.
        /// </summary>
        public Flowable z177345(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m77352(m77350(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Third element of the first pattern: binds z167125, guard m77354, then label 3.
        /// </summary>
        public Flowable m77348(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z177357(z177355(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Fourth and last element of the first pattern; exp.cdr must be nil, so exactly four
        /// arguments are accepted.
        /// </summary>
        public Flowable z177353(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z177361(z177359(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for m67126 in the first pattern, using label 2 for several guard results.
        /// </summary>
        public Flowable z177361(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = m77358(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 2, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67126: m66744 applied to its value and z166745 applied to (m67160).
        /// </summary>
        public Flowable m77358(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67126 to the last element of the first pattern.
        /// </summary>
        public Flowable z177359(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in the first pattern, using label 1 for several guard results.
        /// </summary>
        public Flowable z177357(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = m77354(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 1, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for z167125 with z166745 applied to (m67160).
        /// </summary>
        public Flowable m77354(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the third element of the first pattern.
        /// </summary>
        public Flowable z177355(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in the first pattern, using label 0 for several guard results.
        /// </summary>
        public Flowable m77352(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable matchresult_1 = null;
            matchresult_1 = z177349(env.adjoin(((Frame)matchresult)), globals);
            if (matchresult_1 == KStream.theEmptyStream)
                matchresult_1 = KStream.theEmptyStream;
            else if (matchresult_1.isSingletonStream())
                if (matchresult_1 != Globals.FALSE)
                    matchresult_1 = matchresult;
                else
                    matchresult_1 = KStream.theEmptyStream;
            else {
                Flowable matchsource_1 = matchresult_1;
                matchresult_1 = matchsource_1.flatmap(new GenericInternalFunction(this, 0, matchresult));
            }
            return matchresult_1;
        }

        /// <summary>
        /// Guard for m67124 with z166745 applied to (m67160).
        /// </summary>
        public Flowable z177349(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m67124 to the second element of the first pattern.
        /// </summary>
        public Flowable m77350(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Inner functor check for the first pattern's first element: it must be an m66778
        /// expression.
        /// </summary>
        public Flowable z177347(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return m77346(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same rule as z177383: exactly two arguments, bound in order to z166775 and z166751.
        /// </summary>
        public Flowable m77346(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher for the flatmap callbacks. Two kinds of label exist. Filter
        /// labels (0–2, 6–8, 11–13, 17–19) get a guard value as arg and the frame in state[0]; they
        /// return the frame unless arg is FALSE. Step labels (3–5, 9–10, 14–16, 20–21) get a frame
        /// as arg and state holding rest, env, globals, and match the next element.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable flowable = null;
            switch (label) {
                // Labels 0–2 serve the first pattern's guards; a FALSE value drops this solution
                // by returning the empty stream directly.
                case 0:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 1:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 2:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 3:
                    // Label 3 moves the first pattern to its last element with the frame from the
                    // previous guard.
                    flowable = z177353((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    flowable = m77348((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    flowable = z177345((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 7:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 8:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 9:
                    // Labels 9 and 10 drive the second pattern's second and third elements.
                    flowable = z177371((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    flowable = m77366((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 12:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 13:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 14:
                    // Labels 14–16 drive the third pattern's element chain after its inner pair.
                    flowable = m77390((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    flowable = z177385((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    flowable = m77382((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 17:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 18:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 19:
                    if (arg != Globals.FALSE)
                        flowable = ((Flowable)state[0]);
                    else
                        return KStream.theEmptyStream;
                    break;
                case 20:
                    // Labels 20 and 21 drive the fourth pattern's second and third elements.
                    flowable = m77408((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    flowable = z177403((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // An unknown label leaves flowable null, so each label created in this class must have
            // a case here.
            return flowable;
        }
    }
}
