/*
 * Matches an expression of the form (m18176 x y) and rewrites it by calling functions found in the
 * environment. apply binds args to the z118155 pattern. Evaluate takes the head of that value,
 * checks for the m18176 functor with exactly two operands, and adjoins a frame binding them to
 * m18172 and z118173. TranslateFieldAccess calls m18160 for its effects and returns m18162 applied
 * to the m18178 result and a fixed constant; other expressions yield Compound.nil.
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
    public class com_ms_win32_MSGBOXPARAMS_dwStyle: ClosureAtom
    {
        public com_ms_win32_MSGBOXPARAMS_dwStyle(Environment env): base(env)
        {
        }

        /// <summary>
        /// The captured env is the base for mmpat, and the environment it returns is what Evaluate
        /// works in.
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
                // The frame sits at the head of a non-empty answer; passing the adjoined env on is
                // what lets TranslateFieldAccess see m18172 bound to the first operand.
                env = env.adjoin((Frame) answer.getHead());
                return TranslateFieldAccess(env, globals);
            } else
            {
                // MatchAny just returns the frame it receives, so unless PairFrame.nil is the
                // empty stream this branch succeeds and answers Compound.nil.
                answer = MatchAny(expr, PairFrame.nil, env, globals);
                if (answer != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) answer.getHead());
                    return Compound.nil;
                }
            }
            // Only reached if both the field-access match and the fallback produce nothing.
            return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable TranslateFieldAccess(Environment env, Globals globals)
        {
            // Kept for its effects alone: forceAllSolutions is called on m18160 applied to the
            // m19040 value, and the result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Two arguments are consed together with cross: the m18178 result on the bound first
            // operand, then the constant z114791.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z114791.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (m18176 a b), a binds to m18172 and b to z118173; one or three operands, or a
            // failed functor check, return the empty stream.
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
