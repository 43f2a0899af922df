/*
 * Evaluates one call form by matching and then rewriting. apply binds the incoming arguments under
 * m12756 through MUtils.mmpat, and MatchAndRewrite takes the head of that binding as the
 * expression to test. MatchPattern and MatchFallback here return the frame they receive,
 * unchanged. So the branch taken depends only on whether PairFrame.nil is the same object as
 * KStream.theEmptyStream. On a match, the frame is adjoined to the environment and Rewrite builds
 * the result from values looked up there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_MCI_OVLY_RECT_PARMS : ClosureAtom {
public com_ms_win32_MCI_OVLY_RECT_PARMS(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
base(env) { }

/// <summary>
/// Every later lookup, including those in Rewrite, goes through the environment mmpat returns here,
/// not the bare closure environment.
/// </summary>
public override Flowable apply(
Compound args,
Flowable exp,
Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env );
return MatchAndRewrite(matched,globals);
}

public Flowable MatchAndRewrite(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals) {

Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable xElt=null;
Frame cframe = PairFrame.nil;

// This is a reference comparison: a matcher signals failure by returning the empty stream object
// itself. On success, the head of its result is the frame of new bindings.
if((xElt = MatchPattern(expr,PairFrame.nil,env,globals))!= KStream.theEmptyStream){
env = env.adjoin((Frame)xElt.getHead());
return Rewrite(env,globals);} else 
if((xElt = MatchFallback(expr,PairFrame.nil,env,globals))!= KStream.theEmptyStream){
env = env.adjoin((Frame)xElt.getHead());
return Compound.nil;} else
return Globals.FALSE;

}
public Flowable MatchFallback(Sexp expr,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
/// <summary>
/// Runs z112761 twice for its effects, first on a one-element list holding z115499, then on one
/// holding m14918. forceAllSolutions makes each stream evaluate fully before the next step starts,
/// and both results are discarded.
/// </summary>
public Flowable Rewrite(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115499).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// Builds the result inside out: z112765 is called with no arguments, m12764 gets a one-element
// list of that value, and z112763 gets the two-element list of m12764's result and the constant
// m15500.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15500).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals); 
}

public Flowable MatchPattern(Sexp expr,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
}
}
