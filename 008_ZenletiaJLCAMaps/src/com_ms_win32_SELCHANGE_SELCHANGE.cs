/*
 * Evaluates one input expression by trying two clauses in order. apply binds the call's arguments
 * under xxxx.m8 through MUtils.mmpat, and z14489 reads the expression back from that binding. It
 * then tests the first clause (z14491 with m4490), which accepts only a form headed by xxxx.m232
 * with exactly one argument and binds that argument to xxxx.z127. On a match the frame is adjoined
 * to the environment, and m4492 makes three calls for their effects before building the nested
 * result. Otherwise the fallback clause yields Compound.nil, and Globals.FALSE is returned only if
 * neither clause produces a frame.
 */
namespace Zenletia.JLCA.Maps
{
    #region

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;

    #endregion

    public class com_ms_win32_SELCHANGE_SELCHANGE : ClosureAtom
    {
        public com_ms_win32_SELCHANGE_SELCHANGE(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The exp parameter is not used: args are matched against xxxx.m8 on top of the closure's
        /// captured environment, so later lookups see both the captured bindings and the argument.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return z14489(env, globals);
        }

        public Flowable z14489(Environment env, Globals globals)
        {
            // The expression is the first element of the value bound to xxxx.m8, cast on the
            // assumption that it is an Sexp.
            Sexp expr = (Sexp) env.lookupVariable(xxxx.m8).getHead();
            Flowable _throtew0 = null;
            Frame cframe = PairFrame.nil;
            // A clause matches when it returns anything other than the shared empty stream,
            // compared by reference. The fallback starts from a fresh PairFrame.nil, so bindings
            // from a failed first attempt never reach it.
            if (((_throtew0 = z14491(expr, cframe, env, globals)) != (Flowable) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) _throtew0.getHead());
                return m4492(env, globals);
            }
            else if (((_throtew0 = z14493(expr, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) _throtew0.getHead());
                return Compound.nil;
            }

            return (Flowable) Globals.FALSE;
        }

        /// <summary>
        /// The fallback clause has no pattern: it returns the frame it was given unchanged, so it
        /// fails only if that frame is itself the empty stream.
        /// </summary>
        public Flowable z14493(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Each of the first three statements passes a one-element list, such as (value of
        /// xxxx.m4462), to xxxx.z113. It forces every solution so that work is carried out here, in
        /// this order, before the result is built. The returned streams are discarded.
        /// </summary>
        public Flowable m4492(Environment env, Globals globals)
        {
            env.lookupVariable(xxxx.z113)
               .apply(env.lookupVariable(xxxx.m4462).cross(
                                                         (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
                    , null
                    , globals).forceAllSolutions();
            env.lookupVariable(xxxx.z113)
               .apply(env.lookupVariable(xxxx.z14181).cross(
                                                           (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
                    , null
                    , globals).forceAllSolutions();
            env.lookupVariable(xxxx.z113)
               .apply(env.lookupVariable(xxxx.z14463).cross(
                                                           (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
                    , null
                    , globals).forceAllSolutions();
            // Each x.cross(consFunc, tail) conses x onto tail, so the nesting evaluates inside out
            // to m234(z1235(m16(z117(m18()), xxxxx.m4464), m236())). Here m18 and m236 receive
            // empty argument lists, m16 and z1235 receive two arguments each, and m234 receives
            // one.
            return env.lookupVariable(xxxx.m234).apply(
                         env.lookupVariable(xxxx.z1235).apply(
                                                             env.lookupVariable(xxxx.m16)
                                                                .apply(
                                                                      env.lookupVariable(xxxx.z117)
                                                                         .apply(
                                                                               env.lookupVariable(xxxx.m18)
                                                                                  .apply((Compound) Compound.nil, null
                                                                                       , globals)
                                                                                  .cross(
                                                                                      (InternalFunction) Compound
                                                                                          .consFunc, (Flowable) Compound.nil)
                                                                             , null
                                                                             , globals)
                                                                         .cross(
                                                                             (InternalFunction) Compound.consFunc, ((Sexp
                                                                                                                  ) xxxxx
                                                                                                                  .m4464)
                                                                                                             .cross(
                                                                                                                 (InternalFunction) Compound.
                                                                                                                     consFunc, (Flowable) Compound.nil))
                                                                           , null
                                                                           , globals)
                                                                .cross(
                                                                    (InternalFunction) Compound.consFunc, env
                                                                      .lookupVariable(xxxx.m236).apply(
                                                                                                      (Compound)
                                                                                                      Compound.nil
                                                                                                    , null, globals)
                                                                                                .cross(
                                                                                                    (InternalFunction)
                                                                                                    Compound.consFunc,
                                                                                                    (Flowable) Compound.
                                                                                                                    nil))
                                                              , null
                                                              , globals)
                       .cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }

        /// <summary>
        /// This is the first clause's head test. A non-null result from wfeFunctorCheckExpression
        /// against xxxx.m232 is treated as a Compound, and only its cdr, the argument list after
        /// the head, goes to m4490.
        /// </summary>
        public Flowable z14491(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m232)) != null)
            {
                return m4490(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The argument list must be non-empty and its tail must be Compound.nil by reference,
        /// meaning exactly one argument. For (a) it binds xxxx.z127 to a and returns the extended
        /// frame. For () or (a b) it returns the empty stream, which makes z14489 try the fallback.
        /// </summary>
        public Flowable m4490(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp != (Compound) Compound.nil && object.ReferenceEquals(exp.cdr, Compound.nil))
                {
                    cframe = cframe.addBinding(new Binding(xxxx.z127, (Flowable) exp.car));
                    return cframe;
                }

                return KStream.theEmptyStream;
            }
        }
    }
}
