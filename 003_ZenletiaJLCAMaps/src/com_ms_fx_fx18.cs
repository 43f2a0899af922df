/*
 * Dispatches a closure call in the same shape as the other rule-based maps, but with a single rule
 * and a default: apply binds the arguments to m79940 via mmpat, and evaluate tries matchFirstRule,
 * then matchDefaultRule. Neither rule inspects the expression; each returns the frame it is given.
 */
namespace Zenletia.JLCA.Maps
{
    using System.Runtime;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
    
    
    public class com_ms_fx_fx18 : ClosureAtom
    {
        public com_ms_fx_fx18(Environment env)
                : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment expr = null;
            expr = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m79940, 
                    args, 
                    env);
            return evaluate(expr, globals);
        }
        
        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Symbols.m79940).getHead();
            Frame cframe = PairFrame.nil;
            Flowable firstMatch;
            // matchFirstRule returns PairFrame.nil untested, so z180181 is applied with no
            // arguments unless that frame compares equal to the empty stream; only then is the
            // default tried.
            firstMatch = matchFirstRule(expr, PairFrame.nil, env, globals);
            if (!(firstMatch == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(firstMatch.getHead())));
                return env.lookupVariable(Symbols.z180181).apply(Compound.nil, null, globals);
            }
            else
            {
                Flowable defaultMatch;
                defaultMatch = matchDefaultRule(expr, PairFrame.nil, env, globals);
                if (!(defaultMatch == KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(defaultMatch.getHead())));
                    return Compound.nil;
                }
                else
                {
                    // Reached only if both rules return the empty stream, which, with
                    // PairFrame.nil passed to each, depends solely on that one comparison.
                    return Globals.FALSE;
                }
            }
        }
        
        public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Behaves like matchDefaultRule: with no functor or argument check, any expression matches
        /// and no bindings are added.
        /// </summary>
        public Flowable matchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
