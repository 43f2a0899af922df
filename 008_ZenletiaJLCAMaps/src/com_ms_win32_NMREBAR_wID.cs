/*
 * A closure that matches an expression whose functor is xxxx.m18176, binds its two arguments to
 * xxxx.m18172 and xxxx.z118173, and expands it. Expand yields m18162(m18178(m18172), xxxxx.m3876).
 * Everything else, including the functor checked and the binding order, follows the same route as
 * the uBand closure; only the constant in the expansion differs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMREBAR_wID : ClosureAtom {
    public com_ms_win32_NMREBAR_wID(Environment env) : base(env) { }
    /// <summary>
    /// mmpat binds the raw argument list to z118155 on top of the captured env. Dispatch looks it
    /// up there.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment e = null;
        e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return Dispatch(e, globals);
    }
    public Flowable Dispatch(Environment env, Globals globals)
    {
        // The first element of the argument list is the expression tested.
        Sexp s = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
        Flowable rest = null;
        Frame answer = PairFrame.nil;
        // The bindings from BindArguments only become visible to Expand after the frame is
        // adjoined here.
        if((rest = MatchPattern(s,  answer, env,  globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)rest.getHead()) ;
            return Expand(env, globals);
        }
        else if((rest = MatchAny(s,PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)rest.getHead()) ;
            return Compound.nil;
        }
        else return Globals.FALSE;
    }
    /// <summary>
    /// The frame passes through unchanged, with no test on the expression.
    /// </summary>
    public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        {
            return cframe;
        }
    }
    public Flowable Expand( Environment env, Globals globals)
    {
        // The m18160 calls with z120393 and then m19306 are forced in this order before the result
        // is computed. Their return values are not used.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // For a match on (F a b), this is m18162 applied to the list of m18178(a) and xxxxx.m3876.
        // The bound b is not referenced directly here.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m3876.cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The functor check uses xxxx.m18176, and a null result means no match.
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return BindArguments(((Compound) exp).cdr,  cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        
        // Exactly two arguments are needed. The first goes to m18172 and the second to z118173,
        // and any other count yields theEmptyStream.
        if(exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car));
            exp= exp . cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car));
            exp= exp . cdr;
            return cframe;
        }
        else
        return KStream.theEmptyStream;
    }
}
}
