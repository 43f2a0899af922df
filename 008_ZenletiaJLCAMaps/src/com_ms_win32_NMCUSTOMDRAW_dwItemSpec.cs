/*
 * Matches a call's arguments against a pattern, then checks that the matched expression is headed
 * by the m18176 functor and has exactly two operands, binding those operands in a new frame. apply
 * drives the flow: it binds the arguments, and z119323 then picks a branch. If the match succeeds,
 * m19326 runs three side-effecting calls through m18160 and returns m18162 applied to a
 * two-element list. That list holds m18178's result for the first operand and the constant
 * z119327. If the match fails, the fallback m19328 is tried, and Globals.FALSE is returned only
 * when both fail.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMCUSTOMDRAW_dwItemSpec : ClosureAtom {
public com_ms_win32_NMCUSTOMDRAW_dwItemSpec(Environment env) : base(env){}
public override Flowable  apply(Compound args , Flowable exp , Globals globals){
Environment env = null;
// mmpat binds the incoming argument list to the z118155 pattern, layered over the closure's
// captured environment; every later lookup reads from this env.
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
return (Flowable)(z119323(env, globals));

}

public  Flowable  z119323(Environment env , Globals globals){
// Only the head of the z118155 binding is examined, and the same expression is offered to both
// branches below.
Sexp expr0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result0 = null;
Frame cframe = PairFrame.nil;
// Branches are tried in order: a frame from z119325 means the functor and operand count matched;
// otherwise m19328 is tried, and FALSE is returned only if it too yields the empty stream.
if ((result0=z119325(expr0,cframe, env, globals)) != KStream.theEmptyStream){
{
// Adjoining the match frame puts the operand bindings for m18172 and z118173 in scope for the
// lookups in m19326.
env = env.adjoin((Frame)result0.getHead());
return (Flowable)(m19326(env, globals));

}
}
else if ((result0=m19328(expr0,PairFrame.nil, env, globals)) != KStream.theEmptyStream){
{
env = env.adjoin((Frame)result0.getHead());
return Compound.nil;

}
}
else return Globals.FALSE;

}

/// <summary>
/// Fallback matcher that returns the frame it is given unchanged, so its result depends only on the
/// caller's argument, here PairFrame.nil.
/// </summary>
public  Flowable  m19328(Sexp expr , Frame cframe , Environment env , Globals globals){
{
return (Flowable)cframe;

}
}

public  Flowable  m19326(Environment env , Globals globals){
{
// Each of these three calls wraps a looked-up value in a one-element list (cross with consFunc
// onto nil), applies m18160 to it and forces all solutions. The results are discarded, so the
// calls matter only for their effects, which happen in this order before the return value is
// built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

// Conses m18178's result for (m18172) onto the one-element list (z119327), giving a two-element
// list that m18162 is applied to.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119327).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
}
}

public  Flowable  z119325(Sexp exp , Frame cframe , Environment env , Globals globals){
// wfeFunctorCheckExpression gives null when exp is not headed by m18176; otherwise the operands
// after the functor go to m19324.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
return m19324(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;

}

public  Flowable  m19324(Compound exp , Frame cframe , Environment env , Globals globals){
// Exactly two operands are required; with one or three, the empty stream is returned and the
// caller falls through to m19328.
if (exp.Length()==2){
{
// Binds the first operand to m18172 and, after stepping by cdr, the second to z118173.
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp=exp.cdr;

cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp=exp.cdr;

return (Flowable)cframe;
}
}
else return KStream.theEmptyStream;

}

}
}
