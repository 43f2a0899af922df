/*
 * Implements a group of rule-matching steps over s-expressions and frames of bindings. Each step
 * returns a frame on success, the shared empty stream on failure, or a stream of alternatives.
 * Functor checks strip a compound's head and pass its argument list to matchers that either bind
 * fixed positions into the frame or walk the list one element at a time, chaining through flatmap
 * continuations identified by small numbers. Binding steps store a matched expression under a
 * variable that a paired evaluation step later looks up while building a nested call list from
 * cons cells. Filter steps run such an evaluation in the environment extended by a matched frame,
 * and keep the frame only when the outcome is not FALSE.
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
    public partial class com_ms_dxmedia_StaticsBase_bSpline: ClosureAtom
    {
        /// <summary>
        /// Looks up the value bound to m77880 and applies it to a two-element list. The first
        /// element is the value of z177901. The second is the result of applying m77888 to (the
        /// result of calling z177889 with the one-element list (m67160), m392). Every list is built
        /// by cross with consFunc and ends in Compound.nil. z177901 must already be bound, as
        /// z178025 does.
        /// </summary>
        public Flowable m78024(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        /// <summary>
        /// Binds exp under z177901 and returns the extended frame, which counts as a successful
        /// match; this step has no failing path.
        /// </summary>
        public Flowable z178025(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, exp));
            return cframe;
        }
        /// <summary>
        /// Filter step that keeps a matched frame only if the evaluation in z178019 does not reject
        /// it.
        /// </summary>
        public Flowable m78022(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty stream means the earlier match failed, so the failure is passed on without
            // evaluating anything.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable returnResult = null;
                // The cast means any non-empty match result must be a Frame. Adjoining it makes
                // its bindings, including z177895, visible to z178019.
                returnResult = z178019(env.adjoin((Frame)matchresult), globals);
                // There are three outcomes. No result fails the match. A single result that is not
                // Globals.FALSE passes the original frame through, not the value itself, while a
                // single FALSE fails. Several results are handed on for per-item judgement.
                if (returnResult == KStream.theEmptyStream) returnResult = KStream.theEmptyStream;
                else if (returnResult.isSingletonStream()) if (returnResult != Globals.FALSE) returnResult = matchresult;
                    else returnResult = KStream.theEmptyStream;
                else
                {
                    // Continuation 40 carries matchresult so that each alternative result is
                    // judged against the same frame.
                    returnResult = returnResult.flatmap(new GenericInternalFunction(this, 40, matchresult)
                    );
                }
                return returnResult;
            }
        }
        /// <summary>
        /// Same call shape as m78024, but the first argument comes from z177895 and the innermost
        /// call receives (m71362).
        /// </summary>
        public Flowable z178019(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71362).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        /// <summary>
        /// Binds the matched expression under z177895, the name that z178019 reads.
        /// </summary>
        public Flowable m78020(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, exp));
            return cframe;
        }
        /// <summary>
        /// Same filter as m78022, but it evaluates m78014 and hands multiple results to
        /// continuation 39.
        /// </summary>
        public Flowable z178017(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable returnResult = null;
                returnResult = m78014(env.adjoin((Frame)matchresult), globals);
                if (returnResult == KStream.theEmptyStream) returnResult = KStream.theEmptyStream;
                else if (returnResult.isSingletonStream()) if (returnResult != Globals.FALSE) returnResult = matchresult;
                    else returnResult = KStream.theEmptyStream;
                else
                {
                    returnResult = returnResult.flatmap(new GenericInternalFunction(this, 39, matchresult)
                    );
                }
                return returnResult;
            }
        }
        /// <summary>
        /// Identical to m78024 except that the first argument is the value bound to z177887.
        /// </summary>
        public Flowable m78014(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        /// <summary>
        /// Binds exp under z177887 so that m78014 can read it after the frame is adjoined.
        /// </summary>
        public Flowable z178015(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, exp));
            return cframe;
        }
        /// <summary>
        /// Same filter pattern, evaluating z178009 and using continuation 38 for multiple results.
        /// </summary>
        public Flowable m78012(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable returnResult = null;
                returnResult = z178009(env.adjoin((Frame)matchresult), globals);
                if (returnResult == KStream.theEmptyStream) returnResult = KStream.theEmptyStream;
                else if (returnResult.isSingletonStream()) if (returnResult != Globals.FALSE) returnResult = matchresult;
                    else returnResult = KStream.theEmptyStream;
                else
                {
                    returnResult = returnResult.flatmap(new GenericInternalFunction(this, 38, matchresult)
                    );
                }
                return returnResult;
            }
        }
        /// <summary>
        /// Applies the value of m77880 to the list (value of z177879, result of calling z177881
        /// with the empty argument list Compound.nil).
        /// </summary>
        public Flowable z178009(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        /// <summary>
        /// Binds exp under z177879, the variable read by z178009.
        /// </summary>
        public Flowable m78010(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, exp));
            return cframe;
        }
        public Flowable z178007(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp does not carry functor m77860. On
            // success, only the cdr (the arguments without the head) is matched further.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null) return m78006(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m78006(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (f a b) the arguments are (a b), so m77856
            // is bound to a and z177857 to b. Both (f a) and (f a b c) fail with the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        public Flowable m78004(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check for m77946, with the argument list passed to z178003.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null) return z178003(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z178003(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the first argument with z177981 and filters the outcome through z177983.
            // Each surviving alternative then goes to continuation 37 together with the remaining
            // arguments, env and globals. An empty argument list fails.
            if (exp != Compound.nil) return z177983(z177981(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 37, exp.cdr, env, globals)
            );
            else return KStream.theEmptyStream;
        }
        public Flowable z177979(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same element step, using m77986 to match and m77988 to filter, with continuation 36
            // receiving the rest of the list.
            if (exp != Compound.nil) return m77988(m77986(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 36, exp.cdr, env, globals)
            );
            else return KStream.theEmptyStream;
        }
        public Flowable m77984(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same element step, using z177991 to match and z177993 to filter, with continuation
            // 35.
            if (exp != Compound.nil) return z177993(z177991(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 35, exp.cdr, env, globals)
            );
            else return KStream.theEmptyStream;
        }
        public Flowable z177989(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same element step, using m77996 to match and m77998 to filter, with continuation 34.
            if (exp != Compound.nil) return m77998(m77996(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 34, exp.cdr, env, globals)
            );
            else return KStream.theEmptyStream;
        }
        public Flowable m77994(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one element. For (x), x is matched by m78000 and filtered by
            // m78002. Both () and (x y) fail without matching anything.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m78002(m78000(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filter pattern over z177999, with multiple results passed to continuation 33
        /// alongside the frame.
        /// </summary>
        public Flowable m78002(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable returnResult = null;
                returnResult = z177999(env.adjoin((Frame)matchresult), globals);
                if (returnResult == KStream.theEmptyStream) returnResult = KStream.theEmptyStream;
                else if (returnResult.isSingletonStream()) if (returnResult != Globals.FALSE) returnResult = matchresult;
                    else returnResult = KStream.theEmptyStream;
                else
                {
                    returnResult = returnResult.flatmap(new GenericInternalFunction(this, 33, matchresult)
                    );
                }
                return returnResult;
            }
        }
    }
}
