/*
 * Rewrites the first value bound to z166705, taken from the call's arguments, by trying four
 * pattern rules in a fixed order and evaluating the body of the first rule that matches. Each rule
 * matcher checks the expression's functor, binds its arguments into a PairFrame and returns a
 * stream of frames, which is empty when the rule fails. A value test then calls m66744 on the
 * bound z166743 and keeps the frame only for non-FALSE results. Streams with several values are
 * continued by flatmap with GenericInternalFunction callbacks that come back into call by label,
 * so each label number is tied to one matcher step. When no rule matches, matchAny decides between
 * returning nil and FALSE.
 */
namespace Zenletia.JLCA.Maps {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using static Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// Closure whose captured environment, passed to the base constructor, supplies every function
    /// the rule bodies and tests look up: m66766, m66798, m66744 and the others.
    /// </summary>
    public class com_ms_dxmedia_SoundBvr_pan : ClosureAtom {
        
        public com_ms_dxmedia_SoundBvr_pan(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Binds the incoming argument list against z166705 in the closure's own environment, then
        /// hands the resulting environment to rewritePan.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = default(Environment);
            env = MUtils.mmpat(z166705, args, this.env);
            return rewritePan(env, globals);
        }
        
        /// <summary>
        /// Tries the first, second, third and fourth rules and then matchAny, in that order, and
        /// stops at the first one whose frame stream is non-empty. The order matters. The first and
        /// third rules both need an m66754 form of the same shape and differ only in their value
        /// test. The second and fourth rules relate the same way through z166783. Reordering them
        /// changes which body runs when both tests pass.
        /// </summary>
        public Flowable rewritePan(Environment env, Globals globals) {
            // Only the head of the stream bound to z166705 is rewritten; any further values in
            // that stream are not examined.
            Sexp song = env.lookupVariable(z166705).getHead();
            Flowable flow = default(Flowable);
            // Every rule starts from this empty frame, so bindings made by a rule that failed
            // never carry into the next rule.
            Frame cframe = PairFrame.nil;
            if (!((flow = matchFirstRule(song, cframe, env, globals)) == KStream.theEmptyStream)) {
                // Only the first matching frame is adjoined, and any other frames the rule
                // produced are dropped. The body then reads z166775 and z166743 from that frame.
                env = env.adjoin(((Frame)(flow.getHead())));
                // Evaluates m66766 on two arguments. The first is z166731 applied to z166795 of
                // the bound z166775 and the constant z171081. The second is m66768 applied to
                // z166795 of the bound z166743.
                return env.lookupVariable(m66766).apply(env.lookupVariable(z166731).apply(env.lookupVariable(z166795).apply(env.lookupVariable(z166775).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(xxxxx.z171081)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66768).apply(env.lookupVariable(z166795).apply(env.lookupVariable(z166743).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
            }
            else if (!((flow = matchSecondRule(song, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // Calls m66798 with a list that starts with FALSE, then z166799 applied to the
                // results of m66800 and z166801, then the constant z171081, then a nested m66802
                // call. That nested call is built from m66842 over z166843, m66844 of the z166845
                // form run by MUtils.theexecuting with z166743, and the bound z166743 called with
                // no arguments, together with m66732 calls on constants.
                return env.lookupVariable(m66798).apply(((Sexp)(Globals.FALSE)).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166799).apply(env.lookupVariable(m66800).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166801).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(xxxxx.z171081)).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66802).apply(env.lookupVariable(m66842).apply(env.lookupVariable(z166843).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66844).apply(MUtils.theexecuting(new Compound(((Sexp)(z166845)), ((Compound)(Compound.nil))), env.lookupVariable(z166743)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166743).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66732).apply(((Sexp)(xxxxx.z166803)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66732).apply(((Sexp)(xxxxx.z168781)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))))), null, globals);
            }
            else if (!((flow = matchThirdRule(song, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // Same body as the first rule, except that the constant paired with z166795 of
                // z166775 is z171097 instead of z171081.
                return env.lookupVariable(m66766).apply(env.lookupVariable(z166731).apply(env.lookupVariable(z166795).apply(env.lookupVariable(z166775).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(xxxxx.z171097)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66768).apply(env.lookupVariable(z166795).apply(env.lookupVariable(z166743).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
            }
            else if (!((flow = matchFourthRule(song, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // Same structure as the second rule's body, with three differences: the constant
                // z171097, z167191 called with no arguments in place of z166743, and z168781 in
                // place of z166803 for the inner m66732 call.
                return env.lookupVariable(m66798).apply(((Sexp)(Globals.FALSE)).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166799).apply(env.lookupVariable(m66800).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166801).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(xxxxx.z171097)).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66802).apply(env.lookupVariable(m66842).apply(env.lookupVariable(z166843).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66844).apply(MUtils.theexecuting(new Compound(((Sexp)(z166845)), ((Compound)(Compound.nil))), env.lookupVariable(z166743)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z167191).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66732).apply(((Sexp)(xxxxx.z168781)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(m66732).apply(((Sexp)(xxxxx.z168781)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))))), null, globals);
            }
            else if (!((flow = matchAny(song, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // Fallback case: the song is not rewritten, and nil is returned rather than FALSE.
                return Compound.nil;
            }
            else {
                // Reached only when even matchAny yields the empty stream; FALSE reports that no
                // rewrite happened.
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts any expression without inspecting it and hands back the frame it was given.
        /// rewritePan passes PairFrame.nil, so whether this fallback fires depends on how that
        /// frame compares with KStream.theEmptyStream.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Fourth rule: the expression must be a z166783 form. The functor check gives null on a
        /// mismatch, and on success its cdr is the argument list.
        /// </summary>
        public Flowable matchFourthRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(z166783)))) == null)) {
                return matchFourthRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument: a non-nil list whose cdr is nil. For (z166783 v) it binds
        /// z166743 = v and runs the fourth rule's value test, while (z166783) and (z166783 v w)
        /// both fail here.
        /// </summary>
        public Flowable matchFourthRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && ((exp).cdr == (Compound.nil))) {
                return testFourthRuleValue(bindFourthRuleValue(((Compound)(exp)).car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters the candidate frame by evaluating checkFourthRuleValue in the environment
        /// extended with that frame. An empty test rejects the frame. A singleton test is compared
        /// directly with FALSE and keeps the frame unless it is FALSE. A test with several values
        /// is flat-mapped through call label 5, which keeps the frame for each non-FALSE value and
        /// drops it for each FALSE one.
        /// </summary>
        public Flowable testFourthRuleValue(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable test = default(Flowable);
                test = checkFourthRuleValue(env.adjoin(((Frame)(matchresult))), globals);
                if ((test == KStream.theEmptyStream)) {
                    test = KStream.theEmptyStream;
                }
                else if (test.isSingletonStream()) {
                    if ((test != Globals.FALSE)) {
                        test = matchresult;
                    }
                    else {
                        test = KStream.theEmptyStream;
                    }
                }
                else {
                    test = test.flatmap(new GenericInternalFunction(this, 5, new Object[] {
                                    matchresult}));
                }
                return test;
            }
        }
        
        /// <summary>
        /// Value test shared by the third and fourth rules: calls m66744 with the bound z166743 and
        /// the result of calling z167177 with no arguments.
        /// </summary>
        public Flowable checkFourthRuleValue(Environment env, Globals globals) {
            return env.lookupVariable(m66744).apply(env.lookupVariable(z166743).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z167177).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Adds z166743 bound to the single argument. The frame returned by addBinding is the one
        /// that carries the binding, so that return value is what must be passed on.
        /// </summary>
        public Flowable bindFourthRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(z166743, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Third rule: needs the same m66754 form and m66778 target as the first rule. It is
        /// reached only after the first rule has failed, and it differs from the first rule in its
        /// value test.
        /// </summary>
        public Flowable matchThirdRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(m66754)))) == null)) {
                return matchThirdRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be an m66778 target. Each frame from that match goes through
        /// call label 4, which passes it to matchThirdRuleValue along with the remaining arguments.
        /// State is stored as (remaining arguments, env, globals), and label 4 reads it back in
        /// that order.
        /// </summary>
        public Flowable matchThirdRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable rest = matchThirdRuleTarget(exp.car, cframe, env, globals);
                return rest.flatmap(new GenericInternalFunction(this, 4, new Object[] {
                                exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The arguments after the target must be exactly one value, which is bound to z166743 on
        /// top of the target's frame.
        /// </summary>
        public Flowable matchThirdRuleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && ((exp).cdr == (Compound.nil))) {
                return testThirdRuleValue(bindThirdRuleValue(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters the candidate frame the same way testFourthRuleValue does, using
        /// checkThirdRuleValue and continuation label 3.
        /// </summary>
        public Flowable testThirdRuleValue(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable test = default(Flowable);
                test = checkThirdRuleValue(env.adjoin(((Frame)(matchresult))), globals);
                if ((test == KStream.theEmptyStream)) {
                    test = KStream.theEmptyStream;
                }
                else if (test.isSingletonStream()) {
                    if ((test != Globals.FALSE)) {
                        test = matchresult;
                    }
                    else {
                        test = KStream.theEmptyStream;
                    }
                }
                else {
                    test = test.flatmap(new GenericInternalFunction(this, 3, new Object[] {
                                    matchresult}));
                }
                return test;
            }
        }
        
        /// <summary>
        /// Same test as checkFourthRuleValue: m66744 applied to the bound z166743 and to z167177
        /// called with no arguments.
        /// </summary>
        public Flowable checkThirdRuleValue(Environment env, Globals globals) {
            return env.lookupVariable(m66744).apply(env.lookupVariable(z166743).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z167177).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable bindThirdRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(z166743, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// The target must itself be an m66778 form, whose argument list is passed on for binding.
        /// </summary>
        public Flowable matchThirdRuleTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(m66778)))) == null)) {
                return bindThirdRuleTarget(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly two target arguments. For example, (m66778 a b) binds z166775 = a and
        /// z166751 = b, and any other count makes the whole rule fail.
        /// </summary>
        public Flowable bindThirdRuleTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(z166775, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(z166751, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second rule: needs the same z166783 form with one argument as the fourth rule, but its
        /// test applies z166745 to the constant m67160 instead of calling z167177. Because it is
        /// tried first, it wins whenever both tests pass.
        /// </summary>
        public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(z166783)))) == null)) {
                return matchSecondRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument is allowed; it is bound to z166743 and then tested.
        /// </summary>
        public Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && ((exp).cdr == (Compound.nil))) {
                return testSecondRuleValue(bindSecondRuleValue(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters the candidate frame the same way as the other test methods, using
        /// checkSecondRuleValue and continuation label 2.
        /// </summary>
        public Flowable testSecondRuleValue(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable test = default(Flowable);
                test = checkSecondRuleValue(env.adjoin(((Frame)(matchresult))), globals);
                if ((test == KStream.theEmptyStream)) {
                    test = KStream.theEmptyStream;
                }
                else if (test.isSingletonStream()) {
                    if ((test != Globals.FALSE)) {
                        test = matchresult;
                    }
                    else {
                        test = KStream.theEmptyStream;
                    }
                }
                else {
                    test = test.flatmap(new GenericInternalFunction(this, 2, new Object[] {
                                    matchresult}));
                }
                return test;
            }
        }
        
        /// <summary>
        /// Calls m66744 with the bound z166743 and with z166745 applied to the constant m67160. The
        /// first rule uses this same test.
        /// </summary>
        public Flowable checkSecondRuleValue(Environment env, Globals globals) {
            return env.lookupVariable(m66744).apply(env.lookupVariable(z166743).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166745).apply(((Sexp)(xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable bindSecondRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(z166743, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// First rule: expects (m66754 (m66778 a b) v). If the value test passes, it yields the
        /// frame {z166775 = a, z166751 = b, z166743 = v}.
        /// </summary>
        public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(m66754)))) == null)) {
                return matchFirstRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the target first, then continues each target frame through call label 1 with the
        /// remaining arguments, env and globals. An empty argument list fails at once.
        /// </summary>
        public Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable rest = matchFirstRuleTarget(exp.car, cframe, env, globals);
                return rest.flatmap(new GenericInternalFunction(this, 1, new Object[] {
                                exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one value must follow the target, so (m66754 t) and (m66754 t v w) both fail
        /// here.
        /// </summary>
        public Flowable matchFirstRuleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && ((exp).cdr == (Compound.nil))) {
                return testFirstRuleValue(bindFirstRuleValue(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps the frame when checkFirstRuleValue gives a non-FALSE singleton. Drops it on FALSE
        /// or on an empty stream. Continues through label 0 when the test yields several values.
        /// </summary>
        public Flowable testFirstRuleValue(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable test = default(Flowable);
                test = checkFirstRuleValue(env.adjoin(((Frame)(matchresult))), globals);
                if ((test == KStream.theEmptyStream)) {
                    test = KStream.theEmptyStream;
                }
                else if (test.isSingletonStream()) {
                    if ((test != Globals.FALSE)) {
                        test = matchresult;
                    }
                    else {
                        test = KStream.theEmptyStream;
                    }
                }
                else {
                    test = test.flatmap(new GenericInternalFunction(this, 0, new Object[] {
                                    matchresult}));
                }
                return test;
            }
        }
        
        /// <summary>
        /// Same test as checkSecondRuleValue.
        /// </summary>
        public Flowable checkFirstRuleValue(Environment env, Globals globals) {
            return env.lookupVariable(m66744).apply(env.lookupVariable(z166743).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(z166745).apply(((Sexp)(xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable bindFirstRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(z166743, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// The first argument of an m66754 form must be an m66778 form for this rule to go on.
        /// </summary>
        public Flowable matchFirstRuleTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(m66778)))) == null)) {
                return bindFirstRuleTarget(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two target arguments, binding the first to z166775 and the second to
        /// z166751, the same way the third rule does.
        /// </summary>
        public Flowable bindFirstRuleTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(z166775, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(z166751, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction callbacks created above, chosen
        /// by label. Labels 0, 2, 3 and 5 filter test values for the first, second, third and
        /// fourth rules: they return the saved frame in state[0] for a non-FALSE arg and the empty
        /// stream otherwise. Labels 1 and 4 receive a target frame as arg and resume matching the
        /// remaining arguments of the first and third rules. Renumbering a case means changing the
        /// matching flatmap call too.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = default(Flowable);
            switch (label) {
                case (0):
                    if ((arg != (Globals.FALSE))) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case (1):
                    // state holds (remaining arguments, env, globals) in the order
                    // matchFirstRuleArgs stored them.
                    result = matchFirstRuleValue(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case (2):
                    if ((arg != (Globals.FALSE))) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case (3):
                    if ((arg != (Globals.FALSE))) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case (4):
                    // state is read in the same order matchThirdRuleArgs stored it, and arg is the
                    // frame binding z166775 and z166751.
                    result = matchThirdRuleValue(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case (5):
                    if ((arg != (Globals.FALSE))) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            return result;
        }
    }
}
