/*
 * A closure that matches an expression whose functor is xxxx.m18176 and which has exactly two
 * arguments. It binds the first argument to xxxx.m18172 and the second to xxxx.z118173. The
 * matched frame is adjoined to the environment, and Expand then produces m18162(m18178(m18172),
 * xxxxx.z120449). The control path runs from apply through Dispatch and MatchPattern to
 * BindArguments, with MatchAny as the fallback when the pattern fails.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMREBAR_uBand : ClosureAtom {
    public com_ms_win32_NMREBAR_uBand(Environment env) : base(env) { }
    /// <summary>
    /// The argument list is bound to z118155 in an environment extended from the closure's own env.
    /// Dispatch then reads that environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment e = null;
        e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return Dispatch(e, globals);
    }
    public Flowable Dispatch(Environment env, Globals globals)
    {
        // Only the head of the bound argument list is matched.
        Sexp s = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
        Flowable rest = null;
        Frame answer = PairFrame.nil;
        // A result other than the empty stream is a frame holding both argument bindings. It must
        // be adjoined before Expand, which looks up m18172 by name.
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
    /// This returns the frame it is given and does not look at the expression.
    /// </summary>
    public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        {
            return cframe;
        }
    }
    public Flowable Expand( Environment env, Globals globals)
    {
        // The two m18160 calls are run for their effect, forced eagerly by forceAllSolutions, and
        // their results are dropped. They run before the return expression is evaluated.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // m18178 is applied to the value bound to the first matched argument. Its result and the
        // constant xxxxx.z120449 form the two-element argument list for m18162.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120449.cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The functor must equal xxxx.m18176. If it does, the arguments after the functor are
        // passed on.
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return BindArguments(((Compound) exp).cdr,  cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        
        // Length must be exactly 2. For example, (F a b) binds m18172 to a and z118173 to b, while
        // one or three arguments give the empty stream.
        if(exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car));
            // Advancing exp moves to the second argument before it is bound.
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
