/*
 * Matches a call's arguments against a pattern, then checks that the matched expression is headed
 * by the m18176 functor with exactly two operands, binding them in a frame. apply binds the
 * arguments, and z119333 chooses among the match branch, the fallback z119337, and Globals.FALSE.
 * On a match, m19336 runs three side-effecting calls through m18160. It then returns m18162
 * applied to a two-element list: m18178's result for the first operand, followed by the constant
 * m1586.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMCUSTOMDRAW_hdc : ClosureAtom {
public com_ms_win32_NMCUSTOMDRAW_hdc(Environment env) : base(env){}
public override Flowable  apply(Compound args , Flowable exp , Globals globals){
Environment env = null;
// The argument list is bound to the z118155 pattern over the closure's captured environment; all
// lookups below go through the returned env.
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
return (Flowable)(z119333(env, globals));

}

public  Flowable  z119333(Environment env , Globals globals){
// The head of the z118155 binding is the single expression both matchers receive.
Sexp expr0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result0 = null;
Frame cframe = PairFrame.nil;
// The functor match is tried first; z119337 is consulted only when z119335 returns the empty
// stream, and FALSE results only if both do.
if ((result0=z119335(expr0,cframe, env, globals)) != KStream.theEmptyStream){
{
// The frame's operand bindings must be adjoined before m19336 runs, because it looks up m18172 by
// name.
env = env.adjoin((Frame)result0.getHead());
return (Flowable)(m19336(env, globals));

}
}
else if ((result0=z119337(expr0,PairFrame.nil, env, globals)) != KStream.theEmptyStream){
{
env = env.adjoin((Frame)result0.getHead());
return Compound.nil;

}
}
else return Globals.FALSE;

}

/// <summary>
/// Hands back its incoming frame untouched; called with PairFrame.nil, it makes this branch yield
/// Compound.nil unless that frame is the empty stream.
/// </summary>
public  Flowable  z119337(Sexp expr , Frame cframe , Environment env , Globals globals){
{
return (Flowable)cframe;

}
}

public  Flowable  m19336(Environment env , Globals globals){
{
// Three calls in fixed order, each applying m18160 to a one-element list holding the value of
// z119305, m19306 or m19156. forceAllSolutions drains each result, which is then dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

// The list passed to m18162 is (m18178 applied to (m18172)) consed onto (m1586), giving two
// elements.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m1586).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
}
}

public  Flowable  z119335(Sexp exp , Frame cframe , Environment env , Globals globals){
// A null result means exp is not a compound headed by m18176, so matching fails with the empty
// stream.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
return m19334(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;

}

public  Flowable  m19334(Compound exp , Frame cframe , Environment env , Globals globals){
// The operand count must be exactly two; any other length, including zero, returns the empty
// stream.
if (exp.Length()==2){
{
// The operands are bound positionally: the first to m18172, then after cdr the second to z118173.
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
