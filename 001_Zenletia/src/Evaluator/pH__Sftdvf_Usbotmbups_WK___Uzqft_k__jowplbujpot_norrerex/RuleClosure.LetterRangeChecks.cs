/*
 * Matches list-shaped input against fixed sequences of character constants and binds pattern
 * variables into frames, as part of the RuleClosure class. Each matcher walks the list one element
 * at a time and returns KStream.theEmptyStream at the first mismatch. After the literal prefix,
 * the next element is bound to Letter1 and checked with a LessOrEqual test against UpperZCode.
 * Surviving frames are passed on to GenericInternalFunction continuations that carry the unmatched
 * tail. The rest of the file builds argument lists with cross and consFunc and calls procedures
 * looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;

public partial class RuleClosure : ClosureAtom
{
/// <summary>
/// Matches the constants LowerOCode and LowerNCode in that order. If either is missing or the list
/// ends, it yields no solutions. The following element goes through EvaluateMatchChain, and each
/// frame that survives is flat-mapped into a continuation together with the remaining tail.
/// </summary>
public Flowable EvaluateGuardedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerOCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerNCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil){
Flowable theinput=EvaluateMatchChain(exp.car,cframe,env,globals);
return theinput.flatmap(new GenericInternalFunction(this,49,exp.cdr,env,globals));
}
else return KStream.theEmptyStream;
}
public Flowable EvaluateSegmentRule(Compound exp, Frame cframe, Environment env, Globals globals)
{ return BindSegmentFrame(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds RestLetters to a SegmentAtom over the whole of exp, ending at nil. The frame itself is
/// returned as the Flowable result, which is why callers can later cast a successful result back to
/// Frame.
/// </summary>
public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(SymbolNames.RestLetters,new SegmentAtom(exp,Compound.nil)));
return cframe;
}
/// <summary>
/// The element is first bound to Letter1 and then filtered by VerifyMatchResult. Only frames that
/// pass the guard reach the continuation, which also receives the element.
/// </summary>
public Flowable EvaluateMatchChain(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Flowable matchresult=null;
{
matchresult=VerifyMatchResult(BindInputFrame(exp,cframe,env,globals),env,globals)
;
}
Flowable theinput=matchresult;
return theinput.flatmap(new GenericInternalFunction(this,48,exp,env,globals));
}
public Flowable BindExpressionFrame2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(SymbolNames.FirstLetter,exp));
return cframe;
}
/// <summary>
/// An empty match short-circuits. Otherwise the guard runs in env extended with the match frame, so
/// Letter1 is visible to it.
/// </summary>
public Flowable VerifyMatchResult(Flowable matchresult, Environment env, Globals globals)
{
if ((object)matchresult==(object)KStream.theEmptyStream)return KStream.theEmptyStream;
else {
  Flowable flag=null;
{
flag=CheckBindingConsistency(env.adjoin((Frame)(object)matchresult),globals)
;
}
// The guard result has three cases. No solutions rejects the frame. A single value keeps the
// original frame unless it is Globals.FALSE. More than one solution is flat-mapped so each one is
// judged by the continuation.
if ((object)flag==(object)KStream.theEmptyStream){
  flag=KStream.theEmptyStream;
}
else if (flag.isSingletonStream()){
  // This compares by reference identity with Globals.FALSE, not by structural equality.
  if ((object)flag!=(object)Globals.FALSE){
    flag=matchresult;
  }
  else flag=KStream.theEmptyStream;
}
else {
Flowable theinput=flag;
flag=theinput.flatmap(new GenericInternalFunction(this,47,matchresult));
}
return flag;
}
}
/// <summary>
/// Evaluates LessOrEqual on the argument list (Letter1 UpperZCode), which is built by consing onto
/// nil. The outcome is branched through an ifinternalfunction.
/// </summary>
public Flowable CheckBindingConsistency(Environment env, Globals globals)
{ return (env).lookupVariable(SymbolNames.LessOrEqual).apply((env).lookupVariable(SymbolNames.Letter1).cross(Compound.consFunc,((Sexp)SexpConstants.UpperZCode).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(2234,2233,this,env,globals)); }
public Flowable BindInputFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(SymbolNames.Letter1,exp));
return cframe;
}
/// <summary>
/// Runs three steps in order, each forced with forceAllSolutions so its side effect on TempName is
/// complete before the next step reads it. First, TempName is defined by applying MapSegment with a
/// new RuleClosure to the Segment of FirstLetter followed by RestLetters (joined with appendFunc
/// rather than consed), then converting the result with StringName. Second, TempName is reset
/// through RenameIfNeeded, using CurrentClassName joined to TempName by DotSeparator and a handle
/// obtained from MethodRef.
/// </summary>
public Flowable ExecuteRuleBody(Environment env, Globals globals)
{
((env).defineVariable(SymbolNames.TempName,(env).lookupVariable(SymbolNames.StringName).apply((env).lookupVariable(SymbolNames.MapSegment).apply((
new RuleClosure(14, env,globals)).cross(Compound.consFunc,(env).lookupVariable(SymbolNames.Segment).apply((env).lookupVariable(SymbolNames.FirstLetter).cross(Compound.consFunc,(env).lookupVariable(SymbolNames.RestLetters).cross(Compound.appendFunc,Compound.nil)),
null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.appendFunc,Compound.nil),null,globals)
)).forceAllSolutions();
(env).setVariable(SymbolNames.TempName,(env).lookupVariable(SymbolNames.RenameIfNeeded).apply((env).lookupVariable(SymbolNames.TempName).cross(Compound.consFunc,(env).lookupVariable(SymbolNames.ExpressionName).cross(Compound.consFunc,(env).lookupVariable(SymbolNames.StringAppend).apply((env).lookupVariable(SymbolNames.CurrentClassName).cross(Compound.consFunc,((Sexp)SexpConstants.DotSeparator).cross(Compound.consFunc,(env).lookupVariable(SymbolNames.TempName).cross(Compound.consFunc,Compound.nil))),
null,globals).cross(Compound.consFunc,MUtils.theexecuting(new Compound(SymbolNames.GetHandle,Compound.nil),(env).lookupVariable(SymbolNames.MethodRef)
).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)
))),null,globals)).forceAllSolutions();
// Compares TheMethodName with the final TempName. The result passes through two ifinternalfunction
// branches, one after the other.
return (env).lookupVariable(SymbolNames.EqualCheck).apply((env).lookupVariable(SymbolNames.TheMethodName).cross(Compound.consFunc,(env).lookupVariable(SymbolNames.TempName).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(2230,2229,this,env,globals)).flatmap(new ifinternalfunction(2232,2231,this,env,globals));
}
/// <summary>
/// Succeeds only on a one-element list, returning a fresh frame that binds SymbolX to that element.
/// For example, (k) binds SymbolX to k, while () or (k m) yield no solutions.
/// </summary>
public Flowable MakeSingleFrame(Compound exp, Environment env, Globals globals)
{
  Frame flag=PairFrame.nil;
if ((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil){
  flag=flag.addBinding(new Binding(SymbolNames.SymbolX,exp.car)
  );
  return flag;
}
else return KStream.theEmptyStream;
}
/// <summary>
/// Applies IntegerToChar to the value bound to SymbolX.
/// </summary>
public Flowable CollectSingleResult(Environment env, Globals globals)
{ return (env).lookupVariable(SymbolNames.IntegerToChar).apply((env).lookupVariable(SymbolNames.SymbolX).cross(Compound.consFunc,Compound.nil),null,globals); }
/// <summary>
/// Tests whether the SegmentLength of Params equals IntegerOne, then branches on that result.
/// </summary>
public Flowable VerifyLinearPattern(Environment env, Globals globals)
{ return (env).lookupVariable(SymbolNames.EqualCheck).apply((env).lookupVariable(SymbolNames.SegmentLength).apply((env).lookupVariable(SymbolNames.Params).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)SexpConstants.IntegerOne).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(2228,2227,this,env,globals)); }
public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{ return MatchSegmentAtom2(exp,cframe,env,globals); }
/// <summary>
/// Only a SegmentAtom can match here. Any other expression yields no solutions, even if it holds
/// the same elements.
/// </summary>
public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp is SegmentAtom)return MatchSegmentPrefix(((SegmentAtom)(object)exp).segmentValue(),cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Requires eight constants in this exact order, consuming one list element per step. A list that
/// is too short or a wrong element at any position ends the match with no solutions.
/// </summary>
public Flowable MatchSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerRCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerECode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerMCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerOCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerVCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerECode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.UpperOCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil&&exp.car.equalp(SexpConstants.LowerNCode))exp=exp.cdr;
else return KStream.theEmptyStream;
if ((object)exp!=(object)Compound.nil){
// The ninth element is matched by MatchHeadPattern, and whatever follows it is passed to the
// continuation.
Flowable theinput=MatchHeadPattern(exp.car,cframe,env,globals);
return theinput.flatmap(new GenericInternalFunction(this,44,exp.cdr,env,globals));
}
else return KStream.theEmptyStream;
}
/// <summary>
/// Mirrors EvaluateSegmentRule: binds RestLetters to the whole list as a segment.
/// </summary>
public Flowable EvaluateSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
{ return BindSegmentTail(exp,exp,cframe,env,globals); }
public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(SymbolNames.RestLetters,new SegmentAtom(exp,Compound.nil)));
return cframe;
}
/// <summary>
/// Has the same bind-then-guard structure as EvaluateMatchChain, but uses VerifyHeadMatch for the
/// check.
/// </summary>
public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Flowable matchresult=null;
{
matchresult=VerifyHeadMatch(BindHeadInput(exp,cframe,env,globals),env,globals)
;
}
Flowable theinput=matchresult;
return theinput.flatmap(new GenericInternalFunction(this,43,exp,env,globals));
}
public Flowable BindTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(SymbolNames.FirstLetter,exp));
return cframe;
}
/// <summary>
/// Uses the same three-case handling as VerifyMatchResult. An empty guard rejects the frame, a
/// non-FALSE singleton keeps the original frame, and multiple solutions are handed to a
/// continuation.
/// </summary>
public Flowable VerifyHeadMatch(Flowable matchresult, Environment env, Globals globals)
{
if ((object)matchresult==(object)KStream.theEmptyStream)return KStream.theEmptyStream;
else {
  Flowable flag=null;
{
flag=CheckLinearBindings(env.adjoin((Frame)(object)matchresult),globals)
;
}
if ((object)flag==(object)KStream.theEmptyStream){
  flag=KStream.theEmptyStream;
}
else if (flag.isSingletonStream()){
  if ((object)flag!=(object)Globals.FALSE){
    flag=matchresult;
  }
  else flag=KStream.theEmptyStream;
}
else {
Flowable theinput=flag;
flag=theinput.flatmap(new GenericInternalFunction(this,42,matchresult));
}
return flag;
}
}
/// <summary>
/// Repeats the Letter1-versus-UpperZCode LessOrEqual test with its own branch continuation.
/// </summary>
public Flowable CheckLinearBindings(Environment env, Globals globals)
{ return (env).lookupVariable(SymbolNames.LessOrEqual).apply((env).lookupVariable(SymbolNames.Letter1).cross(Compound.consFunc,((Sexp)SexpConstants.UpperZCode).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(2226,2225,this,env,globals)); }
public Flowable BindHeadInput(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(SymbolNames.Letter1,exp));
return cframe;
}
}
}
