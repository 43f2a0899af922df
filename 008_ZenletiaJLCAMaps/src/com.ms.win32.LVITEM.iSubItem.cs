/*
 * Acts as a closure that checks for one two-argument form and rewrites it. apply matches the
 * call's arguments to symbol m12756, and Evaluate takes the head of that value; MatchPattern and
 * BindArguments then require functor z112777 with exactly two arguments, binding them to z112773
 * and m12774. When they match, Transform runs z112761's closure for its effects and then returns
 * z112763's closure applied to z112779's result on the first argument followed by the constant
 * m13896. When they do not, the result is Compound.nil or Globals.FALSE, depending on
 * MatchDefault.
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
public class com_ms_win32_LVITEM_iSubItem: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public com_ms_win32_LVITEM_iSubItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
/// <summary>
/// env is not a parameter of apply; it comes from ClosureAtom, so the match happens in the
/// closure's own environment.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Environment matched =null;
// Evaluate looks m12756 up again in the environment mmpat returns, so both steps rely on this one
// symbol.
matched=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return Evaluate(matched,globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
// Since matching starts from PairFrame.nil, the adjoined frame carries only the two bindings made
// by BindArguments.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// theEmptyStream signals no match; any other result has its head cast to Frame and adjoined, which
// is how Transform later finds the arguments.
if((result=MatchPattern(head,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
// MatchDefault gives back the PairFrame.nil passed in; if that is not theEmptyStream, the answer
// is Compound.nil.
return Transform(env,globals);} else{if((result=MatchDefault(head,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
// Reached only when neither MatchPattern nor MatchDefault produced anything but theEmptyStream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}}
/// <summary>
/// Accepts every expression, handing back the caller's frame with nothing bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return cframe;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The value of z114165 becomes a one-element list through consFunc and nil and is passed to
// z112761's closure; forceAllSolutions runs it completely before the return below, and its value
// is discarded.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
// Taking a as the value of z112773, builds (r m13896), where r is z112779's closure applied to
// (a), then applies z112763's closure to that list and returns its stream directly.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13896).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A null from wfeFunctorCheckExpression means the z112777 check failed; on success the elements
// after the first are handed to BindArguments.
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// For (a b) the frame gains z112773 bound to a, then m12774 bound to b; for (a) or (a b c),
// Length() is 1 or 3, theEmptyStream comes back, and Evaluate falls to its default branch.
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=exp.cdr;
return cframe;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
