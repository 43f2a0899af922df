/*
 * Matches a call's arguments against m8 through MUtils.mmpat in the closure's environment and
 * rewrites the head of m8 when it is a field-access form. applyRule tries matchFieldAccess before
 * matchFallback. A field-access match adjoins its frame and is rewritten by translateFieldAccess.
 * Otherwise a fallback match gives Compound.nil, and no match at all gives RT.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

using RT=Zenletia.Kablok.Runtime.evaluator.Globals;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_OPENFILENAME_I_nFilterIndex:ClosureAtom
{
public  com_ms_win32_OPENFILENAME_I_nFilterIndex(
   Environment env):base(env){}


public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Environment env=null;



env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
return applyRule(env,globals);
}
public Flowable applyRule(Environment env,Globals globals) {Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();Flowable f=null;Frame cframe=PairFrame.nil;


if((f=matchFieldAccess(head,cframe,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)f.getHead());
return translateFieldAccess(env,globals);}


 if((f=matchFallback(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)f.getHead());
return Compound.nil;}

else return RT.FALSE;}
public Flowable matchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
/// <summary>
/// Before the result is built, the z113 procedure runs on an argument list made from the value of
/// z1245 and then on one made from z115. Each call is forced through all its solutions, so its
/// effects complete in that order.
/// </summary>
public Flowable translateFieldAccess(Environment env,Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1245).cross(Compound.consFunc,



Compound.nil),null,globals).forceAllSolutions();

env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross(Compound.consFunc,



Compound.nil),null,globals).forceAllSolutions();




// The result applies m16 to a list whose first element is m32 applied to the m26 binding and whose
// rest holds xxxxx.z1193. For example, if m26 is bound to X, m16 receives (m32 result for X,
// z1193).
return	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(

	 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(

	     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,



Compound.nil),null,globals).cross(Compound.consFunc,






pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1193.cross(Compound.consFunc,


Compound.nil)),null,globals);}

public Flowable matchFieldAccess(Sexp exp,Frame cframe,Environment env,Globals globals)
{


if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) return bindFieldAccess(((Compound)exp).cdr,cframe,env,globals);


else return KStream.theEmptyStream;}
/// <summary>
/// Requires exactly two arguments, binding them in order to m26 and z127 on top of cframe. Any
/// other count yields the empty stream, so applyRule falls through to the fallback rule.
/// </summary>
public Flowable bindFieldAccess(Compound exp,Frame cframe,Environment env,Globals globals)
{if(exp.Length()==2)
{cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
exp=exp.cdr;


return cframe;}


return KStream.theEmptyStream;}
}
}
