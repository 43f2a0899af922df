/*
 * A callable closure that checks whether its argument is a compound headed by the z112777 functor
 * with exactly two operands. If it is, the closure binds the operands and returns a fixed call
 * chain applied to the first one. The flow is apply to body to _WFE to WFE, and the bindings from
 * WFE are adjoined to the environment that cont reads. The flow and the bindings are the same as
 * in the dwAvailPageFile closure; only the constant added in cont differs. A mismatch yields the
 * empty stream, leaving the AUTO_WFE fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_MEMORYSTATUS_dwAvailPhys:ClosureAtom
{
public com_ms_win32_MEMORYSTATUS_dwAvailPhys(Environment env):base(env){}
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment new_env = null;
new_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return body(new_env,globals);
}
public Flowable body(Environment env,Globals globals){
Sexp con_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable fl = null;
Frame cframe = PairFrame.nil;
// Only a frame from WFE leads to cont, which needs z112773 to be bound in env.
if((fl=_WFE(con_expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)fl.getHead());
return cont(env,globals);
} else if((fl=AUTO_WFE(con_expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)fl.getHead());
return Compound.nil;
}
else return Globals.FALSE;
}
public Flowable AUTO_WFE(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}
public Flowable cont(Environment env,Globals globals){
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// z112779 gets the first operand's value, and its wrapped result is crossed with the wrapped
// constant z116827. z112763 receives that list, and its result is returned.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116827.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable _WFE(Sexp exp,Frame cframe,Environment env,Globals globals){
// The helper returns null unless the head is z112777. In that case the empty stream tells body to
// try the fallback.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return WFE(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable WFE(Compound exp,Frame cframe,Environment env,Globals globals){
// Binding needs exactly two operands: (f a b) gives z112773 = a and m12774 = b, while one or three
// operands give the empty stream.
if(exp.Length()==2){
cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
exp= exp.cdr;
cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
exp= exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}
}
}
