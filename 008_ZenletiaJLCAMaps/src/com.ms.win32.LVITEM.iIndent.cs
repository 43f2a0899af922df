/*
 * Acts as a closure that checks one two-argument form and rewrites it. apply matches the call's
 * arguments to symbol m12756, and Evaluate takes the head of that value and, through MatchPattern
 * and BindArguments, requires functor z112777 with exactly two arguments, binding them to z112773
 * and m12774. On a match, Transform first runs z112761's closure for its effects, then returns
 * z112763's closure applied to z112779's result on the first argument followed by the constant
 * m14194. Otherwise the result is Compound.nil or Globals.FALSE, depending on MatchDefault.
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
public class com_ms_win32_LVITEM_iIndent: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public com_ms_win32_LVITEM_iIndent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
/// <summary>
/// env is not a parameter here; it is the member inherited from ClosureAtom, so matching happens in
/// the closure's own environment.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Environment matched =null;
// Evaluate reads m12756 back out of the environment mmpat returns, so both steps must name the
// same symbol.
matched=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return Evaluate(matched,globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
// Starting from PairFrame.nil means the adjoined frame holds only the two bindings BindArguments
// adds.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// theEmptyStream marks a failed match; otherwise the head of the result, cast to Frame, is
// adjoined so Transform can look up the bound arguments.
if((result=MatchPattern(head,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
// MatchDefault hands back the PairFrame.nil passed here; if that differs from theEmptyStream, the
// call yields Compound.nil.
return Transform(env,globals);} else{if((result=MatchDefault(head,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
// Reached only when both MatchPattern and MatchDefault give theEmptyStream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}}
/// <summary>
/// Accepts any expression, returning the caller's frame with no bindings added.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return cframe;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The value of z114165 is made a one-element list with consFunc and nil and passed to z112761's
// closure; forceAllSolutions runs that result to the end before the return below, and its value is
// dropped.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
// With a bound to z112773, builds the list (r m14194), where r is z112779's closure applied to
// (a), then applies z112763's closure to it and returns that stream as is.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14194).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A null from wfeFunctorCheckExpression means exp fails the z112777 check; otherwise everything
// after its first element goes to BindArguments.
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// For (a b) the frame gains z112773 bound to a, then m12774 bound to b; for (a) or (a b c),
// Length() is 1 or 3 and theEmptyStream sends Evaluate to its default branch.
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=exp.cdr;
return cframe;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
