/*
 * Rewrites an expression of the form (m18176 x y) by pattern matching and then calling functions
 * looked up in the environment. apply binds the incoming args to the z118155 pattern. Evaluate
 * takes the head of that binding and checks it for the m18176 functor with two operands, which it
 * binds to m18172 and z118173. TranslateFieldAccess runs m18160 for its effects, then returns
 * m18162 applied to the m18178 result and a fixed constant; any other expression falls back to
 * Compound.nil.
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
    public class com_ms_win32_MSGBOXPARAMS_dwLanguageId: ClosureAtom
    {
        public com_ms_win32_MSGBOXPARAMS_dwLanguageId(Environment env): base(env)
        {
        }

        /// <summary>
        /// mmpat matches args against z118155 in the closure's captured env; Evaluate reads the
        /// returned environment, not that field.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(matched, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr;
            Flowable answer;
            Frame cframe = PairFrame.nil;
            expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            answer = MatchFieldAccess(expr, cframe, env, globals);
            if (answer != KStream.theEmptyStream)
            {
                // The head of a non-empty answer is the bound frame; the adjoined env must be the
                // one passed on, so that m18172 resolves to the first operand.
                env = env.adjoin((Frame) answer.getHead());
                return TranslateFieldAccess(env, globals);
            } else
            {
                // MatchAny returns the frame it is given, so this fallback succeeds whenever
                // PairFrame.nil is not the empty stream, and the result is then Compound.nil.
                answer = MatchAny(expr, PairFrame.nil, env, globals);
                if (answer != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) answer.getHead());
                    return Compound.nil;
                }
            }
            // Reached only when neither the field-access match nor the fallback yields a frame.
            return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable TranslateFieldAccess(Environment env, Globals globals)
        {
            // Runs only for its effects: m18160 is applied to the m19040 value, forceAllSolutions
            // is called on the result, and that result is then dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The argument list is built with cross and Compound.consFunc: first the result of
            // m18178 on the bound first operand, then the constant m19070.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19070.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (m18176 a b) the cdr is (a b), so a binds to m18172 and b to z118173; (m18176 a)
            // or (m18176 a b c) gives the empty stream, as does a null from the functor check.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
