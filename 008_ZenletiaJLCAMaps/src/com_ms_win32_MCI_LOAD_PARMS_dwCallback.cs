/*
 * Implements a callable closure that binds its argument list and then tries two clauses, in order,
 * on the head of the value bound to m12756. The first clause accepts an expression that passes the
 * functor check for z112777 with exactly two arguments, binding them as z112773 and m12774. It
 * then runs one call for its side effects and returns z112763 applied to z112779 of the first
 * argument, together with the constant xxxxx.z114781. The second clause adds no bindings and
 * yields Compound.nil. If both clauses fail, Globals.FALSE is returned.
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
class com_ms_win32_MCI_LOAD_PARMS_dwCallback : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public com_ms_win32_MCI_LOAD_PARMS_dwCallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
}
/// <summary>
/// Binds args against the pattern xxxx.m12756 through MUtils.mmpat over the inherited environment
/// before dispatching.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment textTEnv;
textTEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return m15276(textTEnv,globals);}
/// <summary>
/// Both clauses start from PairFrame.nil and signal failure as KStream.theEmptyStream, compared by
/// reference. The specific clause m15278 is tried before m15280, which ignores its input, so
/// swapping them would hide the first clause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15276(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp textTexp;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable textTresult;
Zenletia.Kablok.Runtime.evaluator.environments.Frame textTaframe;
textTexp=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
textTaframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(((object)(textTresult=m15278(textTexp,textTaframe,env,globals)))!=((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
// Adjoining the clause frame is what lets z115279 read z112773 back through env.lookupVariable.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)textTresult.getHead());
return z115279(env,globals);
}
if(((object)(textTresult=m15280(textTexp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)))!=((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)textTresult.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
// Reached only when both clauses returned the empty stream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
/// <summary>
/// Fallback clause: returns the given frame unchanged and adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15280(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe;}
/// <summary>
/// First applies z112761 to a one-element list of z115269's value and forces all solutions for
/// their effects only. The result is z112763(z112779(z112773), xxxxx.z114781): the first matched
/// argument is passed to z112779, and that result is paired with the constant. Example: for
/// arguments (a b), z112779 receives the list (a).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115279(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115269).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
/// <summary>
/// A null result from the functor check means a different functor and gives the empty stream. On
/// success, only the arguments after the functor are passed to z115277.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15278(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return z115277(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly two arguments, checked with Length(). Example: (a b) binds z112773 to a and
/// then m12774 to b, stepping through cdr, and returns the frame; (a) or (a b c) yield the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115277(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
exp=exp.cdr;return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
