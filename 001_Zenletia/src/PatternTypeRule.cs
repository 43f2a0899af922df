/*
 * Defines a pattern rule that matches a list headed by LabelStatementSymbol and produces a lazy
 * stream of binding frames. Two alternatives are merged with interleave. One accepts a final
 * element of type FlowControlInsideLabelSymbol. The other accepts a final element that is a
 * compound whose head is one of six declaration symbols. Deferred steps are packed into
 * GenericPromise or GenericInternalFunction objects carrying an integer label and a state array,
 * and the call override later dispatches them back to the matching method.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using SList=Zenletia.Kablok.Runtime.evaluator.environments.Frame;
namespace Zenletia.Evaluator. pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex {
 /// <summary>
 /// Each match method returns KStream.theEmptyStream on failure, or the frame itself as a
 /// one-result stream on success.
 /// </summary>
 public class PatternTypeRule: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
 /// <summary>
 /// First yields matches of the head-form alternative, then interleaves the element alternative,
 /// which label 8 runs later with the same unmodified frame.
 /// </summary>
 public Flowable MatchSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
{
SList tmp2_; Flowable tmp3_;
tmp3_=MatchHeadFunctor(exp,cframe,env,globals);
return tmp3_.interleave(new GenericPromise(this,8,new object[]{exp,tmp2_=cframe,env,globals}));}
 public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchElementBody(exp,cframe,env,globals);}
 /// <summary>
 /// wfeFunctorCheckExpression returns null unless exp is headed by LabelStatementSymbol, so
 /// non-label input yields no frames.
 /// </summary>
 public Flowable MatchElementBody(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.LabelStatementSymbol))!=null)
 return MatchTailElements(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}
 public Flowable MatchTailElements(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchSegmentTail(exp,exp,cframe,env,globals);}
 /// <summary>
 /// Walks the argument list suffix by suffix, and a match only occurs when the suffix has exactly
 /// one element. For (Label a b c), the cdr (a b c) fails, (b c) fails, then (c) is tested, leaving
 /// LabelsSymbol bound to the segment from (a b c) up to (c), i.e. a b.
 /// </summary>
 public Flowable MatchSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
SList tmp4_; Flowable tmp5_; SegmentAtom seg;
tmp4_=cframe;
seg=new SegmentAtom(iseg,exp);
// The binding is added before the loop, and the end of seg is then moved to each new suffix, so
// the bound segment always covers the elements before the current one.
cframe=cframe.addBinding(new Binding(StatementSymbols.LabelsSymbol,seg));
for(;
 exp!=Compound.nil;exp=exp.cdr,seg.setEnd(exp))
 {
 // On success, resumption through label 7 restarts from the next suffix with tmp4_, the frame
 // before the LabelsSymbol binding, so a fresh segment binding is not stacked on this one.
 if((tmp5_=MatchSingleTypedElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
 return tmp5_.interleave(new GenericPromise(this,7,new object[]{exp,iseg,tmp4_,env,globals}));}
 // Reached when the loop exhausts the list, including an empty argument list; the call with nil
 // always yields the empty stream.
 return MatchSingleTypedElement(exp,cframe,env,globals);}
 public Flowable MatchSingleTypedElement(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Only the final element is checked, against the same symbol the constructor registers this rule
// under, so nested label forms can satisfy it.
if(exp!=Compound.nil&&exp.cdr==Compound.nil)
{
if(!(AMHelper.isType(StatementSymbols.FlowControlInsideLabelSymbol,exp.car,env,globals)))
 return KStream.theEmptyStream;
return cframe;}
return KStream.theEmptyStream;}
 public Flowable MatchHeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.LabelStatementSymbol))!=null)
 return MatchHeadBody(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}
 public Flowable MatchHeadBody(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchSegmentItems(exp,exp,cframe,env,globals);}
 /// <summary>
 /// Same suffix scan and LabelsSymbol segment binding as MatchSegmentTail, but the last element is
 /// tested by MatchSingleItem and resumption uses label 6.
 /// </summary>
 public Flowable MatchSegmentItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
SList tmp6_; Flowable tmp7_; SegmentAtom seg;
tmp6_=cframe;
seg=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(StatementSymbols.LabelsSymbol,seg));
for(;
 exp!=Compound.nil;exp=exp.cdr,seg.setEnd(exp))
 {
 if((tmp7_=MatchSingleItem(exp,cframe,env,globals))!=KStream.theEmptyStream)
 return tmp7_.interleave(new GenericPromise(this,6,new object[]{exp,iseg,tmp6_,env,globals}));}
 return MatchSingleItem(exp,cframe,env,globals);}
 public Flowable MatchSingleItem(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil)
 return MatchItemExpression(exp.car,cframe,env,globals);
return KStream.theEmptyStream;}
 /// <summary>
 /// wfeCheckExpression returns null for unacceptable input; otherwise the result is treated as a
 /// compound.
 /// </summary>
 public Flowable MatchItemExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
 return MatchItemRest(((Compound)exp),cframe,env,globals);
return KStream.theEmptyStream;}
 /// <summary>
 /// An empty compound fails. Otherwise its car must be one of the declaration heads, and each frame
 /// produced for it is passed through label 5 to bind the remaining elements.
 /// </summary>
 public Flowable MatchItemRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
 {
{
Flowable tmp8_; Flowable temp_return_2;
temp_return_2=MatchTypedHead(exp.car,cframe,env,globals);
tmp8_=temp_return_2;
return tmp8_.flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));}
}
return KStream.theEmptyStream;}
 public Flowable BindSegment(Compound exp,Frame cframe,Environment env,Globals globals)
{
return BindSegmentFrame(exp,exp,cframe,env,globals);}
 public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
// S1Symbol is bound to the whole rest of the compound, from exp to nil; for (head x y) it covers x
// y.
return cframe.addBinding(new Binding(StatementSymbols.S1Symbol,new SegmentAtom(exp,Compound.nil)));}
 /// <summary>
 /// Tries the six head checks in the order Do, While, For, Switch, If, Block, each later one
 /// deferred through labels 4 down to 0 and interleaved with the earlier results.
 /// </summary>
 public Flowable MatchTypedHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{
SList tmp9_; Flowable tmp10_;
tmp10_=MatchStar(exp,cframe,env,globals);
return tmp10_.interleave(new GenericPromise(this,4,new object[]{exp,tmp9_=cframe,env,globals}));}
 /// <summary>
 /// Accepts the symbol itself or a typed expression wrapping it, and returns the frame unchanged
 /// without adding bindings.
 /// </summary>
 public Flowable MatchEllipsis(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!exp.equalp(StatementSymbols.BlockDeclSymbol)){
{
if(!(exp.typedExpressionp())||!(exp.getExpression().equalp(StatementSymbols.BlockDeclSymbol)))
return KStream.theEmptyStream;}}
return cframe;}
 public Flowable MatchUnderscore(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!exp.equalp(StatementSymbols.IfDeclSymbol)){
{
if(!(exp.typedExpressionp())||!(exp.getExpression().equalp(StatementSymbols.IfDeclSymbol)))
return KStream.theEmptyStream;}}
return cframe;}
 public Flowable MatchSeparator(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!exp.equalp(StatementSymbols.SwitchDeclSymbol)){
{
if(!(exp.typedExpressionp())||!(exp.getExpression().equalp(StatementSymbols.SwitchDeclSymbol)))
return KStream.theEmptyStream;}}
return cframe;}
 public Flowable MatchOptional(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!exp.equalp(StatementSymbols.ForDeclSymbol)){
{
if(!(exp.typedExpressionp())||!(exp.getExpression().equalp(StatementSymbols.ForDeclSymbol)))
return KStream.theEmptyStream;}}
return cframe;}
 public Flowable MatchRepeat(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!exp.equalp(StatementSymbols.WhileDeclSymbol)){
{
if(!(exp.typedExpressionp())||!(exp.getExpression().equalp(StatementSymbols.WhileDeclSymbol)))
return KStream.theEmptyStream;}}
return cframe;}
 public Flowable MatchStar(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!exp.equalp(StatementSymbols.DoDeclSymbol)){
{
if(!(exp.typedExpressionp())||!(exp.getExpression().equalp(StatementSymbols.DoDeclSymbol)))
return KStream.theEmptyStream;}}
return cframe;}
  /// <summary>
  /// Dispatches deferred work by label; the state array layout for each label must match the array
  /// built where that label's promise or function was created.
  /// </summary>
  public override Flowable call(int label,Object[] state,Sexp arg)
 {
Flowable result=null;
{
switch(label)
{
case 0:result=MatchEllipsis((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
case 1:

{
Flowable tmp11_; Flowable temp_return_8;
temp_return_8=MatchUnderscore((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
tmp11_=temp_return_8;
result=tmp11_.interleave(new GenericPromise(this,0,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
}

case 2:

{
Flowable tmp12_; Flowable temp_return_9;
temp_return_9=MatchSeparator((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
tmp12_=temp_return_9;
result=tmp12_.interleave(new GenericPromise(this,1,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
}

case 3:

{
Flowable tmp13_; Flowable temp_return_10;
temp_return_10=MatchOptional((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
tmp13_=temp_return_10;
result=tmp13_.interleave(new GenericPromise(this,2,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
}

case 4:

{
Flowable tmp14_; Flowable temp_return_11;
temp_return_11=MatchRepeat((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
tmp14_=temp_return_11;
result=tmp14_.interleave(new GenericPromise(this,3,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
}

// Label 5 is a flatmap function, so the frame comes from arg, the stream element, not from state.
case 5:result=BindSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
// Labels 6 and 7 resume the suffix scan one element further, keeping the original segment start in
// state[1].
case 6:result=MatchSegmentItems(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
case 7:result=MatchSegmentTail(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
case 8:result=MatchElement((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;}
}
return result;}
  /// <summary>
  /// Registers this rule in the environment under FlowControlInsideLabelSymbol and sets its type to
  /// the same symbol.
  /// </summary>
  public PatternTypeRule(Environment e,Globals g)
 {
 this.env=e;
this.globals=g;
type=StatementSymbols.FlowControlInsideLabelSymbol;
env.defineVariable(StatementSymbols.FlowControlInsideLabelSymbol,this);}
 public override Flowable smatch(Sexp exp,Environment env,Globals globals)
{
Flowable result=null;
Frame tmp15_;
// Matching starts from PairFrame.nil, an empty frame, so every binding in a result comes from this
// rule.
result=MatchSequence(exp,tmp15_= PairFrame.nil,env,globals);
return result;}
}
}
