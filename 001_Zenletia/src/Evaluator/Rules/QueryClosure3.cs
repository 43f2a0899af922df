/*
 * Rewrites a list argument around an element that is a form headed by LogicalOrSymbol, or a typed
 * expression wrapping that symbol. For each such element, a frame binds Slot1 to the elements
 * before it, FunctionTwoSymbol to its head, Slot3 to its remaining items and Slot2 to the list
 * elements after it. apply picks one of four pipelines by closureid. The pipelines differ only in
 * the operator that receives the rebuilt list: SubtractSymbol, AddSymbol, ShiftRightSymbol or
 * ShiftLeftSymbol. Matches are produced lazily: each found frame is interleaved with a
 * GenericPromise that resumes the scan one element later, and call dispatches these deferred steps
 * by integer label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Rules {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
/// <summary>
/// Call labels 0–2 serve closureid 0, labels 3–5 serve closureid 1, labels 6–8 serve closureid 2,
/// and labels 9–11 serve closureid 3.
/// </summary>
public class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public Flowable EvaluateTopLevel(Compound exp,Environment env,Globals globals)
{
// Every search starts from an empty frame, so a match's bindings come only from this scan.
Frame cframe=PairFrame.nil;

// The whole list is passed twice: once as the scan position and once as iseg, the fixed start of
// the Slot1 prefix segment.
return InterleaveSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Scans exp for the first position whose element matches and returns that position's frames
/// interleaved with a promise for the later positions; returns the empty stream when no position
/// matches.
/// </summary>
public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
// mainframe keeps the frame without Slot1, so the resumed scan in call label 10 can add a fresh
// Slot1 segment of its own.
Frame mainframe=cframe;
Flowable stream=null;
// The segment runs from iseg up to, but not including, the current position, so at the first
// position it is empty.
SegmentAtom envAdd=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,envAdd));

while(exp!=Compound.nil)
{
// A non-empty stream means the element at exp matched, giving at least one frame.
if((stream=FlatMapExpressions(exp,cframe,env,globals))!=KStream.theEmptyStream)
{
// Promise label 10 later restarts at exp.cdr with the same iseg, so every matching position is
// eventually produced, alternating with results already found.
return stream.interleave(new GenericPromise(this,10,new Object[]{exp,iseg,mainframe,env,globals}));
}
// On a miss, the prefix end moves forward with the position. For (x (or y z) w) with x rejected,
// Slot1 becomes (x) before (or y z) is tried.
exp=exp.cdr;
envAdd.setEnd(exp);
}
// Here exp is nil, so this always yields the empty stream.
return FlatMapExpressions(exp,cframe,env,globals);
}
public Flowable FlatMapExpressions(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
return EvaluateExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new Object[]{exp.cdr,env,globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Entry point for label 9. iseg is the same list as exp and is not used by the callee.
/// </summary>
public Flowable EvaluateSegmentsFrom(Compound exp,Frame cframe,Environment env,Globals globals){return BindRemainderSegment(exp,exp,cframe,env,globals);}
/// <summary>
/// A Frame is returned as the single result, so the frame itself is the flowable that callers
/// flatmap over. Slot2 holds everything after the matched element.
/// </summary>
public Flowable BindRemainderSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
public Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// wfeCheckExpression either yields the value to use or null; a null result means no match at this
// element.
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
{
// The checked expression is cast to Compound here.
return EvaluateTaggedForm((Compound)exp,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for a non-empty compound whose head is LogicalOrSymbol, or a typed expression
/// whose inner expression equals it.
/// </summary>
public Flowable EvaluateTaggedForm(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
{
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
{
// The second test admits a head that carries a type but wraps LogicalOrSymbol; any other head ends
// the match.
if(!exp.car.typedExpressionp()||!exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
{
return KStream.theEmptyStream;
}
}
// The original head, typed wrapper included, is bound rather than the bare symbol, so composition
// reapplies it as found.
cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// exp now holds the form's items after its head, and these become Slot3.
return BindTailSegment(exp,exp,cframe,env,globals);
}
public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// Builds the result for closureid 3. The value of FunctionTwoSymbol is applied to Slot3's items,
/// and ParenSymbol's value is applied to that one-element list. The Paren result is consed onto
/// Slot2's items, and Slot1 is appended in front. SubtractSymbol's value then receives the whole
/// list. For (x (or y z) w), that list is x, the Paren result, then w.
/// </summary>
public Flowable ComposeOutputStream(Environment env,Globals globals){return ((env.lookupVariable(OperatorSymbols.SubtractSymbol))).apply((env.lookupVariable(OperatorSymbols.Slot1Symbol)).cross(Compound.appendFunc,((env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(((env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)).apply((env.lookupVariable(OperatorSymbols.Slot3Symbol)).cross(Compound.appendFunc,Compound.nil),null,globals)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc,Compound.nil))),null,globals);}
/// <summary>
/// Entry point for closureid 2. The steps match EvaluateTopLevel but use call labels 6–8.
/// </summary>
public Flowable StartNestedEvaluation(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;

return InterleaveNestedSegments(exp,exp,cframe,env,globals);
}
public Flowable InterleaveNestedSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Frame mainframe=cframe;
Flowable stream=null;
SegmentAtom envAdd=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,envAdd));

while(exp!=Compound.nil)
{
if((stream=FlatMapNestedExpressions(exp,cframe,env,globals))!=KStream.theEmptyStream)
{
// Label 7 resumes this scan one element later.
return stream.interleave(new GenericPromise(this,7,new Object[]{exp,iseg,mainframe,env,globals}));
}
exp=exp.cdr;
envAdd.setEnd(exp);
}
return FlatMapNestedExpressions(exp,cframe,env,globals);
}
public Flowable FlatMapNestedExpressions(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
return EvaluateNestedExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new Object[]{exp.cdr,env,globals}));
else
return KStream.theEmptyStream;
}
public Flowable BindNestedFrame(Compound exp,Frame cframe,Environment env,Globals globals){return BindNestedRemainder(exp,exp,cframe,env,globals);}
public Flowable BindNestedRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
public Flowable EvaluateNestedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
{
return EvaluateNestedTaggedForm((Compound)exp,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateNestedTaggedForm(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
{
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
{
if(!exp.car.typedExpressionp()||!exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
{
return KStream.theEmptyStream;
}
}
cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return BindNestedTailSegment(exp,exp,cframe,env,globals);
}
public Flowable BindNestedTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// Same construction as ComposeOutputStream, but AddSymbol's value receives the rebuilt list.
/// </summary>
public Flowable ComposeNestedStream(Environment env,Globals globals){return ((env.lookupVariable(OperatorSymbols.AddSymbol))).apply((env.lookupVariable(OperatorSymbols.Slot1Symbol)).cross(Compound.appendFunc,((env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(((env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)).apply((env.lookupVariable(OperatorSymbols.Slot3Symbol)).cross(Compound.appendFunc,Compound.nil),null,globals)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc,Compound.nil))),null,globals);}
/// <summary>
/// Entry point for closureid 1, which uses call labels 3–5.
/// </summary>
public Flowable StartLevelThreeEvaluation(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;

return InterleaveLevelThreeSegments(exp,exp,cframe,env,globals);
}
public Flowable InterleaveLevelThreeSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Frame mainframe=cframe;
Flowable stream=null;
SegmentAtom envAdd=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,envAdd));

while(exp!=Compound.nil)
{
if((stream=FlatMapLevelThreeExpressions(exp,cframe,env,globals))!=KStream.theEmptyStream)
{
// Label 4 resumes this scan one element later.
return stream.interleave(new GenericPromise(this,4,new Object[]{exp,iseg,mainframe,env,globals}));
}
exp=exp.cdr;
envAdd.setEnd(exp);
}
return FlatMapLevelThreeExpressions(exp,cframe,env,globals);
}
public Flowable FlatMapLevelThreeExpressions(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
return EvaluateLevelThreeExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new Object[]{exp.cdr,env,globals}));
else
return KStream.theEmptyStream;
}
public Flowable BindLevelThreeRemainder(Compound exp,Frame cframe,Environment env,Globals globals){return BindLevelThreeTail(exp,exp,cframe,env,globals);}
public Flowable BindLevelThreeTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
public Flowable EvaluateLevelThreeExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
{
return EvaluateLevelThreeTaggedForm((Compound)exp,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateLevelThreeTaggedForm(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
{
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
{
if(!exp.car.typedExpressionp()||!exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
{
return KStream.theEmptyStream;
}
}
cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return BindLevelThreeTailSegment(exp,exp,cframe,env,globals);
}
public Flowable BindLevelThreeTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// Same construction as ComposeOutputStream, but ShiftRightSymbol's value receives the rebuilt
/// list.
/// </summary>
public Flowable ComposeLevelThreeStream(Environment env,Globals globals){return ((env.lookupVariable(OperatorSymbols.ShiftRightSymbol))).apply((env.lookupVariable(OperatorSymbols.Slot1Symbol)).cross(Compound.appendFunc,((env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(((env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)).apply((env.lookupVariable(OperatorSymbols.Slot3Symbol)).cross(Compound.appendFunc,Compound.nil),null,globals)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc,Compound.nil))),null,globals);}
/// <summary>
/// Entry point for closureid 0, which uses call labels 0–2.
/// </summary>
public Flowable StartLevelFourEvaluation(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;

return InterleaveLevelFourSegments(exp,exp,cframe,env,globals);
}
public Flowable InterleaveLevelFourSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Frame mainframe=cframe;
Flowable stream=null;
SegmentAtom envAdd=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,envAdd));

while(exp!=Compound.nil)
{
if((stream=FlatMapLevelFourExpressions(exp,cframe,env,globals))!=KStream.theEmptyStream)
{
// Label 1 resumes this scan one element later.
return stream.interleave(new GenericPromise(this,1,new Object[]{exp,iseg,mainframe,env,globals}));
}
exp=exp.cdr;
envAdd.setEnd(exp);
}
return FlatMapLevelFourExpressions(exp,cframe,env,globals);
}
public Flowable FlatMapLevelFourExpressions(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
return EvaluateLevelFourExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
else
return KStream.theEmptyStream;
}
public Flowable BindLevelFourRemainder(Compound exp,Frame cframe,Environment env,Globals globals){return BindLevelFourTail(exp,exp,cframe,env,globals);}
public Flowable BindLevelFourTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
public Flowable EvaluateLevelFourExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
{
return EvaluateLevelFourTaggedForm((Compound)exp,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateLevelFourTaggedForm(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
{
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
{
if(!exp.car.typedExpressionp()||!exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
{
return KStream.theEmptyStream;
}
}
cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return BindLevelFourTailSegment(exp,exp,cframe,env,globals);
}
public Flowable BindLevelFourTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// Same construction as ComposeOutputStream, but ShiftLeftSymbol's value receives the rebuilt list.
/// </summary>
public Flowable ComposeLevelFourStream(Environment env,Globals globals){return ((env.lookupVariable(OperatorSymbols.ShiftLeftSymbol))).apply((env.lookupVariable(OperatorSymbols.Slot1Symbol)).cross(Compound.appendFunc,((env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(((env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)).apply((env.lookupVariable(OperatorSymbols.Slot3Symbol)).cross(Compound.appendFunc,Compound.nil),null,globals)).cross(Compound.consFunc,Compound.nil),null,globals)).cross(Compound.consFunc,(env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc,Compound.nil))),null,globals);}
/// <summary>
/// Fixed at construction and read only by apply's switch.
/// </summary>
private int closureid=0;
/// <summary>
/// env is passed to the base class, and call and apply read it from there.
/// </summary>
public QueryClosure3(int cid,Environment env,Globals globals):base(env){closureid=cid;}
/// <summary>
/// Runs a deferred step chosen by label. state is the array captured when the promise or function
/// was created, and arg is the value produced when it fires.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg)
{
Flowable ret=null;
switch(label)
{
case 0:
// For a flatmap label, arg is the frame from the element match, and state holds the elements after
// the match, env and globals.
ret=BindLevelFourRemainder((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;

case 1:
// For a promise label, state holds the position just tried, iseg, the frame without Slot1, env and
// globals; resuming at cdr skips the position already reported.
ret=InterleaveLevelFourSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;

case 2:
// Adjoins the head of arg, taken as a frame, to env. The result is stored in the static
// InternalFunction.addjoinresult and then read back for composition.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
ret=ComposeLevelFourStream(InternalFunction.addjoinresult,(Globals)state[0]);
break;

case 3:
ret=BindLevelThreeRemainder((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;

case 4:
ret=InterleaveLevelThreeSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;

case 5:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
ret=ComposeLevelThreeStream(InternalFunction.addjoinresult,(Globals)state[0]);
break;

case 6:
ret=BindNestedFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;

case 7:
ret=InterleaveNestedSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;

case 8:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
ret=ComposeNestedStream(InternalFunction.addjoinresult,(Globals)state[0]);
break;

case 9:
ret=EvaluateSegmentsFrom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;

case 10:
ret=InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;

case 11:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
ret=ComposeOutputStream(InternalFunction.addjoinresult,(Globals)state[0]);
break;

// An unknown label returns null.
default:
break;
}
return ret;
}
/// <summary>
/// Runs the pipeline chosen by closureid on args. exp decides whether one result or all results are
/// built, and what is returned when nothing matches.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable ret=null;
Flowable join=null;
switch(closureid)
{


case 3:
// join holds every match frame for args, lazily produced.
join=EvaluateTopLevel(args,env,globals);
if(join!=KStream.theEmptyStream)
if(exp!=OperatorSymbols.CallXOperatorSymbol)
ret=ComposeOutputStream(env.adjoin((Frame)join.getHead()),globals);
else
ret=join.flatmap(new GenericInternalFunction(this,11,new Object[]{globals}));
break;

case 2:
join=StartNestedEvaluation(args,env,globals);
if(join!=KStream.theEmptyStream)
if(exp!=OperatorSymbols.CallXOperatorSymbol)
ret=ComposeNestedStream(env.adjoin((Frame)join.getHead()),globals);
else
ret=join.flatmap(new GenericInternalFunction(this,8,new Object[]{globals}));
break;

case 1:
join=StartLevelThreeEvaluation(args,env,globals);
if(join!=KStream.theEmptyStream)
if(exp!=OperatorSymbols.CallXOperatorSymbol)
ret=ComposeLevelThreeStream(env.adjoin((Frame)join.getHead()),globals);
else
ret=join.flatmap(new GenericInternalFunction(this,5,new Object[]{globals}));
break;

case 0:
join=StartLevelFourEvaluation(args,env,globals);
if(join!=KStream.theEmptyStream)
if(exp!=OperatorSymbols.CallXOperatorSymbol)
ret=ComposeLevelFourStream(env.adjoin((Frame)join.getHead()),globals);
else
ret=join.flatmap(new GenericInternalFunction(this,2,new Object[]{globals}));
break;

// Any other closureid leaves both join and ret null.
default:
break;
}

// No match: CallXOperatorSymbol yields the empty stream, a SymbolAtom exp is returned unchanged,
// and any other exp, including null, raises UnknownErrorException.
if(join==KStream.theEmptyStream)
if(exp==OperatorSymbols.CallXOperatorSymbol)
ret=KStream.theEmptyStream;
else if(exp is SymbolAtom)
ret=exp;
else throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString ()));
return ret;
}
}
}
