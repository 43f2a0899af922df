/*
 * Implements a callable closure that binds its argument list and then tries two clauses, in order,
 * on the head of the value bound to m12756. The first clause accepts an expression that passes the
 * functor check for z112777 with exactly two arguments, binding them as z112773 and m12774. It
 * then runs one call for its side effects and returns z112763 applied to z112779 of the first
 * argument, together with the constant xxxxx.z115289. The second clause binds nothing and yields
 * Compound.nil, and Globals.FALSE is returned when both clauses fail. Apart from that constant, it
 * has the same shape as the dwCallback closure.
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
class com_ms_win32_MCI_LOAD_PARMS_lpfilename : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public com_ms_win32_MCI_LOAD_PARMS_lpfilename(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
}
/// <summary>
/// Binds args against the pattern xxxx.m12756 through MUtils.mmpat over the inherited environment,
/// then dispatches on the resulting environment.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment textTEnv;
textTEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return z115285(textTEnv,globals);}
/// <summary>
/// Both clauses start from PairFrame.nil and report failure as KStream.theEmptyStream by reference.
/// The specific clause z115287 runs first, because m15290 accepts its input without looking at it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115285(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp textTexp;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable textTresult;
Zenletia.Kablok.Runtime.evaluator.environments.Frame textTaframe;
textTexp=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
textTaframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(((object)(textTresult=z115287(textTexp,textTaframe,env,globals)))!=((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
// The matched frame is adjoined so that m15288 can look up z112773 through env.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)textTresult.getHead());
return m15288(env,globals);
}
if(((object)(textTresult=m15290(textTexp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)))!=((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)textTresult.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
// Reached only when both clauses returned the empty stream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
/// <summary>
/// Fallback clause: returns the given frame unchanged and adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15290(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe;}
/// <summary>
/// First applies z112761 to a one-element list holding z115269's value and forces all its
/// solutions, discarding them. It then returns z112763(z112779(z112773), xxxxx.z115289), with each
/// argument list consed through Compound.consFunc and ending in Compound.nil. Example: for
/// arguments (a b), z112779 receives (a).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15288(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115269).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115289.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
/// <summary>
/// A null result from the functor check for z112777 gives the empty stream. Otherwise, the
/// arguments after the functor go to m15286.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115287(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return m15286(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly two arguments. Example: (a b) binds z112773 to a and m12774 to b, in that
/// order, and returns the frame; lists of any other length give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15286(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
exp=exp.cdr;return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
