/*
 * Matches an argument list against a fixed pattern, then tests the bound expression against three
 * shapes in order and builds a result for the first that fits. apply binds the arguments into a
 * new environment and passes it to m14764, which reads the bound expression and runs the matchers.
 * Each matcher returns either a Frame of new bindings or KStream.theEmptyStream on failure. On
 * success the first frame is adjoined to the environment, and the result is built from variables
 * looked up there. One matcher continues through flatmap, so call dispatches label 0 back into
 * this class to match the remaining arguments against each frame.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;

    /// <summary>
    /// A ClosureAtom whose apply is the entry point; it also acts as the DelayedCallInterface for
    /// its own deferred matching step.
    /// </summary>
    public class com_ms_com_IAccessible_getAccHelp : ClosureAtom
    {
        /// <summary>
        /// Passes env to the ClosureAtom base; apply later binds arguments relative to this.env.
        /// </summary>
        public com_ms_com_IAccessible_getAccHelp(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;

            // MUtils.mmpat binds the pattern xxxx.m13096 against args, using this.env as the
            // surrounding environment.
            env = MUtils.mmpat(xxxx.m13096, args, this.env);
            return this.m14764(env, globals);

        }

        public Flowable m14764(Environment env, Globals globals)
        {
            // Only the head of the value bound to xxxx.m13096 is tested by the matchers below.
            Sexp obj = env.lookupVariable(xxxx.m13096).getHead();
            Flowable objvar;
            // Each matcher starts from the empty frame, so bindings from a failed attempt never
            // carry into the next one.
            Frame frame = PairFrame.nil;

            // Order matters: the xxxx.m13122 form is tried first, then xxxx.z113167, then z114773,
            // which ignores the expression; FALSE is returned only when all three fail.
            if ((objvar = this.z114769(obj, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used, even if flatmap produced
                // several.
                env = env.adjoin((Frame)objvar.getHead());
                // Calls xxxx.m13124 with two arguments. The first is xxxx.m13164 applied to
                // xxxx.z113129 of the m13158 binding and to xxxxx.m14770. The second is
                // xxxx.m13126 applied to xxxx.z113129 of the m13132 binding. Each cross with
                // Compound.consFunc prepends one element, and Compound.nil closes each list.
                return 
                env.lookupVariable(xxxx.m13124).apply(
                    env.lookupVariable(xxxx.m13164).apply(
                        env.lookupVariable(xxxx.z113129).apply(
                            env.lookupVariable(xxxx.m13158).cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil),
                            null,
                            globals).cross(
                            (InternalFunction)Compound.consFunc,
                            xxxxx.m14770.cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil)),
                        null,
                        globals).cross(
                    (InternalFunction)Compound.consFunc,
                    env.lookupVariable(xxxx.m13126).apply(
                        env.lookupVariable(xxxx.z113129).apply(
                            env.lookupVariable(xxxx.m13132).cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil),
                            null,
                            globals).cross(
                            (InternalFunction)Compound.consFunc,
                            (Flowable)Compound.nil),
                        null,
                        globals).cross(
                        (InternalFunction)Compound.consFunc,
                        (Flowable)Compound.nil)),
                    null,
                    globals);
            }
            else if ((objvar = this.m14772(obj, frame, env, globals)) != KStream.theEmptyStream)
            {
                // At this point the frame holds only the xxxx.m13132 binding set by z114771.
                env = env.adjoin((Frame)objvar.getHead());
                // Calls xxxx.m13168 with four arguments: FALSE, xxxx.z113169 of m13170(),
                // xxxxx.m14770, and xxxx.m13172 on two values. The first of those is xxxx.z113173
                // over m13174(), z113175 of MUtils.theexecuting on a one-element compound and the
                // m13132 binding, and m13100(m4976). The second is m13100(m2582).
                return 
                env.lookupVariable(xxxx.m13168).apply(
                    Globals.FALSE.cross(
                        (InternalFunction)Compound.consFunc,
                        env.lookupVariable(xxxx.z113169).apply(
                            env.lookupVariable(xxxx.m13170).apply(
                                (Compound)Compound.nil,
                                null,
                                globals).cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil),
                            null,
                            globals).cross(
                            (InternalFunction)Compound.consFunc,
                            xxxxx.m14770.cross(
                                (InternalFunction)Compound.consFunc,
                                env.lookupVariable(xxxx.m13172).apply(
                                    env.lookupVariable(xxxx.z113173).apply(
                                        env.lookupVariable(xxxx.m13174).apply(
                                            (Compound)Compound.nil,
                                            null,
                                            globals).cross(
                                            (InternalFunction)Compound.consFunc,
                                            env.lookupVariable(xxxx.z113175).apply(
                                                MUtils.theexecuting(
                                                    new Compound(
                                                        xxxx.m13176,
                                                        (Compound)Compound.nil),
                                                    env.lookupVariable(xxxx.m13132)).cross(
                                                    (InternalFunction)Compound.consFunc,
                                                    (Flowable)Compound.nil),
                                                null,
                                                globals).cross(
                                                (InternalFunction)Compound.consFunc,
                                                env.lookupVariable(xxxx.m13100).apply(
                                                    xxxxx.m4976.cross(
                                                        (InternalFunction)Compound.consFunc,
                                                        (Flowable)Compound.nil),
                                                    null,
                                                    globals).cross(
                                                    (InternalFunction)Compound.consFunc,
                                                    (Flowable)Compound.nil))),
                                        null,
                                        globals).cross(
                                        (InternalFunction)Compound.consFunc,
                                        (Flowable)Compound.nil),
                                    null,
                                    globals).cross(
                                    (InternalFunction)Compound.consFunc,
                                    env.lookupVariable(xxxx.m13100).apply(
                                        xxxxx.m2582.cross(
                                            (InternalFunction)Compound.consFunc,
                                            (Flowable)Compound.nil),
                                        null,
                                        globals).cross(
                                        (InternalFunction)Compound.consFunc,
                                        (Flowable)Compound.nil))))),
                        null,
                        globals);
            }
            else if ((objvar = this.z114773(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // In this branch no bindings are added, and the result is the empty compound
                // rather than FALSE.
                env = env.adjoin((Frame)objvar.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Ignores the expression and returns the incoming frame unchanged, so it matches any input
        /// as long as that frame is not the empty stream.
        /// </summary>
        public Flowable z114773(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m14772(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // A non-null result from wfeFunctorCheckExpression for xxxx.z113167 is treated as a
            // compound whose cdr is the argument list; null makes the match fail.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
                return this.z114771((Compound)((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// Succeeds only on exactly one argument. For (a) it binds xxxx.m13132 to a; for () or (a
        /// b) it returns the empty stream.
        /// </summary>
        public Flowable z114771(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(
                    new Binding(
                        xxxx.m13132,
                        (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z114769(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor test as m14772, but for xxxx.m13122; the argument list goes on to
            // m14768.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
                return this.m14768((Compound)((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// Requires at least one argument. The first must match z114767, and every frame that
        /// produces is then extended by z114765 against the remaining arguments.
        /// </summary>
        public Flowable m14768(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable _f = this.z114767(exp.car, cframe, env, globals);
                // The state slot order (rest of list, env, globals) must match the casts in call
                // label 0; the frame itself arrives later as call's arg.
                var ig = new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals });
                // flatmap runs the deferred step once per frame from _f and joins the results, so
                // a failed first match yields the empty stream without any callback.
                return _f.flatmap((InternalFunction)ig);
            }
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// Same shape rule as z114771: with (x) as the remaining arguments it adds a binding of
        /// xxxx.m13132 to x onto the frame from z114767; any other length fails.
        /// </summary>
        public Flowable z114765(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(
                    new Binding(
                        xxxx.m13132,
                        (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests for a compound headed by xxxx.z113161 and passes its arguments to m14766.
        /// </summary>
        public Flowable z114767(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
                return this.m14766((Compound)((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m14766(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (p q), m13158 is bound to p and m13108 to q; one
            // or three arguments give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(
                    new Binding(
                        xxxx.m13158,
                        (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(
                    new Binding(
                        xxxx.m13108,
                        (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback for GenericInternalFunction. Label 0 is the only one handled, and any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {

                // arg is a frame produced by z114767 during flatmap; state supplies the leftover
                // arguments, the environment and the globals.
                case 0: retval = this.z114765((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

            }

            return retval;
        }

    }

}
