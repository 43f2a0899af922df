/*
 * Rewrites a call into a fixed result expression without testing its argument. apply binds the
 * arguments to m12756, and applyRules adjoins the frame from matchFirst, which adds no bindings.
 * applyFirstRule then runs two side-effect calls before building the result. The default branch,
 * which yields Compound.nil, is reached only if matchFirst's result is KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE: ClosureAtom
{
    public com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE (Environment env) : base (env)        { }
    
    public override Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment matched = null;
        matched = MUtils.mmpat(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
        return this.applyRules (matched, globals);
    }
    
    public Flowable applyRules (Environment env, Globals globals)
    {
        // The head is taken as in other rule sets, but matchFirst does not look at it.
        Sexp expr = (Sexp)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
        Flowable a = null;
        Frame cframe = PairFrame.nil;
        if ((object)(a = this.matchFirst (expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            env = env.adjoin(((Frame)a.getHead()));
            return this.applyFirstRule (env, globals);
        }
        else if ((object)(a = this.matchDefault (expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            env = env.adjoin(((Frame)a.getHead()));
            return Compound.nil;
        }
        else return Globals.FALSE;
    }
    
    public Flowable matchDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Places no condition on expr and returns the given frame unchanged, so the first rule's test
    /// reduces to comparing PairFrame.nil with KStream.theEmptyStream by reference.
    /// </summary>
    public Flowable matchFirst (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Both calls to the function bound to z112761 are forced with forceAllSolutions, so their
    /// effects happen before the result is built, and their values are discarded.
    /// </summary>
    public Flowable applyFirstRule (Environment env, Globals globals)
    {
        ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113577))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions ();
        ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13578))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions ();
        // Traced, this is z112763 applied to two items. The first is m12764 applied to the value
        // of z112765 called with the empty list, and the second is the literal symbol z113579,
        // which is passed as it is rather than looked up in env.
        return ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763))).apply ((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764))).apply ((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765))).apply((Compound)Compound.nil, (Flowable)null, globals).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross (Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113579).cross (Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
}
}
