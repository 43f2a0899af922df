/*
 * Implements a callable closure atom that binds its arguments to m8 and examines the head of that
 * binding. A form headed by the m30 functor with exactly two fields binds m26 and z127; that frame
 * is adjoined to the environment and evaluateField computes the result from m26. When that fails,
 * matchDefault is tried and a success gives Compound.nil, with Globals.FALSE only when neither
 * matches.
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
public class com_ms_win32_RGBQUAD_rgbBlue:ClosureAtom 
{
public  com_ms_win32_RGBQUAD_rgbBlue(Environment env):base(env) {}
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
	Environment kEnv=null;
	kEnv=MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args,env);

	return matchAndEvaluate(kEnv,globals);
	}
public Flowable matchAndEvaluate ( Environment env,Globals globals) {
	 Sexp L;
	 Flowable g; 
	 Frame f; 
	 L=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	 g=null;
	 f=PairFrame.nil; 
	     // The head itself must be the two-field m30 form; the resulting frame is adjoined so
	     // evaluateField can read m26.
	     if ((g =matchTarget(L,f,env,globals))!=KStream.theEmptyStream) {
	 env = env.adjoin(cast.asFrame(g.getHead()));
	return evaluateField(env,globals);
	 }else if ((g =matchDefault(L,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
	 env = env.adjoin(cast.asFrame(g.getHead()));
	return Compound.nil;
	 }
	return Globals.FALSE;
}
public Flowable matchDefault ( Sexp expr,Frame cframe,Environment env,Globals globals) {
	return cframe;
}
public Flowable evaluateField ( Environment env,Globals globals) {
	// z113 is applied to (m4220), and its result stream is forced and discarded before the return
	// value is built.
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	 // Read as nested calls the result is m16(m32(m26), z14271): m26 comes from the frame bound
	 // during matching, and z14271 is a fixed constant.
	 return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14271.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable matchTarget ( Sexp exp,Frame cframe,Environment env,Globals globals) {
	  if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) 
 return bindTargetFields(((Compound)exp).cdr,cframe,env,globals);

	  else 
 return KStream.theEmptyStream;

}
/// <summary>
/// Exactly two fields are required: (a b) binds m26 to a and z127 to b; any other length yields the
/// empty stream.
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
	}
}
