/*
 * Implements a callable term that inspects the first element of its argument list and tries seven
 * alternative patterns on it, in a fixed order. The first alternative that yields a frame decides
 * the result. apply binds the arguments and hands off to call_pat_0, which runs each alternative
 * from an empty frame. Each alternative is a chain of call_Fpat_N steps. A step checks a functor
 * or an element count, binds one element to a pattern variable, and may run a guard before passing
 * its frame on. Steps are linked through flatmap continuations that re-enter the numbered label
 * switch in call. The frame of the first match is adjoined to the environment, and the chosen
 * branch then evaluates its result from there.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using BuiltinTerms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure atom whose entry point is apply. The override of call is the single continuation
    /// target for every GenericInternalFunction this class creates; the integer label chooses which
    /// step runs next.
    /// </summary>
    public class java_text_DateFormat_format : ClosureAtom
    {
        /// <summary>
        /// The environment given here is held by the base class as env. apply extends that
        /// environment when it binds z146341, so later lookups of variables not bound by a pattern
        /// come from it.
        /// </summary>
        public java_text_DateFormat_format(Environment env)
            : base(env)
        { }


        /// <summary>
        /// The exp parameter is not used. The argument compound is matched against the z146341
        /// pattern, and call_pat_0 runs on the resulting environment without any check of matchEnv.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;

            // MUtils.mmpat binds the incoming argument list under z146341 in an extension of the
            // closure's environment. call_pat_0 reads it back from there.
            matchEnv = MUtils.mmpat(BuiltinTerms.xxxx.z146341, args, env);

            return call_pat_0(matchEnv, globals);
        }

        /// <summary>
        /// Tries seven alternatives in order. Alternatives 0, 2 and 4 need functor z146367, and 1,
        /// 3 and 5 need m46370. Alternatives 0 and 2 differ only in the guard on their second
        /// argument, and so do 1 and 3. Order decides the winner when a term fits more than one
        /// alternative. For example, a z146367 term whose second argument passes both guards is
        /// handled by alternative 0. The env parameter shadows the field of the same name.
        /// </summary>
        public Flowable call_pat_0(
                            Environment env,
                            Globals globals)
        {
            // Only the head of the z146341 value, the first argument, is examined. Any further
            // arguments are ignored by every alternative.
            Sexp expr = env.lookupVariable(BuiltinTerms.xxxx.z146341).getHead();
            // Each alternative starts from this empty frame. Bindings made by an alternative that
            // failed part-way never reach the next one.
            Frame cframe = PairFrame.nil;
            Flowable matchresult = null;

            // Alternative 0 needs functor z146367 with exactly four arguments, each bound and
            // guarded in turn. Only the first frame of the resulting stream is adjoined, through
            // getHead. Further matching frames, such as those from guards with several true
            // answers, are discarded.
            if ((matchresult = call_Fpat_0(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // The value bound to z146345 is returned as it is, without being applied. The
                // m46370 branches differ here: they call z146371.
                return env.lookupVariable(BuiltinTerms.xxxx.z146345);
            }
            else
                if ((matchresult = call_Fpat_1(expr, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Alternative 1 needs functor m46370 with exactly three arguments. They are
                    // bound to m46720, z146721 and z147029, with the same guards that alternative
                    // 0 uses on its last three arguments.
                    env = env.adjoin((Frame)matchresult.getHead());
                    // z146371 is looked up in the environment extended with this alternative's
                    // bindings and is called with an empty argument list. Its result stream
                    // becomes the result of apply.
                    return env.lookupVariable(BuiltinTerms.xxxx.z146371).apply(Compound.nil, null, globals);
                }
                else
                    if ((matchresult = call_Fpat_2(expr, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // Alternative 2 is reached only when alternative 0 failed. It has the same
                        // four-argument shape, but its second argument is guarded with the
                        // constant m47802 rather than z13921. Its result is again the unapplied
                        // value of z146345.
                        env = env.adjoin((Frame)matchresult.getHead());
                        return env.lookupVariable(BuiltinTerms.xxxx.z146345);
                    }
                    else
                        if ((matchresult = call_Fpat_3(expr, cframe, env, globals)) != KStream.theEmptyStream)
                        {
                            // Alternative 3 is the m46370 counterpart of alternative 2. It has
                            // three arguments, and the first is guarded with m47802.
                            env = env.adjoin((Frame)matchresult.getHead());
                            return env.lookupVariable(BuiltinTerms.xxxx.z146371).apply(Compound.nil, null, globals);
                        }
                        else
                            if ((matchresult = call_Fpat_4(expr, cframe, env, globals)) != KStream.theEmptyStream)
                            {
                                // Alternative 4 needs functor z146367 with exactly two arguments.
                                // The first is an m46364 pair whose parts bind m46360 and z146361,
                                // and the second binds z146555 without a guard. call_pat_1 reads
                                // m46360 and z146555 from the extended environment.
                                env = env.adjoin((Frame)matchresult.getHead());
                                return call_pat_1(env, globals);
                            }
                            else
                                if ((matchresult = call_Fpat_5(expr, cframe, env, globals)) != KStream.theEmptyStream)
                                {
                                    // Alternative 5 needs functor m46370 with exactly one
                                    // argument, bound to z146555 without a guard.
                                    env = env.adjoin((Frame)matchresult.getHead());
                                    return env.lookupVariable(BuiltinTerms.xxxx.z146371).apply(Compound.nil, null, globals);
                                }
                                else
                                    if ((matchresult = call_Fpat_6(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                                    {
                                        // call_Fpat_6 returns the frame it is given whatever expr
                                        // is. This catch-all therefore adjoins an empty frame and
                                        // yields Compound.nil for any term the earlier
                                        // alternatives rejected.
                                        env = env.adjoin((Frame)matchresult.getHead());
                                        return Compound.nil;
                                    }
                                    else
                                        return Globals.FALSE;
        }

        /// <summary>
        /// Builds the result for alternative 4. It expects m46360 and z146555 to be bound in env by
        /// call_Fpat_63 and call_Fpat_64. The other names it uses must already be bound in the
        /// closure's environment.
        /// </summary>
        public Flowable call_pat_1(
                            Environment env,
                            Globals globals)
        {

            // Calls m46404 with a one-element list holding the value of m46360. forceAllSolutions
            // evaluates the entire stream here, so the call takes effect before the result
            // expression below is built. Its value is discarded.
            env.lookupVariable(BuiltinTerms.xxxx.m46404).apply(env.lookupVariable(BuiltinTerms.xxxx.m47840).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Calls m46404 in the same way with the value of z147841, again forcing every solution
            // and discarding the result. This comes after the m46360 call.
            env.lookupVariable(BuiltinTerms.xxxx.m46404).apply(env.lookupVariable(BuiltinTerms.xxxx.z147841).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // The result is z146499 applied to two arguments. The first is m46406 applied to
            // z146407(m46408()) and the constant m47842. The second is z146501 applied to
            // z146433(m46360) and z146433(z146555). Each cross with Compound.consFunc conses a
            // value onto the list to its right, so these nested calls build the argument lists.
            return env.lookupVariable(BuiltinTerms.xxxx.z146499).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46406).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146407).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46408).apply(Compound.nil, null, globals).cross(Compound.consFunc,
            Compound.nil), null, globals).cross(Compound.consFunc,
            (BuiltinTerms.xxxxx.m47842).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z146501).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146433).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46360).cross(Compound.consFunc,
            Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z146433).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146555).cross(Compound.consFunc,
            Compound.nil), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// First step of alternative 0. It accepts only a compound whose functor is z146367 and
        /// passes that term's argument list on. For anything else it returns the empty stream,
        /// which call_pat_0 reads as a failed match.
        /// </summary>
        public Flowable call_Fpat_0(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            // wfeFunctorCheckExpression returns the term when its functor matches and null
            // otherwise. The returned term is cast to Compound, and its cdr is the list of
            // arguments.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.z146367)) != null)
            {
                return call_Fpat_7(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_1(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.m46370)) != null)
            {
                return call_Fpat_22(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.z146367)) != null)
            {
                return call_Fpat_34(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_3(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.m46370)) != null)
            {
                return call_Fpat_49(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_4(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.z146367)) != null)
            {
                return call_Fpat_61(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_5(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.m46370)) != null)
            {
                return call_Fpat_65(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// This is the catch-all pattern. It ignores expr, binds nothing and hands back the
        /// caller's frame, which is PairFrame.nil from call_pat_0.
        /// </summary>
        public Flowable call_Fpat_6(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Matches the first of alternative 0's four arguments through call_Fpat_8. Each resulting
        /// frame is then passed, with the remaining arguments, to label 5, which runs call_Fpat_10.
        /// </summary>
        public Flowable call_Fpat_7(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            // An empty argument list fails at once, so a z146367 term with no arguments never
            // matches alternative 0.
            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_8(lexpr.car, cframe, env, globals);

                java_text_DateFormat_format tmp = this;
                // flatmap hands each frame from the first-argument match to a
                // GenericInternalFunction. That function re-enters call with label 5, so state
                // carries the tail of the list, the environment and globals.
                return matchresult.flatmap(new GenericInternalFunction(tmp, 5, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument of alternative 0 must itself be a compound with functor m46364.
        /// call_Fpat_9 then splits its two components.
        /// </summary>
        public Flowable call_Fpat_8(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.m46364)) != null)
            {
                return call_Fpat_9(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two components of the m46364 term: the first to m46360 and the second to
        /// z146361. Either component may be any term.
        /// </summary>
        public Flowable call_Fpat_9(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            // Exactly two components are required. An m46364 term with one component or three
            // fails here and yields the empty stream.
            if (lexpr.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46360, lexpr.car));
                lexpr = lexpr.cdr;
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146361, lexpr.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches alternative 0's second argument. It binds the argument to m46720, filters
        /// through the z13921 guard in call_Fpat_12, and sends the remaining arguments on through
        /// label 4 to call_Fpat_14.
        /// </summary>
        public Flowable call_Fpat_10(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                // call_Fpat_11 always succeeds in binding. Whether the frame survives depends only
                // on the guard that call_Fpat_12 runs.
                Flowable matchresult = call_Fpat_12(call_Fpat_11(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                return matchresult.flatmap(new GenericInternalFunction(tmp, 4, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Adds a binding of m46720 to the argument and returns the frame. It never fails, so any
        /// check on the value is left to the guard that follows.
        /// </summary>
        public Flowable call_Fpat_11(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46720, exp));

            return cframe;
        }

        /// <summary>
        /// Runs the guard call_Fpat_13 against the frame. If the guard gives no answer, the match
        /// fails. If it gives one answer, the frame is kept unless that answer is Globals.FALSE. If
        /// it gives several answers, call label 0 keeps one copy of the frame per non-FALSE answer.
        /// For example, answers TRUE, FALSE, TRUE give the frame twice.
        /// </summary>
        public Flowable call_Fpat_12(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            // The frame is adjoined to env so that the guard can look up m46720. The cast assumes
            // matchresult is a Frame, which call_Fpat_11 returns.
            result = call_Fpat_13(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                // A singleton result is compared by reference with Globals.FALSE. Any other single
                // value counts as success and passes the original frame through unchanged.
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                // When there are several answers, each one goes through call label 0. There FALSE
                // yields the empty stream and any other value yields the saved frame held in
                // state[0].
                result = result.flatmap(new GenericInternalFunction(tmp, 0, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// The guard for m46720 in alternative 0. It applies m47764 to the bound value and to the
        /// result of z147765 applied to the constant z13921.
        /// </summary>
        public Flowable call_Fpat_13(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46720).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.z13921).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matches alternative 0's third argument. It binds the argument to z146721 and filters
        /// through the m36046 guard. The rest goes to label 3, which runs call_Fpat_18.
        /// </summary>
        public Flowable call_Fpat_14(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_16(call_Fpat_15(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                return matchresult.flatmap(new GenericInternalFunction(tmp, 3, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds z146721 to the argument unconditionally. The guard in call_Fpat_16 decides whether
        /// the frame survives.
        /// </summary>
        public Flowable call_Fpat_15(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146721, exp));

            return cframe;
        }

        /// <summary>
        /// Same filtering rule as call_Fpat_12, applied to the guard from call_Fpat_17. When there
        /// are several guard answers, they go through call label 1.
        /// </summary>
        public Flowable call_Fpat_16(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_17(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 1, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// The guard for z146721. It applies m47764 to the bound value and to z147765 applied to
        /// the constant m36046.
        /// </summary>
        public Flowable call_Fpat_17(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146721).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.m36046).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matches the last argument of alternative 0. Exactly one argument must remain, and it is
        /// bound to z147029 and guarded. No flatmap follows because no further arguments are
        /// expected, so this step's stream is the final stream for alternative 0.
        /// </summary>
        public Flowable call_Fpat_18(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            // This condition also sets alternative 0's total arity at four. With five arguments,
            // two would remain here and the match would fail.
            if (lexpr != Compound.nil && lexpr.cdr == Compound.nil)
                return call_Fpat_20(call_Fpat_19(lexpr.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_19(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z147029, exp));

            return cframe;
        }

        /// <summary>
        /// Filters the z147029 frame by the guard from call_Fpat_21. When there are several guard
        /// answers, they go through call label 2.
        /// </summary>
        public Flowable call_Fpat_20(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_21(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 2, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// The guard for z147029. It applies m47764 to the bound value and to z147765 applied to
        /// the constant z147775.
        /// </summary>
        public Flowable call_Fpat_21(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z147029).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.z147775).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// First step after the m46370 functor check for alternative 1. Unlike alternative 0, the
        /// first argument is bound straight to m46720 with no m46364 wrapper, and it is guarded
        /// with z13921.
        /// </summary>
        public Flowable call_Fpat_22(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_24(call_Fpat_23(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                // Each surviving frame continues through label 10 to call_Fpat_26, which handles
                // the second of alternative 1's three arguments.
                return matchresult.flatmap(new GenericInternalFunction(tmp, 10, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_23(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46720, exp));

            return cframe;
        }

        public Flowable call_Fpat_24(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_25(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 6, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// Same guard expression as call_Fpat_13, evaluated against the frame built for alternative
        /// 1.
        /// </summary>
        public Flowable call_Fpat_25(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46720).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.z13921).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Second argument of alternative 1. It is bound to z146721 and guarded with m36046, and
        /// the rest goes through label 9 to call_Fpat_30.
        /// </summary>
        public Flowable call_Fpat_26(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_28(call_Fpat_27(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                // Label 9 runs call_Fpat_30, which requires that exactly one argument remains.
                // Alternative 1 therefore matches only three arguments.
                return matchresult.flatmap(new GenericInternalFunction(tmp, 9, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_27(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146721, exp));

            return cframe;
        }

        /// <summary>
        /// Same filtering rule as call_Fpat_12. When there are several answers from the
        /// call_Fpat_29 guard, they go through call label 7.
        /// </summary>
        public Flowable call_Fpat_28(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_29(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 7, new object[] { matchresult }));
            }

            return result;
        }

        public Flowable call_Fpat_29(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146721).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.m36046).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Last argument of alternative 1. Exactly one must remain, and it is bound to z147029 and
        /// guarded with z147775 through call_Fpat_33.
        /// </summary>
        public Flowable call_Fpat_30(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil && lexpr.cdr == Compound.nil)
                return call_Fpat_32(call_Fpat_31(lexpr.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_31(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z147029, exp));

            return cframe;
        }

        public Flowable call_Fpat_32(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_33(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 8, new object[] { matchresult }));
            }

            return result;
        }

        public Flowable call_Fpat_33(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z147029).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.z147775).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// First step after the z146367 functor check for alternative 2. As in alternative 0, the
        /// first argument must be an m46364 pair, and each resulting frame goes through label 16 to
        /// call_Fpat_37.
        /// </summary>
        public Flowable call_Fpat_34(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_35(lexpr.car, cframe, env, globals);

                java_text_DateFormat_format tmp = this;
                // Label 16 runs call_Fpat_37 for the second argument. That step is where this
                // alternative departs from alternative 0.
                return matchresult.flatmap(new GenericInternalFunction(tmp, 16, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Repeats the m46364 functor check of call_Fpat_8 for alternative 2. Its two components
        /// are split by call_Fpat_36.
        /// </summary>
        public Flowable call_Fpat_35(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.m46364)) != null)
            {
                return call_Fpat_36(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds m46360 and z146361 to the two components of the m46364 term. Any other component
        /// count fails.
        /// </summary>
        public Flowable call_Fpat_36(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46360, lexpr.car));
                lexpr = lexpr.cdr;
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146361, lexpr.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second argument of alternative 2. It is bound to m46720 like in alternative 0, but the
        /// guard in call_Fpat_40 is different. The rest goes through label 15 to call_Fpat_41.
        /// </summary>
        public Flowable call_Fpat_37(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_39(call_Fpat_38(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                return matchresult.flatmap(new GenericInternalFunction(tmp, 15, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_38(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46720, exp));

            return cframe;
        }

        public Flowable call_Fpat_39(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_40(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 11, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// Guard for m46720 in alternative 2. It uses the constant m47802 where call_Fpat_13 uses
        /// z13921, so a value rejected by alternative 0's guard can still match here.
        /// </summary>
        public Flowable call_Fpat_40(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46720).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.m47802).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Third argument of alternative 2. It is bound to z146721 and guarded with m36046, and the
        /// rest goes through label 14 to call_Fpat_45.
        /// </summary>
        public Flowable call_Fpat_41(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_43(call_Fpat_42(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                return matchresult.flatmap(new GenericInternalFunction(tmp, 14, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_42(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146721, exp));

            return cframe;
        }

        public Flowable call_Fpat_43(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_44(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 12, new object[] { matchresult }));
            }

            return result;
        }

        public Flowable call_Fpat_44(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146721).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.m36046).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Last argument of alternative 2. Exactly one must remain, which fixes the arity at four.
        /// It is bound to z147029 and guarded with z147775.
        /// </summary>
        public Flowable call_Fpat_45(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil && lexpr.cdr == Compound.nil)
                return call_Fpat_47(call_Fpat_46(lexpr.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_46(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z147029, exp));

            return cframe;
        }

        public Flowable call_Fpat_47(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_48(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 13, new object[] { matchresult }));
            }

            return result;
        }

        public Flowable call_Fpat_48(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z147029).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.z147775).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// First step after the m46370 functor check for alternative 3. The first argument is bound
        /// directly to m46720 and guarded with m47802 through call_Fpat_52. The rest goes through
        /// label 21.
        /// </summary>
        public Flowable call_Fpat_49(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_51(call_Fpat_50(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                return matchresult.flatmap(new GenericInternalFunction(tmp, 21, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_50(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46720, exp));

            return cframe;
        }

        public Flowable call_Fpat_51(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_52(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 17, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// Guard for m46720 in alternative 3. It applies m47764 to the value and to z147765 applied
        /// to m47802, like call_Fpat_40.
        /// </summary>
        public Flowable call_Fpat_52(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.m46720).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.m47802).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Second argument of alternative 3. It is bound to z146721 and guarded with m36046, and
        /// the rest goes through label 20 to call_Fpat_57.
        /// </summary>
        public Flowable call_Fpat_53(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_55(call_Fpat_54(lexpr.car, cframe, env, globals), env, globals);

                java_text_DateFormat_format tmp = this;
                return matchresult.flatmap(new GenericInternalFunction(tmp, 20, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_54(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146721, exp));

            return cframe;
        }

        public Flowable call_Fpat_55(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_56(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 18, new object[] { matchresult }));
            }

            return result;
        }

        public Flowable call_Fpat_56(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z146721).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.m36046).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// Last argument of alternative 3. Exactly one must remain, so the arity is three. It is
        /// bound to z147029 and guarded with z147775.
        /// </summary>
        public Flowable call_Fpat_57(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil && lexpr.cdr == Compound.nil)
                return call_Fpat_59(call_Fpat_58(lexpr.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable call_Fpat_58(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z147029, exp));

            return cframe;
        }

        public Flowable call_Fpat_59(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = null;

            result = call_Fpat_60(env.adjoin((Frame)matchresult), globals);

            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else
                if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;

            }
            else
            {
                java_text_DateFormat_format tmp = this;
                result = result.flatmap(new GenericInternalFunction(tmp, 19, new object[] { matchresult }));
            }

            return result;
        }

        public Flowable call_Fpat_60(Environment env, Globals globals)
        {
            return env.lookupVariable(BuiltinTerms.xxxx.m47764).apply(
            env.lookupVariable(BuiltinTerms.xxxx.z147029).cross(Compound.consFunc,
            env.lookupVariable(BuiltinTerms.xxxx.z147765).apply(
            ((BuiltinTerms.xxxxx.z147775).cross(Compound.consFunc,
            Compound.nil)), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);
        }

        /// <summary>
        /// First step after the z146367 functor check for alternative 4. The first argument must be
        /// an m46364 pair, and each frame goes through label 22 to call_Fpat_64.
        /// </summary>
        public Flowable call_Fpat_61(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil)
            {
                Flowable matchresult = call_Fpat_62(lexpr.car, cframe, env, globals);

                java_text_DateFormat_format tmp = this;
                // Label 22 runs call_Fpat_64. That step accepts exactly one more argument, so
                // alternative 4 matches two arguments in all.
                return matchresult.flatmap(new GenericInternalFunction(tmp, 22, new object[] { lexpr.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same m46364 check as call_Fpat_8. Alternative 4 reaches it only after alternatives 0 and
        /// 2 have both failed on this z146367 term.
        /// </summary>
        public Flowable call_Fpat_62(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, BuiltinTerms.xxxx.m46364)) != null)
            {
                return call_Fpat_63(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds m46360 and z146361 from the two components of the m46364 term. call_pat_1 later
        /// reads m46360 from these bindings.
        /// </summary>
        public Flowable call_Fpat_63(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.m46360, lexpr.car));
                lexpr = lexpr.cdr;
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146361, lexpr.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of alternative 4. Exactly one argument must remain, and it is bound to
        /// z146555 without any guard.
        /// </summary>
        public Flowable call_Fpat_64(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil && lexpr.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146555, lexpr.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The whole of alternative 5 after its functor check. The m46370 term must have exactly
        /// one argument, which is bound to z146555 without a guard. The body is the same as
        /// call_Fpat_64, but here it is applied to the full argument list.
        /// </summary>
        public Flowable call_Fpat_65(
            Compound lexpr,
            Frame cframe,
            Environment env,
            Globals globals)
        {

            if (lexpr != Compound.nil && lexpr.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(BuiltinTerms.xxxx.z146555, lexpr.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher. flatmap calls it for each item in a stream, with the label and
        /// state given when the GenericInternalFunction was created. Depending on the label, arg is
        /// a guard answer or a frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                // These twelve labels are the guard filters from the multi-answer branch of
                // call_Fpat_12, 16, 20, 24, 28, 32, 39, 43, 47, 51, 55 and 59. In each case
                // state[0] holds the frame being filtered.
                case 0:
                case 1:
                case 2:
                case 6:
                case 7:
                case 8:
                case 11:
                case 12:
                case 13:
                case 17:
                case 18:
                case 19:
                    // A FALSE answer removes the frame by returning the empty stream at once. Any
                    // other answer keeps the saved frame once.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // The remaining labels continue a match. arg is the frame produced so far, and
                // state holds the unmatched tail of the argument list, the environment and
                // globals.
                case 3:
                    // Label 3 leads from alternative 0's third argument to its last, through
                    // call_Fpat_18.
                    result = call_Fpat_18((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    // Label 4 leads from alternative 0's second argument to its third, through
                    // call_Fpat_14.
                    result = call_Fpat_14((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    // Label 5 leads from alternative 0's m46364 first argument to its second,
                    // through call_Fpat_10.
                    result = call_Fpat_10((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    // Label 9 leads from alternative 1's second argument to its last, through
                    // call_Fpat_30.
                    result = call_Fpat_30((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    // Label 10 leads from alternative 1's first argument to its second, through
                    // call_Fpat_26.
                    result = call_Fpat_26((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    // Label 14 leads from alternative 2's third argument to its last, through
                    // call_Fpat_45.
                    result = call_Fpat_45((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    result = call_Fpat_41((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    // Label 16 leads from alternative 2's m46364 first argument to its second,
                    // through call_Fpat_37.
                    result = call_Fpat_37((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    result = call_Fpat_57((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    // Label 21 leads from alternative 3's first argument to its second, through
                    // call_Fpat_53.
                    result = call_Fpat_53((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 22:
                    // Label 22 leads from alternative 4's m46364 first argument to its final
                    // z146555 binding, through call_Fpat_64.
                    result = call_Fpat_64((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            // A label outside the listed cases leaves result as null, and null is returned.
            return result;
        }
    }
}
