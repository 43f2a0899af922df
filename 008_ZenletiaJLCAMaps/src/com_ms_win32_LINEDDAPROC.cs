/*
 * Rewrites any expression passed to the closure. apply binds the arguments under xxxx.m12756, and
 * evaluate reads that binding's head. matchPattern does no structural check; it returns the frame
 * it receives, so no arguments are bound before buildMapping runs. matchAny and the Globals.FALSE
 * result are reached only if that frame equals KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_LINEDDAPROC:ClosureAtom {
public com_ms_win32_LINEDDAPROC(Environment env) :
base(env){
}

public override Flowable apply(Compound args , Flowable exp , Globals globals ) { 
	Environment matchEnv=null;
	matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
	return evaluate(matchEnv,globals);
}

public Flowable evaluate(Environment env , Globals globals ) { 
Sexp expression=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable result;
// PairFrame.nil passes through matchPattern untouched. The adjoined frame therefore adds no
// bindings.
if((result = matchPattern(expression,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
 {

env = env.adjoin((Frame)result.getHead());
return buildMapping(env,globals);
}

if((result = matchAny(expression,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
 {

env = env.adjoin((Frame)result.getHead());
return Compound.nil;
}

return Globals.FALSE;
}

public Flowable matchAny(Sexp expr , Frame cframe , Environment env , Globals globals ) { 
return cframe;
}

public Flowable buildMapping(Environment env , Globals globals ) { 
// Forces every solution of z112761 applied to a one-element list of m12822's value, purely for its
// effects. The returned stream is dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12822).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
// The result is z112763 applied to two items. The first is m12764 applied to the result of calling
// z112765 with an empty argument list. The second is the fixed atom xxxxx.z112823.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112823.cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
}

/// <summary>
/// Ignores expr entirely, so any expression counts as a match whenever cframe is not the empty
/// stream.
/// </summary>
public Flowable matchPattern(Sexp expr , Frame cframe , Environment env , Globals globals ) { 
return cframe;
}
}
}
