/*
 * Rewrites a call whose first argument has the form (z112789 (z112777 p q) a b c d) into a new
 * expression built from those parts. apply binds the incoming arguments to m12756, and applyRules
 * matches the head of that binding. The match checks the outer functor and then the pair; for each
 * frame the pair match yields, flatmap calls back through call into bindQuad, which adds the four
 * trailing items to the same frame. When the match succeeds, applyFirstRule runs two side-effect
 * calls and then builds the result from the bound values; otherwise the default branch is tried
 * and yields Compound.nil.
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
public class com_ms_win32_LPMMIOPROC_lpmmioproc: ClosureAtom
{
    /// <summary>
    /// call uses this label to resume the match in bindQuad; for any other label call returns null.
    /// </summary>
    private const int BindQuadLabel = 0;

    public com_ms_win32_LPMMIOPROC_lpmmioproc (Environment env) : base (env)        { }
    
    /// <summary>
    /// MUtils.mmpat binds the whole args list to the symbol m12756, giving the environment that
    /// applyRules and the rule body look their variables up in.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment matched = null;
        matched = MUtils.mmpat(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
        return this.applyRules (matched, globals);
    }
    
    public Flowable applyRules (Environment env, Globals globals)
    {
        // Only the head of the bound argument list is matched, so any further arguments play no
        // part in choosing a rule.
        Sexp expr = (Sexp)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
        Flowable a = null;
        Frame cframe = PairFrame.nil;
        // The result is compared with KStream.theEmptyStream by reference, so any other value,
        // including a bare frame, counts as a match.
        if ((object)(a = this.matchFunctorList (expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
        {
            // The first solution's frame is adjoined so that applyFirstRule can read the pair
            // values and the four items by their symbols.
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
    
    /// <summary>
    /// Places no condition on expr and returns the frame it is given, which is PairFrame.nil at its
    /// only call site.
    /// </summary>
    public Flowable matchDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Both calls to the function bound to z112761 are forced with forceAllSolutions, so their
    /// effects happen before the result is built; their values are discarded.
    /// </summary>
    public Flowable applyFirstRule (Environment env, Globals globals)
    {
        ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13530))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions ();
        ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113531))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions ();
        // Traced, this is m12792 applied to two items. The first is z112763 applied to z112779 of
        // the z112773 value, together with the literal symbol m13568, which is used directly
        // rather than looked up. The second is z112793 applied to z112779 of each bindQuad value,
        // in the order z112833, m12834, z112835, m13542. The argument lists are built by chaining
        // cross with Compound.consFunc and ending in Compound.nil.
        return ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792))).apply ((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763))).apply ((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross (Compound.consFunc, ((Sexp)((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13568)).cross (Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross (Compound.consFunc, ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross (Compound.consFunc, ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross (Compound.consFunc, ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross (Compound.consFunc, ((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779))).apply((Compound)((Flowable)env.lookupVariable(((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542))).cross (Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross (Compound.consFunc, (Flowable)Compound.nil)))), (Flowable)null, globals).cross (Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
    }
    
    public Flowable matchFunctorList (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // wfeFunctorCheckExpression returns null unless exp is headed by z112789; on success, its
        // cdr (the argument list) is matched.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return this.matchArgumentList (((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// An empty argument list fails at once. Otherwise, the first element must match as a z112777
    /// pair, and flatmap hands each frame from that match to call with BindQuadLabel, which checks
    /// the rest of the list.
    /// </summary>
    public Flowable matchArgumentList (Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            Flowable first = this.matchFunctorPair (exp.car, cframe, env, globals);
            // call receives only the frame as its arg, so the other inputs bindQuad needs travel
            // in this array: index 0 holds the remaining list, 1 the environment and 2 the
            // globals.
            object[] state = new object[3];
            state[0] = exp.cdr;
            state[1] = env;
            state[2] = globals;
            return first.flatmap (new GenericInternalFunction (this, BindQuadLabel, state));
        }
        else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Succeeds only when exactly four items follow the pair. For example, (z112789 (z112777 p q) a
    /// b c d) binds a, b, c and d in turn, while three or five items give the empty stream.
    /// </summary>
    public Flowable bindQuad (Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((((exp.Length ()) == 4)))
        {
            // Bindings are added to the frame that came from bindPair, so the returned frame holds
            // both pair values and all four items.
            cframe = cframe.addBinding (new Binding (((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833), (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Binding (((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834), (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Binding (((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835), (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Binding (((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542), (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
    }
    
    public Flowable matchFunctorPair (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Same check as in matchFunctorList, but for the pair's functor z112777.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return this.bindPair (((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    
    public Flowable bindPair (Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The pair must contain exactly two elements; the first is bound to z112773 and the second
        // to m12774.
        if ((((exp.Length ()) == 2)))
        {
            cframe = cframe.addBinding (new Binding (((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773), (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Binding (((Symbol)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774), (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// flatmap invokes this callback once per frame from matchFunctorPair, and the state array is
    /// unpacked in the order matchArgumentList stored it.
    /// </summary>
    override public Flowable call (int label, object[] state, Sexp arg)
    {
        Flowable retVal = null;
        if (label == BindQuadLabel) retVal = this.bindQuad (((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
        return retVal;
    }
}
}
