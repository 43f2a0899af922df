/*
 * Chooses a result for a call by trying two rules. apply binds the argument list under xxxx.m8,
 * and EvaluateRules takes its head and tries MatchFirstRule, then MatchFallbackRule. The first
 * rule accepts only an expression that passes WfeHelper's functor check against m30 and has
 * exactly two arguments, which it binds to m26 and z127. ApplyFirstRule then forces two z113 calls
 * and returns an m16 call built from m26's value. The fallback yields Compound.nil, and
 * Globals.FALSE comes only if both matchers return KStream.theEmptyStream.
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
    
    public class com_ms_win32_PRINTER_INFO_5_Attributes : ClosureAtom 
    {
        public com_ms_win32_PRINTER_INFO_5_Attributes(Environment env) : base(env)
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
            // A failed match is the KStream.theEmptyStream object, so the test is by reference. On
            // success, the head of f is the Frame of argument bindings, adjoined here so that
            // ApplyFirstRule can look up m26.
            if ((f = MatchFirstRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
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
            // Makes no test on expr and returns the frame it is given, which is PairFrame.nil from
            // EvaluateRules.
            return cframe;
        }
        
        public Flowable ApplyFirstRule(Environment env, Globals globals)
        {
            // The two z113 calls run only for their effect, each forced to completion by
            // forceAllSolutions in this order before the result is built.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3280).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m16 applied to a two-element list: first m32 applied to a one-element list
            // of the value bound to m26, then the constant xxxxx.z13019.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13019).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means no match; otherwise the argument list after the
            // head is handed on for binding.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))) != null)
            {
                return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument count must be exactly 2. For a matched expression with arguments (a b),
            // m26 is bound to a and z127 to b. With (a b c) the length is 3, so the empty stream
            // comes back and EvaluateRules falls to the fallback rule, giving Compound.nil.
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
