/*
 * Rewrites a call by matching its arguments and returning a value found in the environment. apply
 * binds the arguments under m13096 with MUtils.mmpat, then ApplyRules matches the head of that
 * binding against its rules in order. A matcher signals failure by returning the empty stream; on
 * success its frame is adjoined before the value bound to m13272 is looked up.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_com_AnsiStringRef : ClosureAtom
    {
        public com_ms_com_AnsiStringRef(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // The variable m13096 is read again in ApplyRules, so the two names must stay the
            // same.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return ApplyRules(matchEnv, globals);
        }

        public Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp tmpExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable tmpStream = null;
            // MatchReplacement is tried before the catch-all MatchAny; Compound.nil is the
            // catch-all result and Globals.FALSE is returned only when both give the empty stream.
            if ((tmpStream = MatchReplacement(tmpExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpStream.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
            }
            else if ((tmpStream = MatchAny(tmpExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpStream.getHead());
                return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Matches without looking at the expression: the frame it was given comes back unchanged,
        /// with no new bindings.
        /// </summary>
        public Flowable MatchReplacement(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
