/*
 * Evaluates a one-argument call form by matching and rewriting. MatchPattern needs
 * WfeHelper.wfeFunctorCheckExpression to accept the expression against z112789, and MatchArguments
 * needs exactly one argument, which it binds under m12774 in a new frame. On success, that frame
 * is adjoined to the environment before Rewrite runs. Any other shape yields the empty stream and
 * sends MatchAndRewrite to MatchFallback. MatchFallback returns the nil frame it is handed, which
 * gives Compound.nil unless that frame is the empty stream itself, and Globals.FALSE then.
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
public class com_ms_win32_MCI_OVLY_RECT_PARMS_MCI_OVLY_RECT_PARMS : ClosureAtom {
public com_ms_win32_MCI_OVLY_RECT_PARMS_MCI_OVLY_RECT_PARMS(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
base(env) { }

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

// cframe is still PairFrame.nil here, so the frame adjoined on success holds only the binding this
// match adds.
if((xElt = MatchPattern(expr,cframe,env,globals))!= KStream.theEmptyStream){
env = env.adjoin((Frame)xElt.getHead());
return Rewrite(env,globals);} else 
if((xElt = MatchFallback(expr,PairFrame.nil,env,globals))!= KStream.theEmptyStream){
env = env.adjoin((Frame)xElt.getHead());
return Compound.nil;} else
return Globals.FALSE;

}
public Flowable MatchFallback(Sexp expr,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
/// <summary>
/// After the same two forced z112761 calls (on z115499, then on m14918), builds the result inside
/// out. z112763 receives m12764's result on z112765() together with the constant m15500. m12792
/// receives that value together with z112793(). z112791 receives a one-element list of m12792's
/// result.
/// </summary>
public Flowable Rewrite(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115499).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15500).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals); 
}

/// <summary>
/// Only a non-null result from the functor check is treated as a Compound. Its cdr, the list after
/// the head, goes to MatchArguments, so (F a) passes (a).
/// </summary>
public Flowable MatchPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null) return MatchArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream; }
/// <summary>
/// Accepts a list of exactly one element, that is, non-nil with a nil cdr. For (a) it binds m12774
/// to a. Both () and (a b) fail with the empty stream, and nothing is bound.
/// </summary>
public Flowable MatchArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { if((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil){ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car)); return cframe;} else return KStream.theEmptyStream;}
}
}
