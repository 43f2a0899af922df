/*
 * Implements a callable closure atom that binds its arguments to m8 through MUtils.mmpat and
 * inspects the head of that binding. A form headed by the m232 functor, whose first argument is an
 * m30 form of two fields and whose only other argument is one value, is destructured into bindings
 * for m26, z127 and z11913. matchCallArguments chains the two argument checks through a
 * GenericInternalFunction continuation that re-enters call with label 0. On a match the bindings
 * are adjoined to the environment and evaluateCall builds the result; otherwise matchDefault is
 * tried, giving Compound.nil when it succeeds and Globals.FALSE when neither matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using System;
using cast=Zenletia.Kablok.Runtime.matcher.MCastUtilsRuntime;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_RGBQUAD_getRed:ClosureAtom 
{
public  com_ms_win32_RGBQUAD_getRed(Environment env):base(env) {}
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
	Environment kEnv=null;
	kEnv=MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args,env);

	return matchAndEvaluate(kEnv,globals);
	}
/// <summary>
/// Patterns are tried in order, call pattern first, then the catch-all; the winning frame is
/// adjoined to env so the evaluator can look up the names bound during matching.
/// </summary>
public Flowable matchAndEvaluate ( Environment env,Globals globals) {
	 Sexp L;
	 Flowable g; 
	 Frame f; 
	 L=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	 g=null;
	 f=PairFrame.nil; 
	     if ((g =matchCall(L,f,env,globals))!=KStream.theEmptyStream) {
	 env = env.adjoin(cast.asFrame(g.getHead()));
	return evaluateCall(env,globals);
	 }else if ((g =matchDefault(L,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
	 env = env.adjoin(cast.asFrame(g.getHead()));
	return Compound.nil;
	 }
	return Globals.FALSE;
}
public Flowable matchDefault ( Sexp expr,Frame cframe,Environment env,Globals globals) {
	return cframe;
}
/// <summary>
/// Both forced calls run before the returned expression is built, and their results are discarded;
/// the second reads m26, which exists only because bindTargetFields bound it.
/// </summary>
public Flowable evaluateCall ( Environment env,Globals globals) {
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	 // Read as nested calls the result is z1235(m16(z117(m18()), z14261), m236(m32(z11913))),
	 // where each x.cross(Compound.consFunc, tail) puts x in front of an argument list.
	 return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null , globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14261.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Only a form headed by m232 gets past this check; its argument list, the cdr, is matched next.
/// </summary>
public Flowable matchCall ( Sexp exp,Frame cframe,Environment env,Globals globals) {
	  if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null) 
 return matchCallArguments(((Compound)exp).cdr,cframe,env,globals);

	  else 
 return KStream.theEmptyStream;

}
public Flowable matchCallArguments ( Compound exp,Frame cframe,Environment env,Globals globals) {
	  // An empty argument list fails; otherwise the first argument must be an m30 target, and for
	  // each frame that yields, continuation label 0 checks the remaining arguments under it,
	  // carrying exp.cdr, env and globals as state.
	  if ((exp!=Compound.nil)) 
 return matchTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}));

	  else 
 return KStream.theEmptyStream;

}
/// <summary>
/// Exactly one argument may remain: remaining (r) binds z11913 to r, while () or (r s) give the
/// empty stream.
/// </summary>
public Flowable bindResultVariable ( Compound exp,Frame cframe,Environment env,Globals globals) {
	  if ((exp!=Compound.nil && exp.cdr==Compound.nil)) {
	 cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913,(Flowable)exp.car));
	 return cframe;

	 }else 
 return KStream.theEmptyStream;

}
public Flowable matchTarget ( Sexp exp,Frame cframe,Environment env,Globals globals) {
	  if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) 
 return bindTargetFields(((Compound)exp).cdr,cframe,env,globals);

	  else 
 return KStream.theEmptyStream;

}
/// <summary>
/// Exactly two fields are required: (a b) binds m26 to a and z127 to b, while (a) or (a b c) fail;
/// each field must be a Flowable for the cast to succeed.
/// </summary>
public Flowable bindTargetFields ( Compound exp,Frame cframe,Environment env,Globals globals) {
	  if ((exp.Length()==2)) {
	 cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
	 exp=(Compound)exp.cdr;
	 cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
	 exp=(Compound)exp.cdr;
	 return cframe;


	 }else   return KStream.theEmptyStream;

}
	/// <summary>
	/// Label 0 unpacks the state saved in matchCallArguments and treats arg as the frame to extend;
	/// any other label returns null.
	/// </summary>
	public override Flowable call(int label,Object[] state, Sexp arg)
	{
	  Flowable ret=null;
	  switch(label){
	  case 0:
		  ret=this.bindResultVariable((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		  break;
	  }
	  return ret;
	}

}
}
