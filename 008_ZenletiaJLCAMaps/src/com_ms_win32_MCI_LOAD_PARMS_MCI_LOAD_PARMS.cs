/*
 * Implements a callable closure that binds its argument list and then tries two clauses, in order,
 * on the head of the value bound to m12756. The first clause accepts an expression that passes the
 * functor check for z112789 and has exactly one argument after the functor. It binds that argument
 * as m12774, runs one call for its side effects, and returns the result of a nested chain of
 * applied closures. The second clause adds no bindings and yields Compound.nil. If neither clause
 * produces a non-empty result, Globals.FALSE is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
public 
class com_ms_win32_MCI_LOAD_PARMS_MCI_LOAD_PARMS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
/// <summary>
/// The environment passed to the ClosureAtom base is the one apply later hands to MUtils.mmpat, so
/// every later lookup resolves through it.
/// </summary>
public com_ms_win32_MCI_LOAD_PARMS_MCI_LOAD_PARMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
}
/// <summary>
/// Matches the incoming args against the pattern xxxx.m12756 with MUtils.mmpat over the inherited
/// environment, then dispatches on the environment that this returns.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment textTEnv;
textTEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return z115295(textTEnv,globals);}
/// <summary>
/// Each clause starts from the empty frame PairFrame.nil and reports failure by returning
/// KStream.theEmptyStream, which is compared by reference. Example: when the head passes the
/// z112789 check with a single argument, z115297 returns a frame, that frame is adjoined to env,
/// and m15298 produces the result; otherwise z115299 is tried.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115295(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp textTexp;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable textTresult;
Zenletia.Kablok.Runtime.evaluator.environments.Frame textTaframe;
textTexp=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
textTaframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The specific clause must stay first, because the fallback clause returns its frame without
// inspecting the input and would otherwise take every case.
if(((object)(textTresult=z115297(textTexp,textTaframe,env,globals)))!=((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
// The clause's frame is the head of the returned result, and adjoining it to env makes its
// bindings visible to the later lookups.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)textTresult.getHead());
return m15298(env,globals);
}
if(((object)(textTresult=z115299(textTexp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)))!=((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)textTresult.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
// Reached only when both clauses returned the empty stream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
/// <summary>
/// Fallback clause: ignores expr and returns the given frame unchanged, so it adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115299(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe;}
/// <summary>
/// Works in two steps. First it applies z112761 to a one-element list holding z115269's value and
/// forces all solutions, discarding them, so those effects happen before the result is built. It
/// then returns z112791(m12792(z112763(m12764(z112765()), xxxxx.m15270), z112793())). Each argument
/// list is built by crossing a value with Compound.consFunc onto the rest of the list, ending in
/// Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15298(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115269).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15270.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
/// <summary>
/// A null result from WfeHelper.wfeFunctorCheckExpression for z112789 means no match and gives the
/// empty stream. On success, only the arguments after the functor (the cdr) are passed on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115297(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)return m15296(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Accepts only a list of exactly one element; nil, and lists of two or more elements, give the
/// empty stream. Example: arguments (a) bind m12774 to a and return the extended frame, while (a b)
/// fails because its cdr is not nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15296(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((object)exp!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(object)exp.cdr==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
