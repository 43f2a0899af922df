/*
 * Implements a callable closure that matches its arguments against a pattern, then picks the first
 * of four rules that fits the matched input and returns that rule's value. apply binds the
 * arguments through MUtils.mmpat and hands the resulting environment to dispatchRules, which reads
 * the input back from the m8 variable. Each rule is a chain of matchers that add bindings (m20,
 * z121, m76) to a frame, then evaluates a guard in the environment extended by that frame. A guard
 * that is not FALSE keeps the frame. Where a step yields a stream, flatmap re-enters this object
 * through call with a numeric label that selects the next step, so those labels must stay in step
 * with each GenericInternalFunction built here.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// A ClosureAtom, so its rule bodies look up variables in the captured environment extended by
    /// each match frame.
    /// </summary>
    public class com_ms_fx_Region_equals: ClosureAtom
    {

        /// <summary>
        /// The captured environment is kept by the base class and is later used by apply as the
        /// scope for pattern matching.
        /// </summary>
        public com_ms_fx_Region_equals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// exp is not used here; only args are matched. The matched environment is passed straight
        /// to rule dispatch.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null ;

                // mmpat matches args against the m8 pattern in the captured environment, so m8 is
                // bound in matchEnv before dispatchRules reads it.
                matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
                return dispatchRules(matchEnv , globals);
        }  //apply 

            /// <summary>
            /// Tries the rules strictly in order: first, second, third, then default. The first one
            /// whose matcher does not return the empty stream wins, so input that satisfies both
            /// the first and third rule always takes the first rule's result.
            /// </summary>
            public Flowable dispatchRules(Environment env , Globals globals)
            {

                    // Only the head of the value bound to m8 is matched. Any further elements are
                    // ignored here.
                    Sexp input = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
                    Flowable result = null;
                    // Every matcher starts from the empty frame, so bindings from a rule that
                    // failed never leak into the next attempt.
                    Frame cframe = PairFrame.nil;

                // Reference comparison against the shared empty-stream object is how every matcher
                // here reports "no match".
                if((object)(result = matchFirstRule(input, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    // Only the frame of the first solution is adjoined, even if the matcher
                    // produced several.
                    env = env.adjoin((Frame) result.getHead());

                    // The first rule returns the bound value of z11815 directly, without calling
                    // it.
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
                }
                
                else if((object)(result = matchSecondRule(input, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) result.getHead());

                    // The second rule calls the value of z135 with an empty argument list and no
                    // expression, and returns what it produces.
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
                }
                
                else if((object)(result = matchThirdRule(input, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) result.getHead());

                    // The result is built from the m20 and m76 bindings now visible in env.
                    return buildThirdRuleResult(env , globals);
                }
                
                else if((object)(result = matchDefaultRule(input, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) result.getHead());

                    // The default rule returns the empty list.
                    return Compound.nil;
                }
                
                else return Globals.FALSE;
            }

                /// <summary>
                /// Always matches, binding nothing: it returns the incoming frame unchanged.
                /// </summary>
                public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

            /// <summary>
            /// Runs two expressions in order. The first is evaluated only for its effect; the
            /// second gives the value returned to dispatchRules.
            /// </summary>
            public Flowable buildThirdRuleResult(Environment env , Globals globals)
            {

                // Calls m2120 with a one-element list holding the result of m3300 applied to
                // (z14495's value, z14339, m4496, z14497). forceAllSolutions drives every
                // solution, and its value is discarded.
                env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2120).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m3300).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z14495).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14339).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m4496).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14497).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
                // Returns m1868 applied to a two-element list. The first element is z11869 applied
                // to (z11873 of the m20 value, m4498). The second element is m1872 applied to
                // z11873 of the m76 value.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m4498).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }

            /// <summary>
            /// Input must pass the z131 functor check. The checked compound's cdr is then treated
            /// as its argument list.
            /// </summary>
            public Flowable matchThirdRule(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return matchThirdRuleArgs(((Compound) exp).cdr, cframe, env, globals);
                
                return KStream.theEmptyStream;
            }

                /// <summary>
                /// An empty argument list cannot match. Otherwise the first argument must match the
                /// target shape. Each frame it yields is passed, with the rest of the arguments, to
                /// call label 4.
                /// </summary>
                public Flowable matchThirdRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                    if((object) exp != Compound.nil)
                    return matchThirdRuleTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
                    else return KStream.theEmptyStream;
                }

                    /// <summary>
                    /// Exactly one argument must remain after the target. For example, (target c)
                    /// binds m76 to c, while (target c d) or (target) yields the empty stream.
                    /// </summary>
                    public Flowable matchThirdRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
                    {
                        if((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
                        return checkThirdRuleCondition(bindThirdRuleExpr(exp.car, cframe, env, globals), env, globals);
                        else return KStream.theEmptyStream;
                    }

                        /// <summary>
                        /// Applies the guard to a candidate frame and decides whether to keep it.
                        /// It follows the same protocol as the other two rules and differs only in
                        /// the flatmap label.
                        /// </summary>
                        public Flowable checkThirdRuleCondition(Flowable matchresult, Environment env, Globals globals)
                        {
                            // An earlier match failure passes straight through without evaluating
                            // the guard.
                            if((object) matchresult == (object) KStream.theEmptyStream) return KStream.theEmptyStream;
                            else
                            {
                                Flowable ret = null ;

                                // The guard sees the frame's bindings layered over the rule
                                // environment.
                                ret = evaluateThirdRuleCondition(env.adjoin((Frame) matchresult), globals);
                                // Three outcomes. An empty guard rejects the frame. A single value
                                // keeps the frame unless it is FALSE. A stream of several values
                                // is flatmapped through call label 3, which yields the frame once
                                // for each value that is not FALSE.
                                if((object) ret == (object) KStream.theEmptyStream) ret = KStream.theEmptyStream;
                                else if(ret.isSingletonStream()) if((object) ret != (object) Globals.FALSE) ret = matchresult;
                                else ret = KStream.theEmptyStream;
                                else ret = ret.flatmap(new GenericInternalFunction(this, 3, new object[] {matchresult}));
                                return ret;
                            }
                        }

                            /// <summary>
                            /// Guard: z1103 applied to (m76's value, m104 applied to (z14487)).
                            /// This differs from the first rule's guard only in the constant
                            /// z14487.
                            /// </summary>
                            public Flowable evaluateThirdRuleCondition(Environment env , Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14487).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

                            /// <summary>
                            /// Binds m76 to the remaining argument. The binding is returned as a
                            /// frame, which counts as a successful match.
                            /// </summary>
                            public Flowable bindThirdRuleExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
                            {
                                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));

                                return cframe;
                            }

            /// <summary>
            /// The first argument must pass the m24 functor check before its own arguments are
            /// bound.
            /// </summary>
            public Flowable matchThirdRuleTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return bindThirdRuleTarget(((Compound) exp).cdr, cframe, env, globals);

                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Exactly two arguments are needed: the first is bound to m20 and the second to z121.
            /// Any other count yields the empty stream, so the rule fails.
            /// </summary>
            public Flowable bindThirdRuleTarget(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // For example, (m24 a b) binds m20=a and z121=b, while (m24 a) or (m24 a b c)
                // fails.
                if(exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                
                return KStream.theEmptyStream;
            }

        /// <summary>
        /// The second rule has a flat shape: the m34 functor with a single argument and no nested
        /// target.
        /// </summary>
        public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) return matchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// One argument exactly. An empty list or two or more arguments yield the empty stream.
        /// </summary>
        public Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument becomes m76 before the guard runs.
            if((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
            return checkSecondRuleCondition(bindSecondRuleExpr(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

            /// <summary>
            /// Same keep-or-reject protocol as the other guards. Multi-valued guard results go
            /// through call label 2.
            /// </summary>
            public Flowable checkSecondRuleCondition(Flowable matchresult, Environment env, Globals globals)
            {
                if((object) matchresult == (object) KStream.theEmptyStream) return KStream.theEmptyStream;
                else
                {
                    Flowable ret = null ;

                    ret = evaluateSecondRuleCondition(env.adjoin((Frame) matchresult), globals);
                    // An empty guard rejects the frame. A singleton keeps it unless FALSE. Any
                    // other stream is filtered value by value through label 2.
                    if((object) ret == (object) KStream.theEmptyStream) ret = KStream.theEmptyStream;
                    else if(ret.isSingletonStream()) if((object) ret != (object) Globals.FALSE) ret = matchresult;
                    else ret = KStream.theEmptyStream;
                    else ret = ret.flatmap(new GenericInternalFunction(this, 2, new object[] {matchresult}));
                    return ret;
                }
            }

                /// <summary>
                /// Uses the same guard expression and constant z14471 as the first rule, applied to
                /// the argument bound to m76.
                /// </summary>
                public Flowable evaluateSecondRuleCondition(Environment env , Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14471).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

                /// <summary>
                /// Returns a frame with m76 bound to the argument.
                /// </summary>
                public Flowable bindSecondRuleExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
                {
                    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));

                    return cframe;
                }

        /// <summary>
        /// Checks that the first argument of the first rule has the m24 functor, then binds its two
        /// arguments.
        /// </summary>
        public Flowable matchFirstRuleTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return bindFirstRuleTarget(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same binding order as the third rule's target: m20 first, then z121. Both must hold a
        /// value, or the match fails.
        /// </summary>
        public Flowable bindFirstRuleTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry matcher for the first rule: the z131 functor check, then argument matching on the
        /// compound's cdr.
        /// </summary>
        public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return matchFirstRuleArgs(((Compound) exp).cdr, cframe, env, globals);
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A non-empty argument list is required. The target frames are continued through call
        /// label 1, which carries the leftover arguments, environment and globals in its state
        /// array.
        /// </summary>
        public Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The state array order (rest, env, globals) must match the casts in call for label 1.
            if((object) exp != Compound.nil)
            return matchFirstRuleTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
            else return KStream.theEmptyStream;
        }

            /// <summary>
            /// Like matchThirdRuleRest: one trailing argument exactly, bound to m76 and then
            /// guarded.
            /// </summary>
            public Flowable matchFirstRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Rejects the list when it has no element, or more than one, after the target.
                if((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
                return checkFirstRuleCondition(bindFirstRuleExpr(exp.car, cframe, env, globals), env, globals);
                else return KStream.theEmptyStream;
            }

                /// <summary>
                /// The guard protocol for the first rule. Multi-valued guard results are routed
                /// through call label 0.
                /// </summary>
                public Flowable checkFirstRuleCondition(Flowable matchresult, Environment env, Globals globals)
                {
                    if((object) matchresult == (object) KStream.theEmptyStream) return KStream.theEmptyStream;
                    else
                    {
                        Flowable ret = null ;

                        // The guard runs with the candidate frame's bindings visible over env.
                        ret = evaluateFirstRuleCondition(env.adjoin((Frame) matchresult), globals);
                        if((object) ret == (object) KStream.theEmptyStream) ret = KStream.theEmptyStream;
                        else if(ret.isSingletonStream()) if((object) ret != (object) Globals.FALSE) ret = matchresult;
                        else ret = KStream.theEmptyStream;
                        else ret = ret.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
                        return ret;
                    }
                }

                    /// <summary>
                    /// Guard: z1103 applied to (m76's value, m104 applied to (z14471)).
                    /// </summary>
                    public Flowable evaluateFirstRuleCondition(Environment env , Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14471).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

                    /// <summary>
                    /// Binds m76 to the argument after the target and returns the resulting frame.
                    /// </summary>
                    public Flowable bindFirstRuleExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
                    {
                        cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));

                        return cframe;
                    }

        /// <summary>
        /// Callback for the flatmap steps above. label selects the continuation, state holds the
        /// values captured when it was set up, and arg is one element of the stream being mapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch(label)
            {
                // Guard filter for the first rule: a value that is not FALSE yields the saved
                // frame, and FALSE yields the empty stream.
                case 0:
                    if((object) arg != (object) Globals.FALSE) result = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                // Continues the first rule with the target frame in arg and the leftover argument
                // list from state.
                case 1:
                    result = matchFirstRuleRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                // Guard filter for the second rule, with the same keep-or-drop rule as label 0.
                case 2:
                    if((object) arg != (object) Globals.FALSE) result = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 3:
                    if((object) arg != (object) Globals.FALSE) result = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                // Continues the third rule exactly as label 1 does for the first, but with the
                // third rule's guard.
                case 4:
                    result = matchThirdRuleRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }

            // A label other than 0 to 4 leaves result null.
            return result;
        }
    }
}
