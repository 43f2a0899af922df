/*
 * Rewrites a class-name expression and checks a class's ancestry on top of the evaluator's
 * pattern-matching runtime. EvaluateQuery reads S1 and matches its head against a dotted form and
 * then a single-identifier form. It rebuilds either one with the ClassSuffix string appended to
 * the last name, and passes any other head through unchanged. ExpandBindings reads ExtClass and,
 * for an ExtendsToken form, defines ClassHandle in the environment and asks StInherits about it.
 * The ReduceCondition methods form a chain of fallback tests, each run only when the previous
 * result is FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex {
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
public partial class ChainAtom:ClosureAtom
{
 /// <summary>
 /// Tries the match forms in a fixed order, so a form matched earlier wins. Each successful match
 /// yields a stream of frames, and only the head frame is adjoined to the environment before the
 /// result is built.
 /// </summary>
 public Flowable EvaluateQuery(Environment env, Globals globals) {
 Sexp target = (env.lookupVariable(SymbolConstants.S1)).getHead();
 Flowable frame=null;
 Frame cframe=PairFrame.nil;
 if ((frame=(MatchSegmentForm(target,cframe,env,globals)))!=KStream.theEmptyStream){
env=env.adjoin((Frame)frame.getHead());
// For a target (DotToken a b c), the match binds Dots to (a b) and Id to c. The result is DotToken
// applied to Dots with one more element, c joined to the ClassSuffix string by StringAppend.
return env.lookupVariable(SymbolConstants.DotToken).apply(env.lookupVariable(SymbolConstants.Dots).cross(Compound.appendFunc,env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.Id).cross((Compound.consFunc),(((Sexp)AppletStrings.ClassSuffix).cross(Compound.consFunc,(Flowable)Compound.nil))),null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals);
}
 else if ((frame=(MatchUnaryForm(target,cframe,env,globals)))!=KStream.theEmptyStream){
env=env.adjoin((Frame)frame.getHead());
// For (IdToken c), the rebuilt expression is IdToken applied to c joined to the ClassSuffix
// string.
return env.lookupVariable(SymbolConstants.IdToken).apply(env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.Id).cross((Compound.consFunc),(((Sexp)AppletStrings.ClassSuffix).cross(Compound.consFunc,(Flowable)Compound.nil))),null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals);
}
 else if ((frame=(BindExpression(target,PairFrame.nil,env,globals)))!=KStream.theEmptyStream){
// BindExpression binds X to the whole target, so any other target is returned as it was.
return env.adjoin((Frame)frame.getHead()).lookupVariable(SymbolConstants.X);
}

 else return Globals.FALSE;
}
 /// <summary>
 /// Unlike the other matchers, this one always returns a frame, binding X to the expression without
 /// checking its shape.
 /// </summary>
 public Flowable BindExpression(Sexp expr,Frame cframe,Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(SymbolConstants.X,(Flowable)expr));
 return cframe;
}
 public Flowable MatchUnaryForm(Sexp exp,Frame cframe,Environment env,Globals globals) {

// A null result from the functor check means the head is not an IdToken form, which yields the
// empty stream.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken))!=null){
    return BindTailElement(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;

}
 public Flowable BindTailElement(Compound exp,Frame cframe,Environment env,Globals globals) {
// Accepts exactly one argument; for an empty or longer argument list it returns the empty stream.
if (exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolConstants.Id,(Flowable)exp.car));{
 return cframe;
}}
 return KStream.theEmptyStream;
}
 public Flowable MatchSegmentForm(Sexp exp,Frame cframe,Environment env,Globals globals) {

if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken))!=null){
    return MatchSegment(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;

}
 public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return   MatchSegmentElements(exp,exp,cframe,env,globals); }
 /// <summary>
 /// The SegmentAtom covers the list from iseg up to, but not including, exp. It starts empty and
 /// grows one element each time exp advances. For (a b c), the loop rejects (a b c) and (b c), then
 /// accepts (c) with the segment covering (a b).
 /// </summary>
 public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
 Frame cframe0=cframe;
 Flowable frame=null;
 SegmentAtom segment=new SegmentAtom(iseg,exp);
// The Dots binding holds the same SegmentAtom that setEnd later changes, so the frame sees the
// segment as it stands when a match is found.
cframe=cframe.addBinding(new Binding(SymbolConstants.Dots,(Flowable)segment));
 for (;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))
	if ((frame=(BindSingleElement(exp,cframe,env,globals)))!=KStream.theEmptyStream){ return   frame.interleave(new GenericPromise(this,4,new Object[]{exp,iseg,cframe0,env,globals}));}
// The loop only ends once exp is nil, so this call returns the empty stream.
return   BindSingleElement(exp,cframe,env,globals);
}
 public Flowable BindSingleElement(Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolConstants.Id,(Flowable)exp.car));{
 return cframe;
}}
 return KStream.theEmptyStream;
}
 /// <summary>
 /// Matches an ExtendsToken form with one argument and binds that argument to S1.
 /// </summary>
 public Flowable MatchHeadForm(Sexp exp,Frame cframe,Environment env,Globals globals) {

if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.ExtendsToken))!=null){
    return BindHeadElement(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;

}
 public Flowable BindHeadElement(Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolConstants.S1,(Flowable)exp.car));{
 return cframe;
}}
 return KStream.theEmptyStream;
}
 /// <summary>
 /// Starts from an empty frame rather than a caller's frame, so the result holds only the ExtClass
 /// binding.
 /// </summary>
 public Flowable BindFrameElement(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if (exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolConstants.ExtClass,(Flowable)exp.car));{
 return cframe;
}}
 return KStream.theEmptyStream;
}
 public Flowable ExpandEnvironment(Environment env,Globals globals) {
 return     ExpandBindings(env,globals); }
 /// <summary>
 /// Both branches return FALSE. Only a matching ExtendsToken form runs ApplyExecutingFunction,
 /// which leaves ClassHandle defined in the environment.
 /// </summary>
 public Flowable ExpandBindings(Environment env,Globals globals) {
 Sexp target = (env.lookupVariable(SymbolConstants.ExtClass)).getHead();
 Flowable frame=null;
 Frame cframe=PairFrame.nil;
 if ((frame=(MatchConditionForm(target,cframe,env,globals)))!=KStream.theEmptyStream){
return   ApplyExecutingFunction(env.adjoin((Frame)frame.getHead()),globals);
}
 else if ((frame=(PassThroughFrame(target,PairFrame.nil,env,globals)))!=KStream.theEmptyStream){
return Globals.FALSE;
}

 else return Globals.FALSE;
}
 public Flowable PassThroughFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe; }
 public Flowable ApplyExecutingFunction(Environment env,Globals globals) {
(env.defineVariable(SymbolConstants.ClassHandle , MUtils.theexecuting(new Compound(SymbolConstants.GetHandle,Compound.nil),env.lookupVariable(SymbolConstants.S1)).apply(Compound.nil,null,globals))).forceAllSolutions();
 // StInherits receives the ClassHandle and the ComMsDllCallbackHandle value. Each of its results
 // goes to the internal function built with this object, the environment and globals.
 return     env.lookupVariable(SymbolConstants.StInherits).apply(env.lookupVariable(SymbolConstants.ClassHandle).cross((Compound.consFunc),env.lookupVariable(SymbolConstants.ComMsDllCallbackHandle).cross((Compound.consFunc),(Flowable)Compound.nil)),null,globals).flatmap((InternalFunction)new ifinternalfunction(3982,3981,this,env,globals));
}
 /// <summary>
 /// Part of a chain of fallback tests. A symbolic argument cannot be reduced and throws, a
 /// non-FALSE argument is returned as the answer, and only FALSE runs the next test.
 /// </summary>
 public Flowable ReduceConditionWithExecute(Sexp arg,Environment env,Globals globals ){ 
if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
if (arg==Globals.FALSE){
// Compares the complete name got from S1 with ComMsDllCallbackName and continues with internal
// function index 2.
return env.lookupVariable(SymbolConstants.EqualPredicate).apply(MUtils.theexecuting(new Compound(SymbolConstants.GetCompleteName,Compound.nil),env.lookupVariable(SymbolConstants.S1)).apply(Compound.nil,null,globals).cross(Compound.consFunc,((Sexp)AppletStrings.ComMsDllCallbackName).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,2,new Object[]{env,globals}));

}
 else return arg;

}
 public Flowable ReduceConditionWithCons(Sexp arg,Environment env,Globals globals ){ 
if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");

if (arg==Globals.FALSE){
// Compares the package of ClassHandle with ComMsWin32Package and continues with index 1.
return env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.StGetClassPackage).apply(env.lookupVariable(SymbolConstants.ClassHandle).cross(Compound.consFunc,((Flowable)Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)AppletStrings.ComMsWin32Package).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,1,new Object[]{env,globals}));

}
 else return arg;

}
 public Flowable ReduceConditionWithList(Sexp arg,Environment env,Globals globals ){ 
if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");

if (arg==Globals.FALSE){
// Tests whether InnerClassStack holds more than one element and continues with index 0.
return env.lookupVariable(SymbolConstants.GreaterThanOperator).apply(env.lookupVariable(SymbolConstants.SegmentLength).apply(env.lookupVariable(SymbolConstants.InnerClassStack).cross(Compound.consFunc,((Flowable)Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)AppletStrings.IntegerOne).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,0,new Object[]{env,globals}));

}
 else return arg;

}
 /// <summary>
 /// Last link of the chain: it runs no further test and returns FALSE or the constant result.
 /// </summary>
 public Flowable ReduceConditionToFalse(Sexp arg,Environment env,Globals globals ){ 
if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
if (arg==Globals.FALSE)
 return Globals.FALSE;
 else return arg;
}
 /// <summary>
 /// Has the same shape as MatchHeadForm, matching an ExtendsToken form with one argument and
 /// binding that argument to S1.
 /// </summary>
 public Flowable MatchConditionForm(Sexp exp,Frame cframe,Environment env,Globals globals) {

if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.ExtendsToken))!=null){
    return BindConditionElement(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;

}
 public Flowable BindConditionElement(Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolConstants.S1,(Flowable)exp.car));{
 return cframe;
}}
 return KStream.theEmptyStream;
}
}
}
