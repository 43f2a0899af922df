/*
 * Runs a closure that matches its argument into an environment and then examines the head of that
 * argument. If that head has the functor m18176 with exactly two arguments, they are bound to
 * m18172 and z118173. Two calls then run for their effects, and m18162 builds the result with the
 * constant z123549 as its last item. Every other input falls to a clause that returns
 * Compound.nil. apply must come first, since dispatch reads z118155 from the environment that
 * apply creates.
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
public class com_ms_win32_oleacc_ROLE_SYSTEM_MENUBAR:ClosureAtom{public com_ms_win32_oleacc_ROLE_SYSTEM_MENUBAR(Environment env):base(env){}
/// <summary>
/// The argument list is matched to the pattern z118155 through MUtils.mmpat against the closure's
/// env, and only the resulting environment is carried into dispatch.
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
// The role clause is tried first and the fallback only if it yields the empty stream. The first
// frame of a successful match is adjoined so that emitRole sees m18172.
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
// Both streams are forced so that their effects occur immediately, m18160 first and then m21538 on
// the first bound argument. Their results are thrown away.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The return value is m18162 applied to z118163's result on m18164 called with no arguments,
// followed by the constant z123549.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123549.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable matchRoleExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
// A null from wfeFunctorCheckExpression means the functor is not m18176. Otherwise the cdr of the
// checked expression holds the arguments to bind.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return bindRoleArguments(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}
public Flowable bindRoleArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// The length check admits exactly two arguments; for example, (m18176 a b) gives m18172 = a and
// z118173 = b, while any other count returns the empty stream.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;
}}
}
