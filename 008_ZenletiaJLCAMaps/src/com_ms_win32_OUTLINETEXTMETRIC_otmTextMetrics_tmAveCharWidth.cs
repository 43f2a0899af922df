/*
 * Rewrites a matched argument expression. apply matches the incoming args against the pattern key
 * m8, and Translate takes the head of that binding. Translate first tries MatchFieldAccess, which
 * accepts a compound passing the m30 functor check whose remaining list has exactly two parts, and
 * binds those parts as m26 and z127. On success the frame is adjoined to the environment, and
 * BuildReplacement builds the result from m26 and the constant m1044. Otherwise the catch-all
 * branch returns Compound.nil.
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

    public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmAveCharWidth : ClosureAtom
    {

        public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmAveCharWidth(Environment env) : base(env)
        {


        }



        /// <summary>
        /// Entry point when the closure is applied. Translate reads only the environment that mmpat
        /// produces, so m8 has to be bound by this match.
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
            // Anything other than theEmptyStream counts as a match, and the frame built by
            // BindFieldAccessParts is then read back through getHead.
            if ((result = MatchFieldAccess(argument, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)result.getHead()));
                return BuildReplacement(env, globals);
            }
            else if ((result = MatchAnything(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)result.getHead()));
                // MatchAnything returns the frame it is given, so an argument that fails the
                // field-access test ends here with Compound.nil. Globals.FALSE is reached only if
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

            // Applies z113 to a one-element list holding the value of z1523 and forces all its
            // solutions before the result is built. The stream it returns is discarded, so only
            // the effects of the call matter.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Applies m32 to a one-element list of m26, pairs that result with a one-element list
            // of m1044, and applies m16 to the pair. For m26 = x, this is m16 applied to (m32
            // result of x, m1044).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1044).cross(Compound.consFunc, Compound.nil))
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
                        // Exactly two parts are required. For a remaining list (x y), m26 is bound
                        // to x and z127 to y. A list of one or three parts yields theEmptyStream
                        // and sends Translate to its fallback.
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
