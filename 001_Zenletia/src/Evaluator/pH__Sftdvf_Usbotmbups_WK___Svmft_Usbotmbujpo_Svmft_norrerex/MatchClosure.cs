/*
 * Implements four pattern-matching rules for one closure, and the id given to the constructor
 * picks which rule runs. Each rule matches an argument list into a Frame of bindings, then
 * evaluates a body in the closure environment extended with that frame. A matching step returns
 * either a frame or KStream.theEmptyStream. When a step yields several frames, the rest of the
 * match resumes through flatmap callbacks that re-enter call with an integer label and a state
 * array. Alternatives are tried lazily through interleave with GenericPromise, and body branches
 * go through ifinternalfunction, whose labels name cases of ifmethod.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Cons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
public class MatchClosure:ClosureAtom
{
/// <summary>
/// Evaluates the branch bodies reached from RunRuleChain and from case 3560. Each label here must
/// equal a number passed to an ifinternalfunction, and an unlisted label returns null.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals)
{
Flowable result=null;
switch (label){
case 3561:
result=env.lookupVariable(SymbolCatalog.Modifiers);break;
case 3562:
// Calls Segment with one argument list: the result of calling DefaultAccessMarker with no
// arguments, joined through Cons.consFunc onto the Modifiers value appended with nil.
result=env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DefaultAccessMarker).apply(Cons.nil,null,globals).cross((InternalFunction)Cons.consFunc,env.lookupVariable(SymbolCatalog.Modifiers).cross((InternalFunction)Cons.appendFunc,(Flowable)Cons.nil)),null,globals);break;
case 3559:
result=Globals.FALSE;break;
case 3560:
// Nested test that looks up InsideInterface and branches again through labels 3556 and 3555, which
// yield FALSE and TRUE.
result=env.lookupVariable(SymbolCatalog.InsideInterface).flatmap(new ifinternalfunction(3556,3555,this,env,globals));break;
case 3557:
result=Globals.TRUE;break;
case 3558:
result=Globals.FALSE;break;
case 3555:
result=Globals.TRUE;break;
case 3556:
result=Globals.FALSE;break;}
return result;
}
/// <summary>
/// Pattern for closure 3. It succeeds only for a one-element argument list whose element is a
/// SegmentAtom. An empty or longer list gives the empty stream.
/// </summary>
public Flowable MatchSingleElement(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
if((exp!=Cons.nil)&&(exp.cdr==Cons.nil))
{
return MatchSegmentItem(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchSegmentItem(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(exp is SegmentAtom)
{
return MatchSegmentTail(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// The first element binds EwiContents through BindElement, and the later elements go to
/// MatchSegmentLoop once per frame via call label 7. Passing exp as iseg makes the IsEwis segment
/// start at the first element.
/// </summary>
public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Cons.nil)
{
return BindElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,exp,env,globals}));
}
return KStream.theEmptyStream;
}
/// <summary>
/// Consumes elements left to right and moves the IsEwis segment end after each success, so the
/// segment spans from iseg to the first unconsumed element. A singleton result stays in this loop,
/// while a multi-frame result hands the remainder to call label 6. A failing element ends the loop,
/// and FinishSegmentMatch rejects because elements remain.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Flowable result=null;
SegmentAtom seg=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(SymbolCatalog.IsEwis,seg));
while(exp!=Cons.nil)
{
if((result=MatchElement(exp.car,cframe,env,globals))!=KStream.theEmptyStream)
{
exp=exp.cdr;
if(result.isSingletonStream())
{
cframe=(Frame)result.getHead();
}
else
{
return result.flatmap(new GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
}
}
else
{
return FinishSegmentMatch(exp,cframe,env,globals);
}
seg.setEnd(exp);
}
return FinishSegmentMatch(exp,cframe,env,globals);
}
public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchReference(exp,cframe,env,globals);
}
public Flowable BindElement(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchVariable(exp,cframe,env,globals);
}
public Flowable FinishSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Success requires every element to be consumed.
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchReference(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Sexp exp0=null;
// A reference element must pass the UpgradeTodo functor check, and its tail items are then
// compared with the EwiContents segment.
if((exp0=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.UpgradeTodo))!=null)
{
return MatchReferenceTail(((Compound)exp0).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchReferenceTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchReferenceItems(exp,cframe,env,globals);
}
/// <summary>
/// Compares items pairwise with equalp against the stored segment from start to end. Example: if
/// EwiContents spans (a b), items (a b) match. Items (a) run out early and (a b c) leave c over, so
/// both give the empty stream.
/// </summary>
public Flowable MatchReferenceItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
Compound end=null;
Compound start=null;
Sexp val=cframe.getBinding(SymbolCatalog.EwiContents).firstValue();
if(val is SegmentAtom)
{
SegmentAtom seg=(SegmentAtom)val;
end=seg.getEnd();
start=seg.getStart();
}
else
{
// The EwiContents binding must hold a SegmentAtom, and any other value aborts the whole match with
// this exception.
throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
while(start!=end)
{
if(exp!=Cons.nil)
{
if(!exp.car.equalp(start.car))
{
return KStream.theEmptyStream;
}
}
else
{
return KStream.theEmptyStream;
}
start=start.cdr;
exp=exp.cdr;
}
return FinishReferenceMatch(exp,cframe,env,globals);
}
public Flowable FinishReferenceMatch(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// The first element of the closure 3 list must pass the same UpgradeTodo check, and its tail
/// becomes the contents that later references must repeat.
/// </summary>
public Flowable MatchVariable(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Sexp exp0=null;
if((exp0=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.UpgradeTodo))!=null)
{
return MatchVariableTail(((Compound)exp0).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchVariableTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
Compound iseg=exp;
return BindSegmentVariable(exp,iseg,cframe,env,globals);
}
/// <summary>
/// Stores the tail as an open-ended segment with end nil, so MatchReferenceItems compares against
/// all of it.
/// </summary>
public Flowable BindSegmentVariable(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
SegmentAtom seg=new SegmentAtom(exp,Cons.nil);
return cframe.addBinding(new Binding(SymbolCatalog.EwiContents,seg));
}
public Flowable ApplyEmptyRule(Environment env,Globals globals)
{
return env.lookupVariable(SymbolCatalog.Segment).apply(Cons.nil,null,globals);
}
/// <summary>
/// Pattern for closure 2. It needs exactly one argument, bound under SymbolCatalog.X, and any other
/// length gives the empty stream.
/// </summary>
public Flowable BindSingleRule(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
if((exp!=Cons.nil)&&(exp.cdr==Cons.nil))
{
cframe=cframe.addBinding(new Binding(SymbolCatalog.X,exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable LookupRuleResult(Environment env,Globals globals)
{
return env.lookupVariable(SymbolCatalog.X);
}
public Flowable MatchRuleArguments(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
return MatchRuleSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Pattern for closure 1. Every argument must pass MatchRuleElement, and on success Modifiers spans
/// the whole list. Example: for args (p q) where neither matches a marker, Modifiers is bound to (p
/// q). If q matched PublicMarker, the result would be empty. Multi-frame results resume through
/// call label 4.
/// </summary>
public Flowable MatchRuleSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Flowable result=null;
SegmentAtom seg=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(SymbolCatalog.Modifiers,seg));
while(exp!=Cons.nil)
{
if((result=MatchRuleElement(exp.car,cframe,env,globals))!=KStream.theEmptyStream)
{
exp=exp.cdr;
if(result.isSingletonStream())
{
cframe=(Frame)result.getHead();
}
else
{
return result.flatmap(new GenericInternalFunction(this,4,new object[]{exp,iseg,env,globals}));
}
}
else
{
return FinishRuleSegments(exp,cframe,env,globals);
}
seg.setEnd(exp);
}
return FinishRuleSegments(exp,cframe,env,globals);
}
/// <summary>
/// Inverts MatchRuleItem, so an element is accepted with cframe unchanged only when no marker
/// alternative matches it.
/// </summary>
public Flowable MatchRuleElement(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(MatchRuleItem(exp,cframe,env,globals)!=KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable FinishRuleSegments(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Tries PublicMarker first, then lazily PrivateMarker (label 3), ArrayModifierMarker (label 2) and
/// ProtectedMarker (label 1), each nested inside the previous promise by interleave.
/// </summary>
public Flowable MatchRuleItem(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Frame env2=cframe;
Flowable f1=null;
f1=MatchFunctorAlternative(exp,cframe,env,globals);
return f1.interleave(new GenericPromise(this,3,new object[]{exp,env2,env,globals}));
}
public Flowable MatchFunctorBody(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchFunctorHead(exp,cframe,env,globals);
}
public Flowable MatchRuleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchFunctorOperand(exp,cframe,env,globals);
}
public Flowable MatchExpressionFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchFunctorTail(exp,cframe,env,globals);
}
public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Sexp exp0=null;
if((exp0=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ProtectedMarker))!=null)
{
return FinishFunctorHead(((Compound)exp0).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable FinishFunctorHead(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchFunctorOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Sexp exp0=null;
if((exp0=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArrayModifierMarker))!=null)
{
return FinishFunctorOperand(((Compound)exp0).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable FinishFunctorOperand(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Sexp exp0=null;
if((exp0=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PrivateMarker))!=null)
{
return FinishFunctorTail(((Compound)exp0).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable FinishFunctorTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Each marker check needs the functor test to succeed and nothing to follow the functor; otherwise
/// it returns the empty stream.
/// </summary>
public Flowable MatchFunctorAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Sexp exp0=null;
if((exp0=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PublicMarker))!=null)
{
return FinishFunctorAlternative(((Compound)exp0).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable FinishFunctorAlternative(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Cons.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Chains three flatmap steps, each with an ifinternalfunction naming two ifmethod cases: 3558/3557
/// on InsideFunction, then 3560/3559, then 3562/3561, which return Modifiers or the Segment call.
/// </summary>
public Flowable RunRuleChain(Environment env,Globals globals)
{
return env.lookupVariable(SymbolCatalog.InsideFunction).flatmap(new ifinternalfunction(3558,3557,this,env,globals)).flatmap(new ifinternalfunction(3560,3559,this,env,globals)).flatmap(new ifinternalfunction(3562,3561,this,env,globals));
}
public Flowable MatchRuleGroup(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
return BindRuleGroup(exp,exp,cframe,env,globals);
}
/// <summary>
/// Pattern for closure 0. It accepts any argument list, including nil, and binds all of it to Mods.
/// </summary>
public Flowable BindRuleGroup(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
SegmentAtom seg=new SegmentAtom(exp,Cons.nil);
return cframe.addBinding(new Binding(SymbolCatalog.Mods,seg));
}
public Flowable LookupRuleGroup(Environment env,Globals globals)
{
return env.lookupVariable(SymbolCatalog.Mods);
}
/// <summary>
/// Continuation entry for flatmap and promises, and each state layout must follow the object array
/// built at its call site. Labels 0, 5 and 8 take the head frame of arg to extend the closure env,
/// while the other labels receive a frame or unpacked state.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg)
{
Flowable result=null;
switch (label){
case 0:
// The adjoined environment goes into the static InternalFunction.addjoinresult, which every
// closure shares, and is read on the next line.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=LookupRuleGroup(InternalFunction.addjoinresult,(Globals)state[0]);break;
case 1:
result=MatchFunctorBody((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
case 2:
result=MatchRuleFunctor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{state[0],state[1],state[2],state[3]}));break;
case 3:
result=MatchExpressionFunctor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{state[0],state[1],state[2],state[3]}));break;
case 4:
result=MatchRuleSegments((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);break;
case 5:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=RunRuleChain(InternalFunction.addjoinresult,(Globals)state[0]);break;
case 6:
result=MatchSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);break;
case 7:
result=MatchSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);break;
case 8:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=ApplyEmptyRule(InternalFunction.addjoinresult,(Globals)state[0]);break;
}
return result;
}
private int closureid=0;
public MatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
closureid=cid;
}
/// <summary>
/// Runs the pattern chosen by closureid, and a match evaluates the body in env adjoined with the
/// match frame. When exp is CallXOperator, every frame is flatmapped through call labels 8, 5 or 0.
/// Otherwise only the head frame is used.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable result=null;
Flowable result2=null;
switch (closureid){
case 3:
result2=MatchSingleElement(args,env,globals);
if(result2!=KStream.theEmptyStream)
{
if(exp!=SymbolCatalog.CallXOperator)
result=ApplyEmptyRule(env.adjoin((Frame)result2.getHead()),globals);
else
result=result2.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
}break;
case 2:
result2=BindSingleRule(args,env,globals);
if(result2!=KStream.theEmptyStream)
{
result=LookupRuleResult(env.adjoin((Frame)result2.getHead()),globals);
}break;
case 1:
result2=MatchRuleArguments(args,env,globals);
if(result2!=KStream.theEmptyStream)
{
if(exp!=SymbolCatalog.CallXOperator)
result=RunRuleChain(env.adjoin((Frame)result2.getHead()),globals);
else
result=result2.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
}break;
case 0:
result2=MatchRuleGroup(args,env,globals);
if(result2!=KStream.theEmptyStream)
{
if(exp!=SymbolCatalog.CallXOperator)
result=LookupRuleGroup(env.adjoin((Frame)result2.getHead()),globals);
else
result=result2.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
}break;}
// When nothing matched, CallXOperator gives the empty stream and a SymbolAtom exp is returned
// unchanged. Any other exp throws UnknownErrorException carrying its text, or a fixed message when
// exp is null.
if(result2==KStream.theEmptyStream)
{
if(exp==SymbolCatalog.CallXOperator)
result=KStream.theEmptyStream;
else
if(exp is SymbolAtom)
result=exp;
else
throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
}
return result;
}
}}
