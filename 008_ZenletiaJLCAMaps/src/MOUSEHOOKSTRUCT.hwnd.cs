/*
 * Maps an m18176 form with exactly two arguments, binding the first to m18172 and the second to
 * z118173, then builds a result from closures in the environment. It matches the dwExtraInfo map
 * step for step. The only difference is the constant paired in TranslateFieldAccess: m4974 instead
 * of z118815. Input that fails the match maps to Compound.nil through MatchAny, and Globals.FALSE
 * is returned only if that fallback also gives the empty stream.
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
    public class com_ms_win32_MOUSEHOOKSTRUCT_hwnd : ClosureAtom
    {
        public com_ms_win32_MOUSEHOOKSTRUCT_hwnd(Environment env) : base(env)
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
            // The match result is tested by reference against KStream.theEmptyStream. Success
            // means its head is a Frame to adjoin, so later lookups of m18172 see the first
            // argument.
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
            // Forces all solutions of m18160 applied to a one-item list of the value of m18804.
            // The output is discarded and serves only as a side step ahead of the return.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18178 receives a one-item list holding the first argument, looked up as m18172. Its
            // result followed by the constant m4974 forms the two-item argument list for m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4974.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2. For (m18176 a b), a binds to m18172 and b to z118173,
            // while any other count yields the empty stream.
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
