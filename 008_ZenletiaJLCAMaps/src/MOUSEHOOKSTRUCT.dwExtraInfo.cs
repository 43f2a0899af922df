/*
 * Maps an m18176 form with exactly two arguments to a value built from environment closures. apply
 * binds the input under z118155. Evaluate takes its head and tries MatchFieldAccess, which binds
 * the first argument to m18172 and the second to z118173. On a match the frame is adjoined and
 * TranslateFieldAccess runs. Otherwise MatchAny maps the input to Compound.nil, with Globals.FALSE
 * only if that also gives the empty stream.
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
    public class com_ms_win32_MOUSEHOOKSTRUCT_dwExtraInfo : ClosureAtom
    {
        public com_ms_win32_MOUSEHOOKSTRUCT_dwExtraInfo(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(bound, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable r = null;
            Frame frame = PairFrame.nil;
            // Only KStream.theEmptyStream, compared by reference, counts as a failed match. Any
            // other result has its head cast to Frame and adjoined before translating.
            if ((r = MatchFieldAccess(expr, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)r.getHead());
                return TranslateFieldAccess(env, globals);
            }
            else if ((r = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)r.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable TranslateFieldAccess(Environment env, Globals globals)
        {
            // Runs m18160 on a one-item list holding the value of m18804 and forces every
            // solution. The value is thrown away, so only its effects matter, and they happen
            // before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18178 is applied to a one-item list holding the first argument, read back through
            // m18172 from the adjoined frame. Its result is paired with the constant z118815 to
            // form the two-item argument list for m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118815.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the head is not m18176. Otherwise cdr
            // drops the functor and leaves only the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Both bindings need exactly two arguments. For (m18176 a b), a goes to m18172 and b
            // to z118173. One or three arguments yield the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
