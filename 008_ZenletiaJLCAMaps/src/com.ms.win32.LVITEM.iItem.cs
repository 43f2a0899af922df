/*
 * Acts as a closure that recognises one two-argument form and rewrites it. apply matches the
 * incoming arguments to symbol m12756, and Evaluate takes the head of that value; MatchPattern and
 * BindArguments then demand functor z112777 with exactly two arguments, bound to z112773 and
 * m12774. On success, Transform runs z112761's closure for its effects and then returns z112763's
 * closure applied to z112779's result on the first argument followed by the constant m14120. On
 * failure the result is Compound.nil or Globals.FALSE, as MatchDefault decides.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
public class com_ms_win32_LVITEM_iItem: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public com_ms_win32_LVITEM_iItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
/// <summary>
/// env is not among the parameters; it is the member inherited from ClosureAtom, so the closure's
/// own environment is used for matching.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Environment matched =null;
// The symbol m12756 given to mmpat is the one Evaluate looks up in the returned environment, so
// the two must agree.
matched=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return Evaluate(matched,globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
// Because matching begins with PairFrame.nil, the adjoined frame contains only what BindArguments
// adds.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A result other than theEmptyStream is a successful match; its head, cast to Frame, is adjoined
// so Transform can find the bound arguments.
if((result=MatchPattern(head,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
// MatchDefault returns the PairFrame.nil given here; when that is not theEmptyStream, the call
// answers Compound.nil.
return Transform(env,globals);} else{if((result=MatchDefault(head,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
// Only reached when MatchPattern and MatchDefault both give theEmptyStream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}}
/// <summary>
/// Matches anything by returning the caller's frame with no new bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return cframe;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// z114165's value is turned into a one-element list with consFunc and nil and passed to z112761's
// closure; forceAllSolutions drives that result fully before the return below, and the value is
// thrown away.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
// With a as the value of z112773, forms the list (r m14120), where r is z112779's closure applied
// to (a), then applies z112763's closure to it and returns that stream unchanged.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14120).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// wfeFunctorCheckExpression gives null when exp fails the z112777 check; otherwise the tail after
// its first element is passed to BindArguments.
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// For (a b) the frame gets z112773 bound to a, then m12774 bound to b; for (a) or (a b c),
// Length() is 1 or 3, so theEmptyStream is returned and Evaluate takes its default branch.
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=exp.cdr;
return cframe;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
