/*
 * Evaluates one expression by trying two clauses in order. The first (m4500 with z14499) accepts
 * only a form headed by xxxx.m30 with exactly two arguments, binding the first to xxxx.m26 and the
 * second to xxxx.z127. z14501 then makes the same three effect calls through xxxx.z113 and builds
 * its result from the bound first argument. If that clause fails, the fallback yields
 * Compound.nil, and Globals.FALSE is returned only when neither clause matches.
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

    public class com_ms_win32_SELCHANGE_seltyp : ClosureAtom
    {
        public com_ms_win32_SELCHANGE_seltyp(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// apply binds args under xxxx.m8 on top of the captured environment, and m4498 reads the
        /// expression back as the head of that binding.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return m4498(env, globals);
        }

        public Flowable m4498(Environment env, Globals globals)
        {
            Sexp expr = (Sexp) env.lookupVariable(xxxx.m8).getHead();
            Flowable _throtew0 = null;
            Frame cframe = PairFrame.nil;
            // A clause matches when it returns something other than KStream.theEmptyStream. The
            // fallback starts from a fresh PairFrame.nil, so bindings from a failed first attempt
            // are not carried over.
            if (((_throtew0 = m4500(expr, cframe, env, globals)) != (Flowable) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) _throtew0.getHead());
                return z14501(env, globals);
            }
            else if (((_throtew0 = z14503(expr, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) _throtew0.getHead());
                return Compound.nil;
            }

            return (Flowable) Globals.FALSE;
        }

        /// <summary>
        /// The fallback has no pattern: it returns its frame unchanged and fails only if that frame
        /// is the empty stream.
        /// </summary>
        public Flowable z14503(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z14501(Environment env, Globals globals)
        {
            // The three calls pass one-element lists to xxxx.z113 and force every solution, so
            // their work completes in this order before the result is built.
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
            // xxxx.m26 is read from the frame adjoined in m4498, so it holds the matched form's
            // first argument. For a form headed by the functor with arguments (a b), the value is
            // m16(m32(a), xxxxx.m4502).
            return env.lookupVariable(xxxx.m16).apply(
                         env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26)
                                                               .cross(
                                                                     (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
                                                       , null
                                                       , globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx
                                                                                                                   .m4502)
                                                                                                              .cross(
                                                                                                                  (InternalFunction) Compound
                                                                                                                      .consFunc, (Flowable) Compound.nil))
                       , null
                       , globals);
        }

        public Flowable m4500(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the head test for xxxx.m30. On success only the cdr, the argument list, goes
            // to z14499.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m30)) != null)
            {
                return z14499(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable z14499(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                // Length() == 2 rejects both shorter and longer lists, so the two car reads below
                // never run past the end of the list.
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(xxxx.m26, (Flowable) exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(xxxx.z127, (Flowable) exp.car));
                    exp = exp.cdr;
                    return cframe;
                }

                return KStream.theEmptyStream;
            }
        }
    }
}
