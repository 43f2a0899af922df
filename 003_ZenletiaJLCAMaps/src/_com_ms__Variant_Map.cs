/*
 * Both classes are closures that bind their argument list to m18968, take the head of that binding
 * as an expression, and rewrite it by trying call patterns in a fixed order. Matching is done by
 * chains of small methods that each check one level of the expression and return either a frame of
 * bindings or KStream.theEmptyStream to signal failure. The first pattern that matches has its
 * frame adjoined to the environment. The result is then built by applying closures, looked up by
 * symbol, to the bound values. com_ms_com_Variant_putBoolean also matches a trailing value through
 * flatmap, which routes back into its call override by label.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Rewrites two shapes: m19016 wrapping a single m19006 pair, or a z119033 call with no
    /// arguments; anything else falls through to nil.
    /// </summary>
    public class com_ms_com_Variant_noParam : ClosureAtom
    {

        public com_ms_com_Variant_noParam(Environment env) : base(env)
        {

        }

        /// <summary>
        /// mmpat matches the raw argument list against m18968 in env, and the environment it
        /// returns is the only input Evaluate reads; args is not consulted again.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tmpEnv = null;

            tmpEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env);

            return Evaluate(tmpEnv, globals);
        }
        /// <summary>
        /// Catch-all pattern: it checks nothing and hands back the frame it was given unchanged.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable MatchEmptyCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                // wfeFunctorCheckExpression yields null when the functor is not z119033; otherwise
                // its result is treated as a compound whose cdr is the argument list.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
                    return MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Accepts only the empty argument list, so a z119033 call with any argument fails here.
        /// </summary>
        public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                    return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// First pattern tried by Evaluate; the chain is m19016, then exactly one argument, then
        /// that argument is m19006, then exactly two fields.
        /// </summary>
        public Flowable MatchCallWithTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                    return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Requires a one-element list: for (x) it goes on to match x, for (x y) the non-nil cdr
        /// makes it fail, and for () it fails at the first test.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil
                    && exp.cdr == Compound.nil)
                    return MatchTarget(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
                    return BindTargetPair(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;


        }
        /// <summary>
        /// Binds m19002 to the first field and z119003 to the second; lists of any other length,
        /// including the empty list, yield the empty stream and no bindings. Example: fields (t k)
        /// give a frame with m19002→t and z119003→k.
        /// </summary>
        public Flowable BindTargetPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    {
                        cframe = cframe.addBinding(new Binding(
                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002,
                            exp.car
                        ));
                        {
                            exp = exp.cdr;
                            {
                                cframe = cframe.addBinding(new Binding(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003,
                                    exp.car
                                ));
                                {
                                    exp = exp.cdr;
                                    return cframe;
                                }
                            }
                        }
                    }
                }
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Patterns are tried in order: target call, empty call, then the catch-all, and the first
        /// non-empty result decides the outcome.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // The expression to rewrite is the head of whatever mmpat bound to m18968 in apply.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Flowable tmpObj = null;
            Frame cframe = PairFrame.nil;

            if ((tmpObj = MatchCallWithTarget(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the head of the match result is used as the frame; adjoining it makes the
                // bound names visible to the lookups below.
                env = env.adjoin((Frame)tmpObj.getHead());

                {

                    // Builds m19444 applied to two arguments: z119071 applied to the value of
                    // m19002, and a left-nested chain of m19368 calls. The chain starts from
                    // m18994 applied to the constant z12121, then folds in z119445, m19446 and
                    // z119447 one at a time, each m19368 taking the previous result and the next
                    // constant as its two arguments. cross with consFunc prepends onto the list
                    // given, so x.cross(consFunc, nil) is the one-element list (x).
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071)
                    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002)
                        .cross(Compound.consFunc, Compound.nil), null, globals)
                    .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19368)
                        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19368)
                            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19368)
                                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18994)
                                    .apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.z12121
                                        .cross(Compound.consFunc, Compound.nil), null, globals)
                                    .cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.z119445
                                        .cross(Compound.consFunc, Compound.nil)), null, globals)
                                .cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m19446
                                    .cross(Compound.consFunc, Compound.nil)), null, globals)
                            .cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.z119447
                                .cross(Compound.consFunc, Compound.nil)), null, globals)
                        .cross(Compound.consFunc, Compound.nil)), null, globals);

                }
            }
            else if ((tmpObj = MatchEmptyCall(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpObj.getHead());
                // An empty z119033 call becomes a call to m19034 with no arguments.
                return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(
                    Compound.nil,
                    null,
                    globals);
            }
            else if ((tmpObj = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns the frame passed in, so this branch matches whenever
                // PairFrame.nil is not the empty stream, and the result is nil.
                env = env.adjoin((Frame)tmpObj.getHead());
                return Compound.nil;
            }

            // Reached only if all three patterns, including the catch-all, report the empty
            // stream.
            return Globals.FALSE;
        }

    }

    /// <summary>
    /// Same scheme as com_ms_com_Variant_noParam, but the m19016 call carries a value after its
    /// m19006 pair, and the z119033 call takes exactly one value.
    /// </summary>
    public class com_ms_com_Variant_putBoolean : ClosureAtom
    {

        public com_ms_com_Variant_putBoolean(Environment env) : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tmpEnv = null;

            tmpEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env);

            return Evaluate(tmpEnv, globals);
        }
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Matches the z119033 functor and passes its argument list to BindValue.
        /// </summary>
        public Flowable MatchValueCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
                    return BindValue(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Exactly one argument is bound to z119007; zero arguments, or two or more, fail.
        /// </summary>
        public Flowable BindValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil
                    && exp.cdr == Compound.nil)
                {
                    {
                        cframe = cframe.addBinding(new Binding(
                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
                            exp.car
                        ));

                        return cframe;
                    }
                }
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchCallWithTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                    return MatchTargetAndValue(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Matches the first argument as the m19006 target, then continues with the remaining
        /// arguments through flatmap for each frame that match yields. The GenericInternalFunction
        /// carries label 0 and the state array {rest, env, globals}, which call unpacks in that
        /// same order, so the two must be changed together.
        /// </summary>
        public Flowable MatchTargetAndValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil)
                    return MatchTarget(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached only through call with label 0; the frame it extends already holds m19002 and
        /// z119003, so on success it carries all three bindings. Example: m19016(m19006(t, k), v)
        /// yields m19002→t, z119003→k, z119007→v, while m19016(m19006(t, k)) or a call with two
        /// trailing values fails here.
        /// </summary>
        public Flowable BindValueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil
                    && exp.cdr == Compound.nil)
                {
                    {
                        cframe = cframe.addBinding(new Binding(
                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
                            exp.car
                        ));

                        return cframe;
                    }
                }
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
                    return BindTargetPair(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;


        }
        /// <summary>
        /// Same two-field rule as in the other class: m19002 takes the first field, z119003 the
        /// second, and any other length fails.
        /// </summary>
        public Flowable BindTargetPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    {
                        cframe = cframe.addBinding(new Binding(
                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002,
                            exp.car
                        ));
                        {
                            exp = exp.cdr;
                            {
                                cframe = cframe.addBinding(new Binding(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003,
                                    exp.car
                                ));
                                {
                                    exp = exp.cdr;
                                    return cframe;
                                }
                            }
                        }
                    }
                }
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tries the m19016 call with a value first, then the one-value z119033 call, then the
        /// catch-all.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Flowable tmpObj = null;
            Frame cframe = PairFrame.nil;

            if ((tmpObj = MatchCallWithTarget(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpObj.getHead());

                {

                    // Result is m19444 applied to two arguments, z119071 of the m19002 value and
                    // z119071 of the z119007 value; for the example above that is m19444 over
                    // z119071(t) and z119071(v).
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071)
                    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002)
                        .cross(Compound.consFunc, Compound.nil), null, globals)
                    .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071)
                        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007)
                            .cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, Compound.nil)), null, globals);

                }
            }
            else if ((tmpObj = MatchValueCall(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpObj.getHead());
                // The one-value z119033 call maps to m19034 applied to an empty argument list.
                return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(
                    Compound.nil,
                    null,
                    globals);
            }
            else if ((tmpObj = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Catch-all as in the other class; yields nil.
                env = env.adjoin((Frame)tmpObj.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }

        /// <summary>
        /// Continuation entry used by flatmap in MatchTargetAndValue: arg is one frame from the
        /// target match, and state holds the values captured when the continuation was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 0:
                    result = BindValueArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            // Any label other than 0 leaves result null.
            return result;
        }
    }

}
