/*
 * Rewrites a matched argument expression. apply binds the incoming args under m8, and Translate
 * takes the head of that binding. Translate first tries MatchFieldAccess, which needs a compound
 * passing the m30 functor check followed by exactly two parts, bound as m26 and z127. On success
 * the frame is adjoined to the environment, and BuildReplacement combines m26 with the constant
 * m1054. Any other argument falls through to the catch-all branch, which returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmBreakChar : ClosureAtom
    {

        public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmBreakChar(Environment env) : base(env)
        {


        }



        /// <summary>
        /// Entry point when the closure is applied. The environment produced by mmpat is the only
        /// input Translate reads, so the match must bind m8.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return Translate(matchedEnv, globals);
        }



        public Flowable Translate(Environment env, Globals globals)
        {
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable result = null;
            Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match is anything other than theEmptyStream. The bindings made by
            // BindFieldAccessParts are then taken back out through getHead and adjoined to the
            // environment.
            if ((result = MatchFieldAccess(argument, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)result.getHead()));
                return BuildReplacement(env, globals);
            }
            else if ((result = MatchAnything(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)result.getHead()));
                // MatchAnything passes the frame through unchanged, so every argument that fails
                // the field-access test yields Compound.nil here. Globals.FALSE is reached only if
                // that frame compares equal to theEmptyStream.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }


        public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable BuildReplacement(Environment env, Globals globals)
        {

            // Applies z113 to a one-element list of the value of z1523 and forces all solutions
            // first. Its returned stream is dropped, so the call is kept only for its effects.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Applies m32 to a one-element list of m26, then applies m16 to a two-item list of
            // that result followed by m1054. With m26 bound to x, m16 receives (m32 result of x,
            // m1054).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1054).cross(Compound.consFunc, Compound.nil))
                    , null, globals);
        }



        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp functorExpression = null;
            if ((functorExpression = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindFieldAccessParts(((Compound)functorExpression).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Flowable BindFieldAccessParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                        // The part list must have length two. For (x y), m26 takes x and z127
                        // takes y. Any other length returns theEmptyStream, so Translate uses its
                        // fallback.
                        if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


    }
}
