/*
 * Evaluates a closure call: apply binds the arguments into an environment, and z11899 tries two
 * clauses in order against the head of the value bound under m8. The first clause whose stream is
 * not theEmptyStream has its first frame adjoined to the environment, then its body runs. If
 * neither clause yields a frame, Globals.FALSE is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.JLCA.Maps {
public class com_ms_win32_PAPCFUNC : ClosureAtom {
public com_ms_win32_PAPCFUNC(Environment env):base(env){
}

public override  Flowable apply(Compound args, Flowable exp, Globals globals){
	Environment env = null;
	
	// The environment mmpat builds from args and the captured this.env is the one every later
	// lookup uses.
	env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args, this.env);
	
	return z11899(env,globals);
}

public Flowable z11899(Environment env, Globals globals){
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();

Flowable lstream=null;

	// The != test is by reference against the shared theEmptyStream instance, so any other object
	// returned counts as a match.
	if ((lstream=m1900(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
	{
		env=env.adjoin((Frame)lstream.getHead());
		return z11901(env,globals);
	}else if ((lstream=m1904(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
	{
		env=env.adjoin((Frame)lstream.getHead());
		return Compound.nil;
	}else return Globals.FALSE;

}
/// <summary>
/// Ignores expr and hands back the incoming frame unchanged, so this clause adds no bindings before
/// returning Compound.nil.
/// </summary>
public Flowable m1904(Sexp expr, Frame cframe, Environment env, Globals globals)
{
 
  return cframe;
}

public Flowable z11901(Environment env, Globals globals){
 // The stream from z113 is forced to completion only for its effect, and this happens before the
 // result below is built.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1902).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// m16 receives a two-element list built with cross: the z117 result on the list holding m18's
// no-argument result, then the constant z11903.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11903).cross(Compound.consFunc,Compound.nil)),null,globals);
}

public Flowable m1900(Sexp expr, Frame cframe, Environment env, Globals globals)
{
 
  return cframe;
}
}
}
