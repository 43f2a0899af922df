/*
 * Maps a call to a result through a first rule with a fallback. apply stores the caller's
 * arguments under xxxx.m8, and EvaluateRules matches the head of that value. MatchFirstRule
 * requires WfeHelper's functor check against m30 to pass and BindArguments requires exactly two
 * arguments, bound as m26 and z127. After a match, ApplyFirstRule forces two z113 calls and
 * returns an m16 call whose list pairs m32's result on m26 with the constant xxxxx.m3300.
 * Otherwise the fallback gives Compound.nil, and Globals.FALSE is returned only when both matchers
 * yield KStream.theEmptyStream.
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
    
    public class com_ms_win32_PRINTER_INFO_5_DeviceNotSelectedTimeout : ClosureAtom 
    {
        public com_ms_win32_PRINTER_INFO_5_DeviceNotSelectedTimeout(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment nextEnv = null;
            nextEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return EvaluateRules(nextEnv, globals);
        }
        
        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable f = null;
            Frame cframe = PairFrame.nil;
            // Failure is signalled by the KStream.theEmptyStream object itself, hence the
            // reference comparison. The matcher's success value carries the binding Frame as its
            // head.
            if ((f = MatchFirstRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes m26 and z127 visible to ApplyFirstRule through
                // env.lookupVariable.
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
            // Accepts any expr by returning the incoming frame untouched, which is PairFrame.nil
            // as passed by EvaluateRules.
            return cframe;
        }
        
        public Flowable ApplyFirstRule(Environment env, Globals globals)
        {
            // The result of each z113 call is discarded. forceAllSolutions makes the effects of
            // the m3280 call and then the z12931 call happen before the return value is computed.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3280).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds the list (m32 applied to the m26 value, xxxxx.m3300) by consing onto
            // Compound.nil with Compound.consFunc and hands it to m16.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3300).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))) != null)
            {
                // On a match, the functor check returns a non-null expression whose cdr, the
                // arguments past the head, is what gets bound.
                return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two arguments bind. Given arguments (x y), the first binding gives m26
            // the value x and the second gives z127 the value y. One or three arguments return the
            // empty stream, so EvaluateRules moves on to the fallback rule.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
