/*
 * Runs a closure that matches its argument into an environment and then checks the head of that
 * argument. A head with the functor m18176 and exactly two arguments binds them to m18172 and
 * z118173. Two calls then execute for their effects, and the result is produced by m18162 with the
 * constant z123559 as its final item. Anything else goes to a fallback that returns Compound.nil.
 * dispatch relies on apply having bound z118155 in the environment it passes along.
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
public class com_ms_win32_oleacc_ROLE_SYSTEM_MENUITEM:ClosureAtom{public com_ms_win32_oleacc_ROLE_SYSTEM_MENUITEM(Environment env):base(env){}
/// <summary>
/// MUtils.mmpat binds the argument list to the pattern z118155 against the closure's env, and the
/// environment it returns is the only state given to dispatch.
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
// Order matters here, because the fallback is consulted only when the role clause yields the empty
// stream. After a match, the first frame is adjoined so that m18172 is visible to emitRole.
if((local3=matchRoleExpression(local0,local2,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)local3.getHead());
// Because matchDefault returns its PairFrame.nil argument unchanged, this branch returns
// Compound.nil whenever that frame is not the empty stream.
return emitRole(env,globals);}else if((local3=matchDefault(local0,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)local3.getHead());
return Compound.nil;}else return Globals.FALSE;
}
public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}
public Flowable emitRole(Environment env,Globals globals){
// The two streams are forced so that their effects take place now and in sequence: m18160, then
// m21538 on the first bound argument. Their outputs are discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The result is m18162 applied to a list of z118163's result on a no-argument call of m18164,
// followed by the constant z123559.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123559.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable matchRoleExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
// If wfeFunctorCheckExpression returns null, the functor is not m18176 and the empty stream is
// returned. Otherwise the cdr of its result carries the arguments.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return bindRoleArguments(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}
public Flowable bindRoleArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// Exactly two arguments are required: (m18176 a b) binds m18172 to a and z118173 to b, and any
// other length yields the empty stream.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;
}}
}
