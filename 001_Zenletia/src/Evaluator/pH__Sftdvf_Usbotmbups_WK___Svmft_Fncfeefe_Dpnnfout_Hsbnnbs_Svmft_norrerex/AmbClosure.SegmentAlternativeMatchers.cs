/*
 * Matches s-expression lists against patterns and returns streams of binding frames, where the
 * empty stream means no match. Each matcher checks one shape: a form headed by a given symbol, a
 * list of exactly one element, or a split point in a list. It then either binds a segment or value
 * into the frame or hands on to the next matcher. The Interleave methods walk a list from its
 * start and keep a growing prefix bound as a SegmentAtom. At the first position where the
 * following matcher succeeds, they return its frames interleaved with a deferred GenericPromise
 * built from that position.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
public partial class AmbClosure:ClosureAtom
{
/// <summary>
/// Succeeds only when the expression is a SegmentAtom, whose list is then searched for a prefix
/// followed by one final z144145 form; any other expression gives the empty stream.
/// </summary>
public  Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{ return MatchSegmentAtom(exp,cframe,env,globals); }
/// <summary>
/// Returns TRUE when the head of the value bound to m44160 is a form headed by z144145, and FALSE
/// otherwise. The first test starts from the empty PairFrame; if it fails, KeepFrame2 hands back
/// that same frame, and both remaining branches return FALSE.
/// </summary>
public  Flowable MatchAndBind(Environment env,Globals globals)
{
var newsig=env.lookupVariable(Symbols.m44160).getHead();
Flowable newresult=null;
if((newresult=MatchFunctorArguments(newsig,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)newresult.getHead());
return Globals.TRUE;
}
if((newresult=KeepFrame2(newsig,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)newresult.getHead());
return Globals.FALSE;
}
else return Globals.FALSE;
}
/// <summary>
/// Accepts anything: the expression is ignored and the frame comes back unchanged.
/// </summary>
public  Flowable KeepFrame2(Sexp expr,Frame cframe,Environment env,Globals globals)
{ return cframe; }
public  Flowable MatchFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// wfeFunctorCheckExpression yields null unless exp is a form headed by z144145; on success only
// the form's argument list, its cdr, is matched further.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z144145))!=null) return MatchSegmentFromCompound(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable MatchSegmentFromCompound(Compound exp,Frame cframe,Environment env,Globals globals)
{ return BindSegmentFrame(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds z143817 to the whole argument list as a SegmentAtom running from exp to the list end.
/// </summary>
public  Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{ return cframe=cframe.addBinding(new Binding(Symbols.z143817,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil))); }
public  Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(exp is SegmentAtom) return MatchSegmentList(((SegmentAtom)exp).segmentValue(),cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable MatchSegmentList(Compound exp,Frame cframe,Environment env,Globals globals)
{ return InterleaveSegmentList(exp,exp,cframe,env,globals); }
/// <summary>
/// Tries each split of the list into a prefix bound to z144155 and a remainder that must be exactly
/// one z144145 form. The prefix starts empty, with start and end both at iseg, and grows by one
/// element per failed step through setEnd without a new binding. Example: for a three-element list
/// whose last element is a z144145 form with arguments (x y), remainders of three and two elements
/// fail, one element matches, and the prefix holds the first two elements while m44142 holds (x y).
/// </summary>
public  Flowable InterleaveSegmentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
// Frame as it was before the prefix binding, passed to the deferred promise together with the
// current position and segment start.
var emptyframe=cframe;
Flowable newresult=null;
var segAtom=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.z144155,(Flowable)segAtom));
while(exp!=Compound.nil)
{
// The search stops at the first success; later split points are left to the GenericPromise, whose
// frames are interleaved with the ones found here.
if((newresult=MatchSingleElement(exp,cframe,env,globals))!=KStream.theEmptyStream) return newresult.interleave((Forzable)new GenericPromise(this, 20, new object[] { exp, iseg, emptyframe, env, globals }));
exp=exp.cdr;
segAtom.setEnd(exp);
}
// After the loop exp is nil, and MatchSingleElement gives the empty stream for nil.
return MatchSingleElement(exp,cframe,env,globals);
}
public  Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Needs a list of exactly one element; nil and lists of two or more elements give the empty
// stream.
if(exp!=Compound.nil&&exp.cdr==Compound.nil) return MatchFunctorTail(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z144145))!=null) return MatchTail(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals)
{ return BindTailFrame(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds m44142 to the functor's whole argument list as a segment ending at the list end.
/// </summary>
public  Flowable BindTailFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{ return cframe=cframe.addBinding(new Binding(Symbols.m44142,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil))); }
/// <summary>
/// Starts the prefix search at the list head with the empty PairFrame, so no earlier bindings take
/// part.
/// </summary>
public  Flowable MatchFromStart(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
return InterleaveFromStart(exp,exp,cframe,env,globals);
}
/// <summary>
/// Same prefix search as InterleaveSegmentList, with the prefix bound to z144139, but the element
/// after the prefix must be an m44224 form.
/// </summary>
public  Flowable InterleaveFromStart(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
var emptyframe=cframe;
Flowable newresult=null;
var segAtom=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.z144139,(Flowable)segAtom));
while(exp!=Compound.nil)
{
if((newresult=FlatMapRest(exp,cframe,env,globals))!=KStream.theEmptyStream) return newresult.interleave((Forzable)new GenericPromise(this, 18, new object[] { exp, iseg, emptyframe, env, globals }));
exp=exp.cdr;
segAtom.setEnd(exp);
}
return FlatMapRest(exp,cframe,env,globals);
}
public  Flowable FlatMapRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Each frame produced by matching the first element is passed, together with the remaining
// elements exp.cdr, to a GenericInternalFunction through flatmap.
if(exp!=Compound.nil)
return MatchRestFunctor(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
else return KStream.theEmptyStream;
}
public  Flowable MatchRestBinding(Compound exp,Frame cframe,Environment env,Globals globals)
{ return BindRestFrame(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds m44230 to the full list as a segment reaching to its end.
/// </summary>
public  Flowable BindRestFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{ return cframe=cframe.addBinding(new Binding(Symbols.m44230,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil))); }
public  Flowable MatchRestFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m44224))!=null) return MatchRestTail(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable MatchRestTail(Compound exp,Frame cframe,Environment env,Globals globals)
{ return InterleaveRestTail(exp,exp,cframe,env,globals); }
/// <summary>
/// Prefix search over an m44224 form's arguments, binding the prefix to m43556 and requiring the
/// next argument to be a z144543 form.
/// </summary>
public  Flowable InterleaveRestTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
var emptyframe=cframe;
Flowable newresult=null;
var segAtom=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.m43556,(Flowable)segAtom));
while(exp!=Compound.nil)
{
if((newresult=FlatMapTail(exp,cframe,env,globals))!=KStream.theEmptyStream) return newresult.interleave((Forzable)new GenericPromise(this, 16, new object[] { exp, iseg, emptyframe, env, globals }));
exp=exp.cdr;
segAtom.setEnd(exp);
}
return FlatMapTail(exp,cframe,env,globals);
}
public  Flowable FlatMapTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
// The head element is matched as a z144543 form; its frames are flatmapped into a
// GenericInternalFunction that carries the rest of the list.
if(exp!=Compound.nil)
return MatchCountFunctor(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
else return KStream.theEmptyStream;
}
public  Flowable MatchAlternatives(Compound exp,Frame cframe,Environment env,Globals globals)
{ return MatchOrList(exp,cframe,env,globals); }
/// <summary>
/// Builds a flag list and accepts it only when it has one element. For an empty list, m44592 is
/// bound to FALSE. For a one-element list (a), z144545 is bound to a and m44592 to TRUE, while the
/// interleaved FALSE branch sees a non-empty list and yields the empty stream. For two or more
/// elements, both branches get lists of length two or more and yield nothing.
/// </summary>
public  Flowable MatchOrList(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(Compound.nil==exp)
return BindSingleAlternative(new Compound((Sexp)Globals.FALSE,exp),cframe,env,globals);
else 
{
var newresult=BindAlternative(exp.car,cframe,env,globals);

if(newresult!=KStream.theEmptyStream)
return BindSingleAlternative(new Compound((Sexp) Globals.TRUE,exp.cdr),(Frame)newresult,env,globals).interleave((Forzable)(BindSingleAlternative(new Compound((Sexp) Globals.FALSE,exp),cframe,env,globals)));
else 
return BindSingleAlternative(new Compound((Sexp) Globals.FALSE,exp),cframe,env,globals);
}
}
public  Flowable BindAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// Binds z144545 to the given element and returns the extended frame as the match.
cframe=cframe.addBinding(new Binding(Symbols.z144545,(Flowable)exp));
return cframe;
}
public  Flowable BindSingleAlternative(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Succeeds only for a one-element list, binding m44592 to that element.
if(exp!=Compound.nil&&exp.cdr==Compound.nil)
{
cframe=cframe.addBinding(new Binding(Symbols.m44592,(Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public  Flowable MatchCountFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// Only z144543 forms go on; the first argument must be an m43816 form, and the remaining arguments
// reach a GenericInternalFunction through flatmap.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z144543))!=null) return FlatMapCount(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable FlatMapCount(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
return MatchCountArguments(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
else return KStream.theEmptyStream;
}
public  Flowable MatchCountTail(Compound exp,Frame cframe,Environment env,Globals globals)
{ return BindCountTail(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds m44544 to the full list as a segment ending at the list end.
/// </summary>
public  Flowable BindCountTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{ return cframe=cframe.addBinding(new Binding(Symbols.m44544,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil))); }
public  Flowable MatchCountArguments(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m43816))!=null) return MatchCountRest(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public  Flowable MatchCountRest(Compound exp,Frame cframe,Environment env,Globals globals)
{ return InterleaveCountRest(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds the prefix of the m43816 form's arguments to z144227 and, from an empty prefix onward,
/// passes each remainder to EvaluateCompound. The first non-empty result is interleaved with a
/// GenericPromise for later positions, and after the loop the empty remainder is tried once more.
/// </summary>
public  Flowable InterleaveCountRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
var emptyframe=cframe;
Flowable newresult=null;
var segAtom=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.z144227,(Flowable)segAtom));
while(exp!=Compound.nil)
{
if((newresult=EvaluateCompound(exp,cframe,env,globals))!=KStream.theEmptyStream) return newresult.interleave((Forzable)new GenericPromise(this, 13, new object[] { exp, iseg, emptyframe, env, globals }));
exp=exp.cdr;
segAtom.setEnd(exp);
}
return EvaluateCompound(exp,cframe,env,globals);
}
}
}
