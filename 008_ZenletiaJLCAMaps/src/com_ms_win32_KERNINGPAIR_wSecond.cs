/*
 * Rewrites a matched expression by the same steps. apply binds the incoming arguments under
 * xxxx.m12756, and evaluate reads the head of that binding. matchFunctor requires the functor
 * z112777 plus exactly two arguments, binding them as z112773 and m12774, before buildMapping
 * produces the result. If that fails, matchAny's unchanged frame leads to Compound.nil.
 * Globals.FALSE is reached only if both matchers return KStream.theEmptyStream.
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
public class com_ms_win32_KERNINGPAIR_wSecond:ClosureAtom {
public com_ms_win32_KERNINGPAIR_wSecond(Environment env) :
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
// A match is any result other than KStream.theEmptyStream. The result's head is taken as the Frame
// to adjoin, so later lookups see the bound arguments.
if((result = matchFunctor(expression,frame,env,globals)) != KStream.theEmptyStream)
 {

env = env.adjoin((Frame)result.getHead());
return buildMapping(env,globals);
}

// The fallback keeps PairFrame.nil as is, so when it is not the empty stream the call yields
// Compound.nil.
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
// Runs z112761 on a one-element list holding m12762's value and forces all of its solutions before
// continuing. Its return value is ignored.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12762).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
// Returns z112763 applied to a two-element list. The first item is z112779 applied to the first
// matched argument. The second is the fixed atom xxxxx.z112813.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112813.cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
}

public Flowable matchFunctor(Sexp exp , Frame cframe , Environment env , Globals globals ) { 
// A null from WfeHelper means the head is not z112777, so no bindings are made.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
 {

return bindArguments(((Compound)exp).cdr,cframe,env,globals);
}

return KStream.theEmptyStream;
}

public Flowable bindArguments(Compound exp , Frame cframe , Environment env , Globals globals ) { 
// The length check counts only the arguments after the functor. Exactly two are needed, bound in
// order to z112773 then m12774.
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
