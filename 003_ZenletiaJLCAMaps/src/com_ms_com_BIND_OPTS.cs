/*
 * Rewrites a call into an application of the function bound to m13100 on a fixed constant. apply
 * binds the call's arguments under m13096 with MUtils.mmpat, and ApplyRules tries its matchers in
 * order against the head of that binding. A non-empty-stream result selects a rule, and its frame
 * is adjoined to the environment before the replacement is built.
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
    public class com_ms_com_BIND_OPTS : ClosureAtom
    {
        public com_ms_com_BIND_OPTS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // ApplyRules looks up m13096 again, so the variable bound here must match that name.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return ApplyRules(matchEnv, globals);
        }

        public Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp tmpExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable tmpStream = null;
            // Rules run in order: MatchReplacement first, then the catch-all MatchAny returning
            // Compound.nil, and Globals.FALSE only when neither yields a frame.
            if ((tmpStream = MatchReplacement(tmpExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpStream.getHead());
                // Crossing z113287 with Compound.consFunc onto Compound.nil builds the one-element
                // list (z113287), which is passed as the whole argument list to the function bound
                // to m13100.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(
                    ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113287).cross(Compound.consFunc, Compound.nil), null, globals);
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

        public Flowable MatchReplacement(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Ignores the expression and returns the given frame, so this rule adds no bindings.
            return cframe;
        }
    }
}
