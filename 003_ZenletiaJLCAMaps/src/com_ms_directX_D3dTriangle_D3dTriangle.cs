/*
 * Rewrites one call expression using two pattern rules tried in order. apply binds the incoming
 * arguments, and rewrite takes the first value of that binding as the target. matchRule1 and
 * matchRule2 each require the functor xxxx.m20470 followed by exactly five arguments. Each
 * argument after the first is bound and then checked by a test. The match steps hand control to
 * each other through flatmap continuations that call() dispatches by numeric label. The first rule
 * whose match stream is non-empty has its bindings added to the environment, and its rewrite
 * method builds the result. The two rules differ only in one test operand and one constant.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

    /// <summary>
    /// Acts as both a callable closure and the continuation target for its own matching, since
    /// every GenericInternalFunction created here passes this as the owner.
    /// </summary>
    public class com_ms_directX_D3dTriangle_D3dTriangle : ClosureAtom
    {
        /// <summary>
        /// Keeps the defining environment in the base class's env field, which apply uses as the
        /// parent for pattern binding.
        /// </summary>
        public com_ms_directX_D3dTriangle_D3dTriangle(Environment env) : base(env) { }

        /// <summary>
        /// Ignores exp and returns whatever rewrite yields: a rule's rewrite result, Compound.nil
        /// from the fallback, or Globals.FALSE.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _env = null;
            // Matches args against the pattern xxxx.m20434 inside the closure environment, so
            // rewrite can later read the argument back by that name.
            _env = MUtils.mmpat(xxxx.m20434, args, env);
            return rewrite(_env, globals);
        }

        /// <summary>
        /// Tries the rules strictly in order, so when an expression passes both rule 1 and rule 2
        /// checks, rule 1 wins and rule 2 is never attempted.
        /// </summary>
        public Flowable rewrite(Environment env, Globals globals)
        {
            // getHead takes only the first value of the binding, so any further solutions stored
            // under xxxx.m20434 are not examined.
            Sexp target = env.lookupVariable(xxxx.m20434).getHead();
            Flowable match = null;
            // Every rule starts from an empty frame, so bindings from a failed earlier rule never
            // leak into a later one.
            Frame emptyFrame = PairFrame.nil;
            if ((match = matchRule1(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first successful frame of the match stream is adjoined. Later
                // alternative bindings are discarded, so the rewrite runs at most once.
                env = env.adjoin((Frame)match.getHead());
                return rewriteRule1(env, globals);
            }
            if ((match = matchRule2(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return rewriteRule2(env, globals);
            }
            // matchFallback does not inspect the target. It returns the frame it is given, so this
            // branch is taken exactly when PairFrame.nil differs from the empty stream.
            if ((match = matchFallback(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // The frame adjoined here is not used afterwards, and the result is the empty list
                // regardless of the target.
                return Compound.nil;
            }
            // Reached only when no rule stream, including the fallback's, was non-empty.
            return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe unchanged, with no test on expr, env or globals.
        /// </summary>
        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Runs after matchRule1 succeeds, with the five argument bindings visible in env. The
        /// result nests calls on those bindings and on names looked up in env.
        /// </summary>
        public Flowable rewriteRule1(Environment env, Globals globals)
        {
            // Called only for its effects. forceAllSolutions drains every solution of the call,
            // and the value is thrown away before the main result is built.
            env.lookupVariable(xxxx.m21990).apply(env.lookupVariable(xxxx.z121991).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Each cross with Compound.consFunc conses a value onto the list that follows,
            // building argument lists from the right. The four bound arguments xxxx.m21980,
            // z121981, m21982 and z123983 are each wrapped by xxxx.m20452, in that order, and
            // passed together to xxxx.m20474. The constant xxxxx.m23398 is the only part that
            // differs from rewriteRule2.
            return env.lookupVariable(xxxx.m20472).apply(
                env.lookupVariable(xxxx.z120451).apply(
                    env.lookupVariable(xxxx.m20438).apply(
                        env.lookupVariable(xxxx.m21992).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
                        null, globals)
                    .cross(Compound.consFunc, ((Sexp)xxxxx.m23398).cross(Compound.consFunc, Compound.nil)),
                    null, globals)
                .cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m20474).apply(
                        env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.m21980).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.z121981).cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc,
                                env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.m21982).cross(Compound.consFunc, Compound.nil), null, globals)
                                .cross(Compound.consFunc,
                                    env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.z121983).cross(Compound.consFunc, Compound.nil), null, globals)
                                    .cross(Compound.consFunc, Compound.nil)))),
                        null, globals)
                    .cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Identical to rewriteRule1 except that the constant handed to xxxx.z120451 is
        /// xxxxx.z123421, so the two rules produce outputs differing in that one position.
        /// </summary>
        public Flowable rewriteRule2(Environment env, Globals globals)
        {
            // As in rule 1, this side call is fully forced before the result expression is
            // constructed, so its effects happen first.
            env.lookupVariable(xxxx.m21990).apply(env.lookupVariable(xxxx.z121991).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(xxxx.m20472).apply(
                env.lookupVariable(xxxx.z120451).apply(
                    env.lookupVariable(xxxx.m20438).apply(
                        env.lookupVariable(xxxx.m21992).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
                        null, globals)
                    .cross(Compound.consFunc, ((Sexp)xxxxx.z123421).cross(Compound.consFunc, Compound.nil)),
                    null, globals)
                .cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m20474).apply(
                        env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.m21980).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.z121981).cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc,
                                env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.m21982).cross(Compound.consFunc, Compound.nil), null, globals)
                                .cross(Compound.consFunc,
                                    env.lookupVariable(xxxx.m20452).apply(env.lookupVariable(xxxx.z121983).cross(Compound.consFunc, Compound.nil), null, globals)
                                    .cross(Compound.consFunc, Compound.nil)))),
                        null, globals)
                    .cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        #region First rule

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when exp does not have the functor
        /// xxxx.m20470. Only a non-null result is treated as a Compound whose cdr holds the
        /// argument list.
        /// </summary>
        public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m20470)) != null)
                return matchRule1Args(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Walks the argument list one position at a time. For example, with (m20470 a b c d e): a
        /// goes to z120447, b to m21980, c to z121981, d to m21982 and e to z121983. Fewer or more
        /// arguments yield the empty stream.
        /// </summary>
        public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            // The first argument is bound without any test, so any value is accepted in this
            // position.
            cframe = cframe.addBinding(new Binding(xxxx.z120447, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            // The test result may contain several frames. flatmap with label 6 continues to the
            // second checked argument once per surviving frame, passing the rest of the list, env
            // and globals as state.
            Flowable matches = filterRule1Arg1(bindRule1Arg1(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Extends the frame with the value under xxxx.m21980 and returns the frame itself, which
        /// serves as a one-element match stream.
        /// </summary>
        public Flowable bindRule1Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m21980, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The same three-way rule holds for every filter method. An empty test rejects the
        /// candidate. A single solution keeps it unless it is Globals.FALSE. Several solutions are
        /// handed to call() with the frame saved, so the frame is repeated once per non-false
        /// solution.
        /// </summary>
        public Flowable filterRule1Arg1(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // The test runs in env extended with the candidate frame, which is how testRule1Arg1
            // can look up the value just bound.
            Flowable test = testRule1Arg1(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            // Label 0 maps to the frame-keeping branch of call(). For example, test solutions
            // (true, FALSE, true) produce the frame twice.
            return test.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
        }

        /// <summary>
        /// Calls xxxx.m23374 with the bound argument and the result of calling xxxx.z123375 with no
        /// arguments. In rule 1, the tests for the first three checked arguments use z123375 while
        /// the last uses xxxx.m23390.
        /// </summary>
        public Flowable testRule1Arg1(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.m21980).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.z123375).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Receives the rest of the list after the first checked argument. The frame arrives from
        /// call() label 6 as the previous stage's output.
        /// </summary>
        public Flowable matchRule1Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = filterRule1Arg2(bindRule1Arg2(exp.car, cframe, env, globals), env, globals);
            // Label 5 resumes matching at matchRule1Arg3 with the tail of the list.
            return matches.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Adds the third argument's binding under xxxx.z121981 to the frame built so far.
        /// </summary>
        public Flowable bindRule1Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.z121981, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same filter scheme as filterRule1Arg1. Its multi-solution continuation is label 1.
        /// </summary>
        public Flowable filterRule1Arg2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule1Arg2(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
        }

        /// <summary>
        /// Tests the value bound under xxxx.z121981 against the result of calling xxxx.z123375, as
        /// the first two checks do.
        /// </summary>
        public Flowable testRule1Arg2(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.z121981).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.z123375).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Third checked argument. Its continuation, label 4, goes to the final step, which
        /// enforces the end of the list.
        /// </summary>
        public Flowable matchRule1Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = filterRule1Arg3(bindRule1Arg3(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
        }

        public Flowable bindRule1Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m21982, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Multi-solution tests here continue through label 2 in call().
        /// </summary>
        public Flowable filterRule1Arg3(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule1Arg3(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
        }

        /// <summary>
        /// The last test that uses xxxx.z123375 in rule 1.
        /// </summary>
        public Flowable testRule1Arg3(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.m21982).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.z123375).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Requires exactly one element to remain. An extra trailing argument or an empty remainder
        /// rejects the match. No flatmap is needed because this is the last position.
        /// </summary>
        public Flowable matchRule1Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return filterRule1Arg4(bindRule1Arg4(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable bindRule1Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.z121983, (Flowable)exp));
            return cframe;
        }

        public Flowable filterRule1Arg4(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule1Arg4(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
        }

        /// <summary>
        /// Differs from the three earlier rule 1 tests by comparing against xxxx.m23390 rather than
        /// xxxx.z123375.
        /// </summary>
        public Flowable testRule1Arg4(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.z121983).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m23390).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        #endregion

        #region Second rule

        /// <summary>
        /// Uses the same functor check as matchRule1, so both rules accept the same expression
        /// shape and differ only in their argument tests.
        /// </summary>
        public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m20470)) != null)
                return matchRule2Args(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Mirrors matchRule1Args: the first argument is bound unchecked, four more are tested in
        /// turn, and continuations use labels 13, 12 and 11.
        /// </summary>
        public Flowable matchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(xxxx.z120447, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = filterRule2Arg1(bindRule2Arg1(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
        }

        public Flowable bindRule2Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m21980, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Identical in logic to filterRule1Arg1. Its multi-solution continuation is label 7.
        /// </summary>
        public Flowable filterRule2Arg1(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule2Arg1(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
        }

        /// <summary>
        /// Every rule 2 test uses xxxx.m23390 as the second operand. Rule 2 can therefore succeed
        /// where rule 1 fails on any of its first three checks.
        /// </summary>
        public Flowable testRule2Arg1(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.m21980).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m23390).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Continued from call() label 13, with state holding the remaining list, env and globals.
        /// </summary>
        public Flowable matchRule2Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = filterRule2Arg2(bindRule2Arg2(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
        }

        public Flowable bindRule2Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.z121981, (Flowable)exp));
            return cframe;
        }

        public Flowable filterRule2Arg2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule2Arg2(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
        }

        public Flowable testRule2Arg2(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.z121981).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m23390).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Continued from call() label 12. It chains onward to label 11 for the final argument.
        /// </summary>
        public Flowable matchRule2Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = filterRule2Arg3(bindRule2Arg3(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
        }

        public Flowable bindRule2Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m21982, (Flowable)exp));
            return cframe;
        }

        public Flowable filterRule2Arg3(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule2Arg3(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
        }

        public Flowable testRule2Arg3(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.m21982).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m23390).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// As in rule 1, the last position requires a list of exactly one element, so the total
        /// argument count must be exactly five.
        /// </summary>
        public Flowable matchRule2Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return filterRule2Arg4(bindRule2Arg4(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable bindRule2Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.z121983, (Flowable)exp));
            return cframe;
        }

        public Flowable filterRule2Arg4(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable test = testRule2Arg4(env.adjoin((Frame)matchresult), globals);
            if (test == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (test.isSingletonStream())
                return test != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return test.flatmap(new GenericInternalFunction(this, 10, new object[] { matchresult }));
        }

        /// <summary>
        /// Tests the fifth argument, the same check rule 1 applies to its fifth.
        /// </summary>
        public Flowable testRule2Arg4(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.m23374).apply(
                env.lookupVariable(xxxx.z121983).cross(Compound.consFunc,
                    env.lookupVariable(xxxx.m23390).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        #endregion

        /// <summary>
        /// Resumes matching when a flatmap continuation fires. label chooses the step, state is the
        /// object array captured when the continuation was created, and arg is one element of the
        /// stream being flatmapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 0 to 3 (rule 1) and 7 to 10 (rule 2) are filter continuations. arg is one
                // test solution and state[0] holds the candidate frame.
                case 0:
                case 1:
                case 2:
                case 3:
                case 7:
                case 8:
                case 9:
                case 10:
                    // A FALSE solution contributes nothing. Any other value yields the saved
                    // frame, so the frame appears once per truthy solution.
                    if (arg == Globals.FALSE)
                        return KStream.theEmptyStream;
                    result = (Flowable)state[0];
                    break;
                // Labels 4, 5, 6 and 11, 12, 13 are match continuations. arg is the frame produced
                // so far, and state holds the remaining argument list, the environment and
                // globals, in that order.
                case 4:
                    result = matchRule1Arg4((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = matchRule1Arg3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = matchRule1Arg2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    result = matchRule2Arg4((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    result = matchRule2Arg3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    result = matchRule2Arg2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Labels other than 0 to 13 fall through the switch, and null is returned for them.
            return result;
        }
    }
}
