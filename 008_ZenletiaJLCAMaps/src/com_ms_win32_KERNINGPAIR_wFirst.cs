/*
 * Rewrites a matched expression. apply binds the call's arguments under xxxx.m12756, and evaluate
 * takes the head of that binding. matchFunctor accepts it only when WfeHelper finds the functor
 * z112777 followed by exactly two arguments. On a match, buildMapping builds the result. Otherwise
 * matchAny's fallback returns Compound.nil. Globals.FALSE comes back only when both matchers
 * produce KStream.theEmptyStream.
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
public class com_ms_win32_KERNINGPAIR_wFirst:ClosureAtom {
public com_ms_win32_KERNINGPAIR_wFirst(Environment env) :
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
Frame frame=PairFrame.nil;
// Each matcher starts from the empty PairFrame.nil. Any result other than the empty stream counts
// as a match, and its head is adjoined to env as the frame of bindings.
if((result = matchFunctor(expression,frame,env,globals)) != KStream.theEmptyStream)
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
// Forces every solution of z112761 applied to a one-element list of m12762's value. This completes
// its effects before the result is built, and the returned value is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12762).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
// The result is z112763 applied to two items: z112779 applied to the first matched argument
// (z112773), then the fixed atom xxxxx.z112803.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112803.cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
}

public Flowable matchFunctor(Sexp exp , Frame cframe , Environment env , Globals globals ) { 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
 {

// The checked expression is a Compound whose car is the functor, so its cdr holds the arguments.
return bindArguments(((Compound)exp).cdr,cframe,env,globals);
}

return KStream.theEmptyStream;
}

public Flowable bindArguments(Compound exp , Frame cframe , Environment env , Globals globals ) { 
// For the functor followed by a b, z112773 binds a and m12774 binds b. One argument or three give
// the empty stream instead.
if(exp.Length() == 2)
 {

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

return KStream.theEmptyStream;
}
}
}
