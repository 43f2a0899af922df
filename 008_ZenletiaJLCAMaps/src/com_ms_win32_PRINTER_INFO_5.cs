/*
 * Chooses a result for a call by trying two rules in turn. apply binds the argument list under
 * xxxx.m8, and EvaluateRules then tries MatchFirstRule and after it MatchFallbackRule; the first
 * whose result is not KStream.theEmptyStream wins. A first-rule match runs ApplyFirstRule, a
 * fallback match yields Compound.nil, and no match yields Globals.FALSE.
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
    
    public class com_ms_win32_PRINTER_INFO_5 : ClosureAtom 
    {
        public com_ms_win32_PRINTER_INFO_5(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment nextEnv = null;
            // Binds the incoming arguments in an environment built from the closure's captured
            // env, so EvaluateRules reads them back through xxxx.m8.
            nextEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return EvaluateRules(nextEnv, globals);
        }
        
        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable f = null;
            // A matcher reports failure by returning the KStream.theEmptyStream object itself,
            // which is why this is a reference test. On success, the head of its result is the
            // Frame adjoined to env before the rule body runs.
            if ((f = MatchFirstRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame) f.getHead()));
                return ApplyFirstRule(env, globals);
            }
            else
            {
                if ((f = MatchFallbackRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame) f.getHead()));
                    return Compound.nil;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        
        public Flowable MatchFallbackRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable ApplyFirstRule(Environment env, Globals globals)
        {
            // Both z113 calls run only for their effect. forceAllSolutions drives each one to
            // completion, in this order, before the returned call is built.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3280).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m16 applied to a two-element list. Its first element is z117 applied to a
            // one-element list holding m18's result on an empty argument list; its second is the
            // constant xxxxx.z13281. Each cross with Compound.consFunc conses a value onto the
            // tail it is given.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13281).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Makes no test on expr and hands back the frame it is given, which is PairFrame.nil when
        /// called from EvaluateRules.
        /// </summary>
        public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
