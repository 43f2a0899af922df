/*
 * A closure atom whose apply binds the argument list to Symbols.m13096 and hands the resulting
 * environment to Rewrite. Rewrite tests MatchFirstRule before MatchFallback, treats
 * KStream.theEmptyStream as no match, and adjoins the first matching frame. On the first rule it
 * calls the function bound to Symbols.m13100 with an argument list built from Terms.z115823. The
 * fallback yields Compound.nil, and Globals.FALSE is returned when nothing matches.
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
using Terms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_com_IEnumVariant : ClosureAtom
    {
        public com_ms_com_IEnumVariant(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment model_env = null;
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
                env = env.adjoin((Frame) r.getHead());
                // The argument list comes from crossing Terms.z115823 with Compound.consFunc over
                // Compound.nil, and the expression argument of apply is passed as null.
                return env.lookupVariable(Symbols.m13100).apply(((Sexp) Terms.z115823).cross((InternalFunction) Compound.consFunc,
                    Compound.nil), null, globals);
            }
            else if ((r = MatchFallback(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) r.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }


        /// <summary>
        /// Both match methods return the frame they receive unchanged, so neither of them adds
        /// bindings or inspects expr.
        /// </summary>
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
