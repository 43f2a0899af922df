/*
 * Handles one expression with two ordered clauses, neither of which inspects it. The first clause,
 * z14509, returns its frame unchanged, so m4510 runs unless that frame is the empty stream. m4510
 * passes the value of xxxx.z14511 to xxxx.z113 for its effects and returns m16(z117(m18()),
 * xxxxx.m4512). The fallback z14513, reached only if the first clause fails, yields Compound.nil,
 * and Globals.FALSE is the last resort.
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

    public class com_ms_win32_SENDASYNCPROC : ClosureAtom
    {
        public com_ms_win32_SENDASYNCPROC(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// args are bound under xxxx.m8 over the captured environment, and m4508 reads the
        /// expression back as the head of that binding.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return m4508(env, globals);
        }

        public Flowable m4508(Environment env, Globals globals)
        {
            Sexp expr = (Sexp) env.lookupVariable(xxxx.m8).getHead();
            Flowable _throtew0 = null;
            Frame cframe = PairFrame.nil;
            // Both clauses start from a fresh PairFrame.nil, and any result other than the shared
            // empty stream counts as a match.
            if (((_throtew0 = z14509(expr, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) _throtew0.getHead());
                return m4510(env, globals);
            }
            else if (((_throtew0 = z14513(expr, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) _throtew0.getHead());
                return Compound.nil;
            }

            return (Flowable) Globals.FALSE;
        }

        public Flowable z14513(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m4510(Environment env, Globals globals)
        {
            // forceAllSolutions drains the stream returned by xxxx.z113, so its work happens
            // before the result is computed. The stream itself is discarded.
            env.lookupVariable(xxxx.z113)
               .apply(env.lookupVariable(xxxx.z14511).cross(
                                                           (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
                    , null
                    , globals).forceAllSolutions();
            // Inside out: m18 gets an empty argument list, and its result becomes z117's only
            // argument. m16 then receives z117's result followed by the constant xxxxx.m4512.
            return env.lookupVariable(xxxx.m16).apply(
                         env.lookupVariable(xxxx.z117).apply(
                                                            env.lookupVariable(xxxx.m18)
                                                               .apply((Compound) Compound.nil, null, globals)
                                                               .cross((InternalFunction) Compound.consFunc
                                                                    , (Flowable) Compound.nil), null, globals)
                                                 .cross(
                                                     (InternalFunction) Compound.consFunc, ((Sexp) xxxxx.m4512)
                                                     .cross(
                                                         (InternalFunction) Compound.consFunc
                                                         , (Flowable) Compound.nil))
                       , null
                       , globals);
        }

        /// <summary>
        /// Accepts any expression: the frame comes back unchanged and no bindings are added.
        /// </summary>
        public Flowable z14509(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
