/*
 * Rewrites one of two call shapes into a new expression built by applying functions looked up in
 * the environment. apply binds the arguments under m13096, and ApplyRules tries three rules in
 * order on the head of that binding: a call with functor m13122 wrapping one z113161 term of
 * exactly two parts, a call with functor z113167 and no arguments, and a catch-all returning
 * Compound.nil. Each matcher passes the frame down level by level, and any level rejects by
 * returning the empty stream. Globals.FALSE is returned only when all three rules reject.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_com__Guid_toString : ClosureAtom
    {
        public com_ms_com__Guid_toString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return ApplyRules(matchEnv, globals);
        }

        public Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp tmpExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable tmpStream = null;
            // Each rule starts matching from the empty frame, and a rejection comes back as the
            // empty stream rather than a partially filled frame.
            Frame emptyFrame = PairFrame.nil;
            if ((tmpStream = MatchCallWithTarget(tmpExpr, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpStream.getHead());
                // Worked shape: with m13158 bound to the first part T, this applies m13124 to the
                // two-element list (m13164(z113129(T), m2708), m13126()); each cross with
                // Compound.consFunc conses a value onto the list to its right, ending in
                // Compound.nil.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2708).cross(Compound.consFunc, Compound.nil)),
                        null, globals)
                    .cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                    null, globals);
            }
            else if ((tmpStream = MatchEmptyCall(tmpExpr, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpStream.getHead());
                // Builds a five-element argument list for m13168: Globals.FALSE, z113169 applied
                // to the results of m13170, m13264 and z113171 each called with no arguments, the
                // constant m2708, the result of m13172, and m13100 applied to the one-element list
                // holding m2582.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(
                    ((Sexp)Globals.FALSE).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113171).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))),
                            null, globals)
                        .cross(Compound.consFunc,
                            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2708).cross(Compound.consFunc,
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(
                                        ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582).cross(Compound.consFunc, Compound.nil), null, globals)
                                    .cross(Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            else if ((tmpStream = MatchAny(tmpExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpStream.getHead());
                return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Catch-all rule, reached only after both call shapes are rejected: it ignores the
        /// expression and returns the given frame, so ApplyRules yields Compound.nil.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchEmptyCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // A non-null result from the functor check is cast to Compound and its cdr taken as
            // the argument list, so success here means exp is a compound headed by z113167.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
            {
                return MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchNoArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Succeeds only on an empty argument list; any argument rejects this rule and leaves
            // the call to the catch-all.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchCallWithTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Checks for functor m13122 and then requires its argument list to hold exactly one
            // element.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
            {
                return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Exactly one argument means a non-empty list whose tail is nil; zero arguments, or
            // two or more, give the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchTarget(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The single argument must itself be a compound with functor z113161, and its own
            // arguments go on to BindTargetParts.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
            {
                return BindTargetParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTargetParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only exactly two parts are accepted: for (z113161 A B), A is bound to m13158 and B
            // to m13108, each addBinding result replacing cframe. Any other count rejects the
            // match before any binding is added.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
