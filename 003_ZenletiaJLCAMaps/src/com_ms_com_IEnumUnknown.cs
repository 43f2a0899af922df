/*
 * A closure atom that, when applied, binds its argument list to the pattern variable
 * Symbols.m13096 with MUtils.mmpat and rewrites the bound expression. Rewrite tries MatchFirstRule
 * and then MatchFallback. Each returns either a frame of bindings or KStream.theEmptyStream. The
 * first result other than the empty stream is adjoined to the environment before the answer is
 * produced, and Globals.FALSE comes back when neither rule matches.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_com_IEnumUnknown : ClosureAtom
    {
        public com_ms_com_IEnumUnknown(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment model_env = null;
            // The returned environment holds the bound arguments, and Rewrite reads them back
            // through Symbols.m13096 rather than taking args directly.
            model_env = MUtils.mmpat(Symbols.m13096, args, env);
            return Rewrite(model_env, globals);
        }

        public Flowable Rewrite(Environment env, Globals globals)
        {
            Sexp args = env.lookupVariable(Symbols.m13096).getHead();
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            if ((r = MatchFirstRule(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchFirstRule adds no bindings, so m13272 below is resolved through the
                // environment that was passed in.
                env = env.adjoin((Frame) r.getHead());
                return env.lookupVariable(Symbols.m13272);
            }
            else if ((r = MatchFallback(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) r.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }


        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
