/*
 * Implements a rule that takes the value bound to z118155 and, when it is a compound with functor
 * m18188 and exactly one argument, makes two m18160 calls and then builds its result from nested
 * closure calls. apply binds the arguments, z121199 picks a clause, and z121201 with m21200 does
 * the matching. If the first clause's stream is empty, the fallback clause answers Compound.nil;
 * Globals.FALSE is returned only when both clauses yield the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using matcher = Zenletia.Kablok.Runtime.matcher;

// <summary>JLCA Mapping Predicates/Functions.</summary>
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NONCLIENTMETRICS_NONCLIENTMETRICS:ClosureAtom {
public com_ms_win32_NONCLIENTMETRICS_NONCLIENTMETRICS(Environment env):base(env){}

/// <summary>
/// MUtils.mmpat matches the incoming argument list against pattern z118155 in the closure's
/// environment. The resulting environment is what z121199 reads the matched value from.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){Environment _r_env=null;
_r_env=matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return z121199(_r_env,globals);}

/// <summary>
/// Clauses are tried in order. A non-empty stream means a match; its head is the binding frame, and
/// it is adjoined to env before the body runs, so the body sees the bindings the matcher made.
/// </summary>
public Flowable z121199(Environment env,Globals globals){Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable args=null;{Frame _r_frame=PairFrame.nil;
if((args=z121201(head,_r_frame,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)args.getHead());
return m21202(env,globals);}
}
// z121203 does no matching and returns the frame it is given, so this branch is reached only when
// the first clause fails. When it is taken, the rule yields the empty list.
if((args=z121203(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)args.getHead());
return Compound.nil;}
return Globals.FALSE;}

public Flowable z121203(Sexp expr,Frame cframe,Environment env,Globals globals){Frame frame=cframe;
return frame;}

/// <summary>
/// Each m18160 call gets a one-element argument list: the value is consed onto Compound.nil with
/// Compound.consFunc. forceAllSolutions makes both calls run to completion, in this order, before
/// the result is built; their values are discarded.
/// </summary>
public Flowable m21202(Environment env,Globals globals){env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21042).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121043).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Built inside out: m18164() goes to z118163, that result is paired with constant m21044 as the
// two arguments of m18162, that is paired with m18192() for z118191, and the single value from
// z118191 goes to m18190.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(
														env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
																		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
																						((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21044).cross(Compound.consFunc,Compound.nil) ),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil) ),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
																						}

public Flowable z121201(Sexp exp,Frame cframe,Environment env,Globals globals){
// wfeFunctorCheckExpression returns null unless exp has functor m18188; on a match, only its
// argument list (cdr) is passed on.
if((exp=matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)return m21200(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}


public Flowable m21200(Compound exp,Frame cframe,Environment env,Globals globals){
// Exactly one argument is required: a non-nil list whose cdr is nil. For an argument list (X),
// z118173 is bound to X; an empty or longer list gives the empty stream.
if(exp!=Compound.nil&&exp.cdr==Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
return cframe;}
else return KStream.theEmptyStream;}
}
}
