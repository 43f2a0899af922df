/*
 * Implements a closure that pattern-matches its argument against one clause and, on a match,
 * evaluates a fixed chain of functions looked up in the environment. apply binds the incoming
 * arguments in a new environment, and m15350 reads that binding back as the expression to test.
 * m15352 checks the functor, then hands the argument list to z115351, which accepts exactly one
 * argument. The resulting frame is adjoined to the environment before z115353 runs. If the first
 * clause fails, the catch-all m15354 is tried and the closure yields Compound.nil.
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
public class com_ms_win32_MCI_OPEN_PARMS_MCI_OPEN_PARMS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
public com_ms_win32_MCI_OPEN_PARMS_MCI_OPEN_PARMS(Environment env) : base(env) { }
/// <summary>
/// MUtils.mmpat matches args against the pattern variable m12756, and m15350 reads that same
/// variable back from the returned environment.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env_1_0;
env_1_0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
return m15350(env_1_0, globals);
}
public Flowable m15350(Environment env, Globals globals) {
// getHead takes the first value bound to m12756, which is the expression both clauses test.
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable res;
Frame cframe = PairFrame.nil;
// Clauses are tried in order, and a clause fails by returning KStream.theEmptyStream. On success
// the frame's bindings are adjoined to the environment so that the body runs with them.
if ((res = m15352(expr, cframe, env, globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)res.getHead());
return z115353(env, globals);
}
else if ((res = m15354(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)res.getHead());
return Compound.nil;
}
return Globals.FALSE;
}
/// <summary>
/// Catch-all clause: it ignores the expression and returns the frame it was handed unchanged, so it
/// adds no bindings.
/// </summary>
public Flowable m15354(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}
public Flowable z115353(Environment env, Globals globals) {
// Calls z112761 with a one-element list holding z115307's value, built by crossing consFunc onto
// nil, and forces all solutions at once. The result is discarded, and this call happens before the
// return expression is evaluated.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115307).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
// Evaluated inside out: A = z112765(), B = m12764(A), C = z112763(B, constant m15308), D =
// z112793(), E = m12792(C, D), and the result is z112791(E). Each argument list is built by
// consing onto nil, so (C D) is C consed onto the one-element list (D).
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15308).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);

}
/// <summary>
/// Succeeds only when wfeFunctorCheckExpression returns non-null for functor z112789. The cdr of
/// that compound, which is the arguments after the functor, goes to z115351.
/// </summary>
public Flowable m15352(Sexp exp, Frame cframe, Environment env, Globals globals) {
Sexp expr;
if((expr=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
return z115351(((Compound)expr).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable z115351(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Accepts exactly one argument, meaning a non-empty list whose cdr is nil. For (x) it binds
    // m12774 to x; for () or (x y) it returns the empty stream and the clause fails.
    if (exp != Compound.nil && exp.cdr == Compound.nil)
    {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
        return cframe;
    }
    return KStream.theEmptyStream;
}
}
}
