/*
 * Rewrites a call by binding its arguments into a match environment and running a fixed order of
 * rules over the bound expression. apply builds that environment with MUtils.mmpat under the
 * variable m13096, and ApplyRules takes the head of that binding and tries each matcher in turn.
 * The first matcher whose result is not the empty stream wins: its frame is adjoined to the
 * environment before the result is read.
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
    public class com_ms_com_AnsiStringMarshaller : ClosureAtom
    {
        public com_ms_com_AnsiStringMarshaller(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // ApplyRules reads the same variable m13096 back, so both places must name it alike.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return ApplyRules(matchEnv, globals);
        }

        public Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp tmpExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable tmpStream = null;
            // Order matters: MatchReplacement is tried first and yields the value bound to m13272,
            // then the catch-all MatchAny yields Compound.nil, and Globals.FALSE comes back only
            // if neither produces a frame.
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
            // Accepts any expression without inspecting it and returns the incoming frame
            // unchanged, adding no bindings.
            return cframe;
        }

        public Flowable MatchReplacement(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
