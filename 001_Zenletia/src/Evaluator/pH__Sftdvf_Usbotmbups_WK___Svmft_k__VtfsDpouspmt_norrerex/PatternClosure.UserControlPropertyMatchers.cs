/*
 * Matches parsed s-expression lists against fixed nested shapes. Each method returns either the
 * extended Frame, which counts as a successful match, or KStream.theEmptyStream when there is no
 * match. List methods split car from cdr, and functor methods ask
 * WfeHelper.wfeFunctorCheckExpression about a given symbol and pass the cdr of the compound it
 * returns down to the next method. Literal methods compare a sole argument with a constant or with
 * the ParamNameSymbol binding. Matching of the remaining list goes to numbered
 * GenericInternalFunction or GenericPromise continuations through flatmap or interleave, and
 * ApplyMatchResult filters frames with a compare function taken from the environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// The head goes through MatchExpressionHead, and continuation 15 runs on the cdr once for each
  /// frame the head yields. An empty list fails at once.
  /// </summary>
  public Flowable MatchConsPair(Compound  exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil) { return this.MatchExpressionHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals})); } 
 {
return KStream.theEmptyStream;
}} 
   /// <summary>
   /// The search starts with a segment that begins and ends at the head of exp, so the first
   /// candidate segment is empty.
   /// </summary>
   public Flowable MatchWithSegments(Compound  exp,Frame cframe,Environment env,Globals globals) {return MatchSegmentLoop(exp,exp,cframe,env,globals);} 
public Flowable MatchSegmentLoop(Compound  exp,Compound  iseg,Frame cframe,Environment env,Globals globals)
{
// caframe keeps the frame from before the SlotTwo binding, and the promise gets this frame so a
// resumed search can bind its own segment.
var caframe=cframe;
Flowable matchresult=null;
// One SegmentAtom is bound under SlotTwo and then widened in place by setEnd, so the frame built
// before the loop sees each new end without another addBinding.
var segatom=new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotTwo,segatom));
// Trace for (a b c): the first try has an empty segment. Then exp becomes (b c) and the end moves
// there, so the segment covers (a). The comma operator runs exp=exp.cdr before setEnd.
for(;exp!=Compound.nil;exp=exp.cdr ,segatom.setEnd(exp)){
 // At the first position where the rest matches, the method returns. Promise 14 carries that
 // position so that later solutions come lazily through interleave.
 if((matchresult=this.MatchConsRest(exp,cframe,env,globals))!=(KStream.theEmptyStream)) { return matchresult.interleave(new GenericPromise(this,14,new object[]{exp,iseg,caframe,env,globals})); }}
 {
// This is reached only after every position failed, with exp at nil, so MatchConsRest yields the
// empty stream.
return this.MatchConsRest(exp,cframe,env,globals);
}} 
   /// <summary>
   /// The head must pass the CallSymbol, DotSymbol and IdDeclSymbol chain starting at
   /// MatchFunctorHead, and continuation 13 then handles the cdr.
   /// </summary>
   public Flowable MatchConsRest(Compound  exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil) { return this.MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals})); } 
 {
return KStream.theEmptyStream;
}} 
   public Flowable MatchSegmentsFromHead(Compound  exp,Frame cframe,Environment env,Globals globals) {return BindSegmentRest4(exp,exp,cframe,env,globals);} 
public Flowable BindSegmentRest4(Compound  exp,Compound  iseg,Frame cframe,Environment env,Globals globals)
{
    // SlotThree gets the whole of exp as a segment ending at nil. The frame is returned as a
    // one-result stream, so this step never fails, even on an empty list.
    return cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotThree,new SegmentAtom(exp,(Compound)Compound.nil)));} 
public Flowable MatchFunctorHead(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
// A null from the helper means exp has the wrong shape. Otherwise only the arguments, the cdr, are
// matched further.
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallSymbol
))!=null) return MatchFunctorArgs(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchFunctorArgs(Compound  exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil) { return this.MatchOptionalFunctor2(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals})); } 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchSingleElement2(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// The list must hold exactly one element. Both a nil list and a list of two or more give the empty
// stream.
if(exp!=Compound.nil && exp.cdr==Compound.nil) {    return MatchSingleFunctor(exp.car,cframe,env,globals);} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchSingleFunctor(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.NewSymbol
))!=null) return MatchSingleArgs(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchSingleArgs(Compound  exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil && exp.cdr==Compound.nil) {    return MatchSingleFunctorHead(exp.car,cframe,env,globals);} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchSingleFunctorHead(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallSymbol
))!=null) return MatchPairArgs(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchPairArgs(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// Each frame from the IdDeclSymbol check on the head goes to continuation 11 with the cdr.
if(exp!=Compound.nil) { return this.MatchDottedFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals})); } 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchNamedPrefix(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// The first element is bound as the class name before the second is looked at. A list of only one
// element still fails.
if(exp!=Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolAtoms.UserControlClassNameSymbol,exp.car));
 exp=exp.cdr ; } 
 else { return KStream.theEmptyStream; }
// The second element is bound as PropNameSymbol first, because ApplyMatchResult reads that binding
// when it compares names. Continuation 10 then gets whatever follows.
if(exp!=Compound.nil) {    return this.ApplyMatchResult(this.BindMatchedExpression(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchNamedTail(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// The first element becomes PropertyTypeClassSymbol, and everything after it, even nothing,
// becomes the PropertyAttributesSymbol segment.
if(exp!=Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyTypeClassSymbol,exp.car));
 exp=exp.cdr ; } 
 else { return KStream.theEmptyStream; }
return this.BindTailSegment(exp,exp,cframe,env,globals);} 
  public Flowable BindTailSegment(Compound  exp,Compound  iseg,Frame cframe,Environment env,Globals globals)
{
    return cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyAttributesSymbol,new SegmentAtom(exp,(Compound)Compound.nil)));} 
public Flowable ApplyMatchResult(Flowable  matchresult,Environment env,Globals globals)
{
// An empty stream is passed straight through, so the compare function never runs for a failed
// match.
if(matchresult==KStream.theEmptyStream) { return KStream.theEmptyStream; } 

		// The cast requires matchresult to be a Frame. It is adjoined to env so the lookups in
		// CollectEnvironmentMatches see its bindings.
		Flowable conresult=null;conresult=this.CollectEnvironmentMatches(env.adjoin((Frame)matchresult),globals);
if(conresult==KStream.theEmptyStream) conresult = KStream.theEmptyStream;
else if(conresult.isSingletonStream()) conresult=((conresult!=(Globals.FALSE))?matchresult:KStream.theEmptyStream);
else conresult=conresult.flatmap(new GenericInternalFunction(this,9,new object[]{matchresult}));
return conresult;
} 
  /// <summary>
  /// The compare function is applied to a two-element list, the PropertyNameSymbol value followed
  /// by the PropNameSymbol value, built with cross and consFunc.
  /// </summary>
  public Flowable CollectEnvironmentMatches(Environment env,Globals globals) { return env.lookupVariable(SymbolAtoms.ComparePropertyNamesSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolAtoms.PropNameSymbol).cross(Compound.consFunc,Compound.nil)),null,globals);} 
public Flowable BindMatchedExpression(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
    return cframe = cframe.addBinding(new Binding(SymbolAtoms.PropNameSymbol,exp));} 
public Flowable MatchDottedFunctor(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol
))!=null) return MatchTrailingMarker(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchTrailingMarker(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// The functor's arguments must be exactly one item equal by equalp to
// AnalysisConstants.PropertyInfoName. The frame then comes back unchanged, with no new binding.
if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(AnalysisConstants.PropertyInfoName)) {    return cframe;} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchOptionalFunctor2(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol
))!=null) return MatchOptionalArgs(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchOptionalArgs(Compound  exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil) { return this.MatchSlotFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals})); } 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchMarkerLiteral(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// This is the same exact-one-argument check as MatchTrailingMarker, but against
// AnalysisConstants.AddName.
if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(AnalysisConstants.AddName)) {    return cframe;} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchSlotFunctor(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol
))!=null) return MatchLiteralBinding(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchLiteralBinding(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// The sole argument is compared with the first value bound to ParamNameSymbol, so that binding
// must already be in cframe when this runs.
if(exp!=Compound.nil && exp.cdr==Compound.nil && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car)) {    return cframe;} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchExpressionArgs(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// Each frame from MatchSlotHead on the head goes to continuation 7 with the cdr.
if(exp!=Compound.nil) { return this.MatchSlotHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals})); } 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchSingleSlot(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol
))!=null) return MatchBoundLiteral(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchBoundLiteral(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// The sole argument must equal the first value bound to ParamNameSymbol, so that symbol must be
// bound in cframe before this runs.
if(exp!=Compound.nil && exp.cdr==Compound.nil && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car)) {    return cframe;} 
 {
return KStream.theEmptyStream;
}} 
public Flowable MatchSlotHead(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
// After the DotSymbol check, the arguments are handed to FlatMapRest.
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol
))!=null) return FlatMapRest(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchExpressionHead(Sexp  exp,Frame cframe,Environment env,Globals globals)
{
Flowable __RESULT__;
if((__RESULT__=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallSymbol
))!=null) return MatchExpressionArgs(((Compound)__RESULT__).cdr,cframe,env,globals); return KStream.theEmptyStream;}  
public Flowable MatchSingleArgument(Compound  exp,Frame cframe,Environment env,Globals globals)
{
// A one-element list only, and its element must pass the IdDeclSymbol check and then
// MatchBoundLiteral.
if(exp!=Compound.nil && exp.cdr==Compound.nil) {    return MatchSingleSlot(exp.car,cframe,env,globals);} 
 {
return KStream.theEmptyStream;
}} 
    

}
}
