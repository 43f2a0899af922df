/*
 * Three closure atoms share one rewrite rule and differ only in the xxxxx constant placed in the
 * result. apply binds the incoming arguments to pattern variable m8 with MUtils.mmpat. MatchRule
 * then reads the head of m8 back and tries the field-access pattern first. That pattern checks the
 * functor against m30 and needs exactly two operands, which BindFieldAccess binds to m26 and z127
 * in a new frame. On a match the frame is adjoined to the environment and RewriteFieldAccess
 * builds the result; otherwise MatchFallback is tried, and Globals.FALSE comes back when neither
 * succeeds.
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
/// <summary>
/// The rewrite here puts xxxxx.z143 into the result; apart from that constant the class matches the
/// two below line for line.
/// </summary>
public class com_ms_win32_PRINTDLG_hInstance : ClosureAtom
{
    
    /// <summary>
    /// Nothing is stored here; apply later reads the env member kept by ClosureAtom when it calls
    /// mmpat.
    /// </summary>
    public com_ms_win32_PRINTDLG_hInstance(Environment env):base(env)
    {
    }
    
    /// <summary>
    /// The exp parameter is not read; matching works only on args, which is bound as m8 so
    /// MatchRule can fetch it from the environment like any other variable.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
        return MatchRule((Environment)localEnv, globals);
    }
    
    /// <summary>
    /// Cases are tried in order and the first that matches returns, so the field-access rewrite
    /// takes precedence over the fallback.
    /// </summary>
    public Flowable MatchRule(Environment env, Globals globals)
    {
        // getHead takes the head of the value bound to m8, and that single expression is what both
        // patterns test.
        Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
        Flowable solution = null;
        Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The empty stream, compared by reference, is the no-match signal; any other result is the
        // frame built by BindFieldAccess.
        if ((solution = MatchFieldAccess(exp, (Frame)cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Adjoining the frame makes m26 and z127 visible to the lookups in RewriteFieldAccess;
            // without this step m26 would not be bound when the rewrite reads it.
            env = env.adjoin((Frame)((Frame)solution.getHead()));
            return RewriteFieldAccess((Environment)env, globals);
        }
        // The fallback gets its own PairFrame.nil, so it starts with no bindings from the
        // field-access attempt.
        if ((solution = MatchFallback(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)((Frame)solution.getHead()));
            // When the fallback fires, the rule yields Compound.nil instead of a rewritten
            // expression.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        // Reached only when both cases returned the empty stream.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    /// <summary>
    /// expr is never examined: the frame passed in is returned as is. Whether this branch fires
    /// therefore depends only on that frame differing from the empty stream.
    /// </summary>
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Runs in two steps. Each step applies a function looked up by name to an argument list built
    /// with cross over Compound.consFunc and ending in Compound.nil.
    /// </summary>
    public Flowable RewriteFieldAccess(Environment env, Globals globals)
    {
        // First step applies z113 to a list holding the value of m2680. forceAllSolutions drives
        // that call through before anything else happens, and its result is dropped, so only the
        // call's own effects count.
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
        // Second step applies m32 to a list holding the bound m26 value. That result goes in front
        // of a list holding xxxxx.z143, and m16 applied to the combined list gives the rule's
        // value. Every apply here passes null as its expression argument.
        return (Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z143).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// A null from wfeFunctorCheckExpression means exp does not fit functor m30. Otherwise the cdr
    /// of the returned compound, the operands without the functor, goes on to BindFieldAccess.
    /// </summary>
    public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            return BindFieldAccess(((Compound)exp).cdr, (Frame)cframe, (Environment)env, globals);
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds by position and only for exactly two operands. For operands (a b), m26 gets a and z127
    /// gets b; for (a) or (a b c) no binding is made and the empty stream is returned.
    /// </summary>
    public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
            // Stepping to cdr after each binding puts the next operand in exp.car.
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
            exp = exp.cdr;
            // The frame itself is the solution handed back; MatchRule recovers it with getHead
            // before adjoining it.
            return cframe;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}


/// <summary>
/// Same rule as com_ms_win32_PRINTDLG_hInstance, but its rewrite places xxxxx.z12737 in the result.
/// A change to the matching logic has to be repeated in all three classes to keep them in step.
/// </summary>
public class com_ms_win32_PRINTDLG_hPrintTemplate : ClosureAtom
{
    
    public com_ms_win32_PRINTDLG_hPrintTemplate(Environment env):base(env)
    {
    }
    
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        // As in the first class, args is bound to m8 before MatchRule reads it back.
        Environment localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
        return MatchRule((Environment)localEnv, globals);
    }
    
    public Flowable MatchRule(Environment env, Globals globals)
    {
        Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
        Flowable solution = null;
        Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((solution = MatchFieldAccess(exp, (Frame)cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)((Frame)solution.getHead()));
            return RewriteFieldAccess((Environment)env, globals);
        }
        // The fallback again replaces a rewrite with Compound.nil.
        if ((solution = MatchFallback(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)((Frame)solution.getHead()));
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    
    public Flowable RewriteFieldAccess(Environment env, Globals globals)
    {
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
        // Only the constant xxxxx.z12737 differs from the first class's rewrite; the z113 call
        // above still runs first.
        return (Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12737).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            return BindFieldAccess(((Compound)exp).cdr, (Frame)cframe, (Environment)env, globals);
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The two-operand rule holds here too: any other count sends MatchRule on to
        // MatchFallback.
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}


/// <summary>
/// Same rule once more; its rewrite places xxxxx.z12747 in the result.
/// </summary>
public class com_ms_win32_PRINTDLG_hSetupTemplate : ClosureAtom
{
    
    public com_ms_win32_PRINTDLG_hSetupTemplate(Environment env):base(env)
    {
    }
    
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        // Binding args to m8 here is what lets MatchRule find the expression to test.
        Environment localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
        return MatchRule((Environment)localEnv, globals);
    }
    
    public Flowable MatchRule(Environment env, Globals globals)
    {
        Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
        Flowable solution = null;
        Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((solution = MatchFieldAccess(exp, (Frame)cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)((Frame)solution.getHead()));
            // Needs the adjoined environment, because the rewrite looks up m26 by name.
            return RewriteFieldAccess((Environment)env, globals);
        }
        if ((solution = MatchFallback(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)((Frame)solution.getHead()));
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    
    public Flowable RewriteFieldAccess(Environment env, Globals globals)
    {
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
        // Only xxxxx.z12747 differs from the other two rewrites; the argument order is the same,
        // with the m32 result first and then the constant.
        return (Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12747).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            return BindFieldAccess(((Compound)exp).cdr, (Frame)cframe, (Environment)env, globals);
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // An operand list of length 2, such as (a b), binds a to m26 and b to z127; any other
        // length yields the empty stream.
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}


}
