/*
 * A callable closure that rewrites one expression when it has the expected shape. apply binds the
 * incoming argument list to xxxx.z118155, and Dispatch takes the head of that list. MatchPattern
 * checks the head's functor against xxxx.m18188, and BindArguments requires exactly one argument
 * and binds it to xxxx.z118173. On a match, that frame is adjoined to the environment and Expand
 * builds the result from values looked up there. Otherwise Dispatch falls back to MatchAny.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMREBAR_NMREBAR : ClosureAtom {
    public com_ms_win32_NMREBAR_NMREBAR(Environment env) : base(env) { }
    /// <summary>
    /// MUtils.mmpat is given the closure's captured env, so the returned environment extends it
    /// with the argument binding. That binding is what Dispatch reads back.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment e = null;
        e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return Dispatch(e, globals);
    }
    public Flowable Dispatch(Environment env, Globals globals)
    {
        // getHead picks the first element bound to z118155, so only the first expression of the
        // argument list is matched. Any later elements are ignored here.
        Sexp s = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
        Flowable rest = null;
        Frame answer = PairFrame.nil;
        // theEmptyStream is the no-match signal from MatchPattern and BindArguments. Any other
        // result is taken as a frame, and adjoining it lets Expand look up xxxx.z118173.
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
    /// The expression is not inspected, and the frame passed in is returned as is. Dispatch passes
    /// PairFrame.nil, so that is what comes back.
    /// </summary>
    public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        {
            return cframe;
        }
    }
    public Flowable Expand( Environment env, Globals globals)
    {
        // Both m18160 calls take a one-element argument list, the values of z120393 and m19306.
        // forceAllSolutions runs each eagerly before the result is built, and their results are
        // discarded.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // The nesting reads m18190(z118191(m18162(z118163(m18164()), xxxxx.m20394), m18192())).
        // The innermost calls run first, and m18164 and m18192 get empty argument lists.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20394.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
    }
    public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A non-null result means the functor matched. Its cdr, the arguments after the functor,
        // goes to BindArguments.
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null) return BindArguments(((Compound) exp).cdr,  cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        
        // This check requires exactly one argument. For example, (F a) has cdr (a), so a is bound
        // to z118173, while (F) or (F a b) yields the empty stream.
        if(exp!=Compound.nil && exp.cdr == Compound.nil) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car));
            return cframe;
        }
        else
        return KStream.theEmptyStream;
    }
}
}
