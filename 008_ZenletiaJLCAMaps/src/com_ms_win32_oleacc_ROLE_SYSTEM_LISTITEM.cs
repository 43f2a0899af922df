/*
 * Runs a closure that matches its argument into an environment and then inspects the head of that
 * argument. When the head carries the functor m18176 and has exactly two arguments, those
 * arguments are bound to m18172 and z118173. Two calls then run for their effects, and the result
 * comes from m18162 with the constant z123539 as its final item. Any other input takes a fallback
 * clause that returns Compound.nil. dispatch depends on apply, because it reads z118155 from the
 * environment that apply builds.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps{
public class com_ms_win32_oleacc_ROLE_SYSTEM_LISTITEM:ClosureAtom{public com_ms_win32_oleacc_ROLE_SYSTEM_LISTITEM(Environment env):base(env){}
/// <summary>
/// MUtils.mmpat matches the incoming argument list to the pattern z118155 against the closure's
/// env, and the environment it returns is the only state passed on to dispatch.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){
Environment local0=null;
local0=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return dispatch(local0,globals);
}
public Flowable dispatch(Environment env,Globals globals){
Sexp local0=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable local3=null;
Frame local2=PairFrame.nil;
// Clauses are tried in order, so the fallback runs only when the role pattern yields the empty
// stream. On a match, the first frame of the result is adjoined so that emitRole can look up
// m18172.
if((local3=matchRoleExpression(local0,local2,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)local3.getHead());
return emitRole(env,globals);}else if((local3=matchDefault(local0,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)local3.getHead());
return Compound.nil;}else return Globals.FALSE;
}
public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}
public Flowable emitRole(Environment env,Globals globals){
// Each stream is forced so that its effects happen now and in this order, m18160 before m21538.
// The values they produce are discarded, and the second call receives the first role argument.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The result is m18162 applied to a list made of z118163's result on a no-argument call of m18164,
// followed by the constant z123539.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123539.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable matchRoleExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
// wfeFunctorCheckExpression returns null when exp lacks the functor m18176. Otherwise the cdr of
// its result, the argument list, goes on to be bound.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return bindRoleArguments(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}
public Flowable bindRoleArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// Only exactly two arguments match: (m18176 a b) binds m18172 to a and z118173 to b, while one or
// three arguments fall through to the empty stream.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;
}}
}
