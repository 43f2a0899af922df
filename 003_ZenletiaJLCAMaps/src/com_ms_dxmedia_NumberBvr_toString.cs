/*
 * Rewrites one expression, taken from a closure's arguments, into a new expression built by
 * calling functions found in the environment. It tries four guarded shapes in a fixed order and
 * falls back to an empty list when none applies. apply binds the arguments with MUtils.mmpat, and
 * z169917 then reads the bound expression and runs the matchers m69926, z169933, m69942 and m69948
 * in turn. Each matcher checks a functor, binds sub-terms into a Frame and runs a guard that calls
 * environment functions. A matcher returns KStream.theEmptyStream for no match, a frame for a
 * match, or a lazy stream whose continuation re-enters call with a numeric label.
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
    /// Closure atom whose only state is the Environment given to the constructor; every lookup in
    /// apply starts from that captured environment.
    /// </summary>
    public class com_ms_dxmedia_NumberBvr_toString : ClosureAtom {
        public com_ms_dxmedia_NumberBvr_toString(Environment env) : base(env) {
        }
        /// <summary>
        /// mmpat matches args against the pattern named z166705 in the captured environment and
        /// returns an environment extended with the bindings; z169917 then reads the expression
        /// back under that same name.
        /// </summary>
        override public Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
            return z169917(env, globals);
        }
        /// <summary>
        /// Each branch adjoins the frame of its match and builds the result from the bound names.
        /// Branches one and three both take (m66754 (m66778 x y) z), and branches two and four both
        /// take (z166783 z); within each pair only the guard differs. When both guards of a pair
        /// hold, the earlier branch wins, so reordering the tests changes the output.
        /// </summary>
        public Flowable z169917(Environment env, Globals globals) {
            // getHead takes only the first element of the value bound to z166705; any further
            // elements are never examined.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable matchresult = null;
            // Every matcher starts from this empty frame, so bindings made by a failed attempt
            // never carry into the next one.
            Frame cframe = PairFrame.nil;
            // First shape: (m66754 (m66778 x y) z), where x binds z166775, y binds z166751 and z
            // binds z166743, and the guard is m66744(z, z166745(m67160)).
            if ((matchresult = m69926(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the first frame of the match stream is adjoined, so if the guard accepts
                // more than once, the extra frames are dropped.
                env = env.adjoin((Frame)matchresult.getHead());
                // Result is m66766 over a two-element list: z166731 applied to (z166795 of x,
                // constant z169927), and m66768 applied to a one-element list holding z166795 of
                // z. The value y is bound but does not appear here.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z169927.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
            } else if ((matchresult = z169933(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Second shape: (z166783 z) with exactly one argument, which binds z166743; it
                // uses the same m67160 guard as the first shape.
                env = env.adjoin((Frame)matchresult.getHead());
                // Result is m66798 over five elements: FALSE; z166799 of the nullary results
                // m66800() and z166801(); the constant z169927; m66802 of one list built by m66842
                // from z166843(), from m66844 of MUtils.theexecuting on the form (z166845) with z,
                // and from m66732 of z166803; and last, m66732 of z168325.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66798).apply(
                   ((Sexp)Globals.FALSE).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166799).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66800).apply(Compound.nil,null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166801).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z169927.cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66802).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil,null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(
                   MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845,Compound.nil),
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743)).cross(Compound.consFunc,Compound.nil),
                   null,
                   globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166803.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),
                   null,
                   globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168325.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
            } else if ((matchresult = m69942(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Third shape: the same as the first, but guarded by m66744(z, z167177()). It is
                // reached only when the first shape did not match or its guard rejected the term.
                env = env.adjoin((Frame)matchresult.getHead());
                // Built like the first branch, except that the constant m2708 takes the place of
                // z169927.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m2708.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
            } else if ((matchresult = m69948(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Fourth shape: the same as the second, but guarded by m66744(z, z167177()).
                env = env.adjoin((Frame)matchresult.getHead());
                // Differs from the second branch's result in three places: z166799 also receives
                // z169949(), m2708 replaces z169927, and the third item passed to m66842 is
                // z167191() rather than m66732 of z166803.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66798).apply(
                   ((Sexp)Globals.FALSE).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166799).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66800).apply(Compound.nil,null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166801).apply(Compound.nil,null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z169949).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m2708.cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66802).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil,null,globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(
                   MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845,Compound.nil),
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743)).cross(Compound.consFunc,Compound.nil),
                   null,
                   globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167191).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),
                   null,
                   globals).cross(Compound.consFunc,
                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168325.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
            } else if ((matchresult = m69950(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // m69950 accepts any expr, so an unmatched term yields Compound.nil rather than
                // FALSE; the final else is reached only if the returned frame compares equal to
                // the empty stream.
                env = env.adjoin((Frame)matchresult.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher: it returns the incoming frame unchanged as its match result and adds
        /// no bindings.
        /// </summary>
        public Flowable m69950(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Matcher for the fourth branch. A null from wfeFunctorCheckExpression means the functor
        /// is not z166783, and the match fails; otherwise the argument list (cdr) goes on to
        /// z169947.
        /// </summary>
        public Flowable m69948(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return z169947(((Compound)exp).cdr, cframe, env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument: nil fails, and so does a list of two or more. The lone
        /// argument is bound to z166743, and the guard is then run over that frame.
        /// </summary>
        public Flowable z169947(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m69946(m69944(exp.car, cframe, env, globals), env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step: it evaluates z169943 in the environment extended by the candidate frame. An
        /// empty result rejects the match. A single-valued result keeps the frame unless that
        /// result is FALSE. Any other result is a lazy stream whose values are filtered later.
        /// </summary>
        public Flowable m69946(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream; else {
                Flowable matchresult2 = null;
                // The frame is adjoined only for evaluating the guard; the value returned on
                // success is the frame itself, not the guard's value.
                matchresult2 = z169943(env.adjoin((Frame)matchresult), globals);
                if (matchresult2 == KStream.theEmptyStream)
                    matchresult2 = KStream.theEmptyStream; else if (matchresult2.isSingletonStream())
                    if (matchresult2 != Globals.FALSE)
                        matchresult2 = matchresult;
                    else
                        matchresult2 = KStream.theEmptyStream; else {
                    //[DELAYED] Method call:
                    Flowable arg = matchresult2;
                    com_ms_dxmedia_NumberBvr_toString self = this;
                    // Label 5 routes each guard value to call, which returns store[0] (the
                    // candidate frame) for a non-FALSE value and the empty stream for FALSE. For
                    // example, guard values (T, FALSE, T) give the frame twice.
                    int resumptionPoint = 5;
                    object[] store = new object[1];
                    store[0] = matchresult;
                    matchresult2 = arg.flatmap(
                       new GenericInternalFunction(self, resumptionPoint, store));
                }
                return matchresult2;
            }
        }
        /// <summary>
        /// Guard for the fourth branch: m66744 applied to the list (z, z167177()), with z read from
        /// the adjoined frame.
        /// </summary>
        public Flowable z169943(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Binds the argument to z166743 on the frame returned by addBinding; this step never
        /// fails, so all filtering is left to the guard.
        /// </summary>
        public Flowable m69944(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(
               pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));
            return cframe;
        }
        /// <summary>
        /// Matcher for the third branch: checks for functor m66754 and hands the argument list to
        /// z169941.
        /// </summary>
        public Flowable m69942(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z169941(((Compound)exp).cdr, cframe, env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument, and the first must match m69936. For each frame that
        /// produces, call label 4 resumes with the remaining arguments through m69934. The store
        /// holds exp.cdr, env and globals in the order case 4 unpacks them.
        /// </summary>
        public Flowable z169941(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                // Obtain for each element an independent computation
                //[DELAYED] CrossofConsFunc with args 
                return m69936(exp.car, cframe, env, globals).flatmap(
                   new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals})); 
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Receives the arguments after the first, and exactly one must remain. (m66754 (m66778 a
        /// b) c) arrives here as (c) and binds c to z166743, while (m66754 (m66778 a b)) arrives as
        /// nil and fails.
        /// </summary>
        public Flowable m69934(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m69940(m69938(exp.car, cframe, env, globals), env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step for the third branch: it runs z169937 over the adjoined frame and defers
        /// stream results to call label 3, following the same rules as m69946.
        /// </summary>
        public Flowable m69940(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream; else {
                Flowable matchresult2 = null;
                matchresult2 = z169937(env.adjoin((Frame)matchresult), globals);
                if (matchresult2 == KStream.theEmptyStream)
                    matchresult2 = KStream.theEmptyStream; else if (matchresult2.isSingletonStream())
                    if (matchresult2 != Globals.FALSE)
                        matchresult2 = matchresult;
                    else
                        matchresult2 = KStream.theEmptyStream; else {
                    //[DELAYED] Method call:
                    Flowable arg = matchresult2;
                    com_ms_dxmedia_NumberBvr_toString self = this;
                    // Label 3 is a filter that keeps the stored frame for every non-FALSE guard
                    // value.
                    int resumptionPoint = 3;
                    object[] store = new object[1];
                    store[0] = matchresult;
                    matchresult2 = arg.flatmap(
                       new GenericInternalFunction(self, resumptionPoint, store));
                }
                return matchresult2;
            }
        }
        /// <summary>
        /// Guard for the third branch: m66744 applied to (z, z167177()), the same call z169943
        /// makes for the fourth branch.
        /// </summary>
        public Flowable z169937(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Binds the remaining single argument to z166743.
        /// </summary>
        public Flowable m69938(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(
               pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));
            return cframe;
        }
        /// <summary>
        /// Checks that the first argument of the outer term has functor m66778 before z169935 binds
        /// its two parts.
        /// </summary>
        public Flowable m69936(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z169935(((Compound)exp).cdr, cframe, env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The inner argument list must have exactly two elements: the first binds z166775 and the
        /// second binds z166751. A list of one or three elements fails with the empty stream.
        /// </summary>
        public Flowable z169935(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matcher for the second branch: checks for functor z166783 and passes the argument list
        /// on to m69932.
        /// </summary>
        public Flowable z169933(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return m69932(((Compound)exp).cdr, cframe, env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument is accepted; (z166783 a) binds a, while (z166783) and (z166783 a b)
        /// both fail.
        /// </summary>
        public Flowable m69932(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z169931(z169929(exp.car, cframe, env, globals), env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step for the second branch: it runs m69928 and defers stream results to call label
        /// 2.
        /// </summary>
        public Flowable z169931(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream; else {
                Flowable matchresult2 = null;
                matchresult2 = m69928(env.adjoin((Frame)matchresult), globals);
                if (matchresult2 == KStream.theEmptyStream)
                    matchresult2 = KStream.theEmptyStream; else if (matchresult2.isSingletonStream())
                    if (matchresult2 != Globals.FALSE)
                        matchresult2 = matchresult;
                    else
                        matchresult2 = KStream.theEmptyStream; else {
                    //[DELAYED] Method call:
                    Flowable arg = matchresult2;
                    com_ms_dxmedia_NumberBvr_toString self = this;
                    // Label 2 makes call return the stored frame for each non-FALSE guard value
                    // and the empty stream for FALSE.
                    int resumptionPoint = 2;
                    object[] store = new object[1];
                    store[0] = matchresult;
                    matchresult2 = arg.flatmap(
                       new GenericInternalFunction(self, resumptionPoint, store));
                }
                return matchresult2;
            }
        }
        /// <summary>
        /// Guard for the second branch: m66744 applied to (z, z166745(m67160)), the same guard the
        /// first branch uses.
        /// </summary>
        public Flowable m69928(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
               pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Binds the single argument to z166743 on the frame passed in.
        /// </summary>
        public Flowable z169929(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(
               pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));
            return cframe;
        }
        /// <summary>
        /// Matcher for the first branch: checks for functor m66754 and hands the argument list to
        /// z169925.
        /// </summary>
        public Flowable m69926(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z169925(((Compound)exp).cdr, cframe, env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument through m69920, then uses call label 1 to carry each
        /// resulting frame, together with the remaining arguments, env and globals, into m69918.
        /// </summary>
        public Flowable z169925(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                // Obtain for each element an independent computation
                //[DELAYED] CrossofConsFunc with args 
                return m69920(exp.car, cframe, env, globals).flatmap(
                   new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals})); 
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument after the first; it binds that argument to z166743 on the
        /// frame produced by the inner match.
        /// </summary>
        public Flowable m69918(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m69924(m69922(exp.car, cframe, env, globals), env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step for the first branch: it runs z169921 over the adjoined frame and defers
        /// stream results to call label 0.
        /// </summary>
        public Flowable m69924(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream; else {
                Flowable matchresult2 = null;
                matchresult2 = z169921(env.adjoin((Frame)matchresult), globals);
                if (matchresult2 == KStream.theEmptyStream)
                    matchresult2 = KStream.theEmptyStream; else if (matchresult2.isSingletonStream())
                    if (matchresult2 != Globals.FALSE)
                        matchresult2 = matchresult;
                    else
                        matchresult2 = KStream.theEmptyStream; else {
                    //[DELAYED] Method call:
                    Flowable arg = matchresult2;
                    com_ms_dxmedia_NumberBvr_toString self = this;
                    // Label 0 filters guard values for the first branch, keeping the stored frame
                    // for each non-FALSE value.
                    int resumptionPoint = 0;
                    object[] store = new object[1];
                    store[0] = matchresult;
                    matchresult2 = arg.flatmap(
                       new GenericInternalFunction(self, resumptionPoint, store));
                }
                return matchresult2;
            }
        }
        /// <summary>
        /// Guard for the first branch: m66744 applied to (z, z166745(m67160)).
        /// </summary>
        public Flowable z169921(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
               pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Binds the second argument of the outer term to z166743.
        /// </summary>
        public Flowable m69922(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(
               pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));
            return cframe;
        }
        /// <summary>
        /// Checks that the first argument of the outer term has functor m66778; if not, the first
        /// and third branches both fail here.
        /// </summary>
        public Flowable m69920(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z169919(((Compound)exp).cdr, cframe, env, globals); else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two elements of the inner list to z166775 and z166751; any other length fails.
        /// </summary>
        public Flowable z169919(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation entry reached through GenericInternalFunction when flatmap hands over a
        /// stream element. The label picks which deferred step resumes, state is the array saved
        /// when that continuation was built, and arg is the current element. Labels 0, 2, 3 and 5
        /// filter guard values; labels 1 and 4 continue matching the rest of the arguments.
        /// </summary>
        override public Flowable call(int label, object[] state, Sexp arg) {
            Flowable matchresult2 = null;
            switch (label) {
                // Guard filter for the first branch.
                case 0:
                    if (arg != Globals.FALSE)
                        matchresult2 = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // arg is a frame from matching the inner m66778 term; state holds the remaining
                // arguments, env and globals.
                case 1:
                    matchresult2 = m69918((Compound)state[0],
                       (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Guard filter for the second branch.
                case 2:
                    if (arg != Globals.FALSE)
                        matchresult2 = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Guard filter for the third branch.
                case 3:
                    if (arg != Globals.FALSE)
                        matchresult2 = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Same continuation as case 1, but for the third branch, continuing into m69934.
                case 4:
                    matchresult2 = m69934((Compound)state[0],
                       (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Guard filter for the fourth branch.
                case 5:
                    if (arg != Globals.FALSE)
                        matchresult2 = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
            }
            // A label outside 0 to 5 falls through the switch and returns null.
            return matchresult2;
        }
    }
}
