/*
 * Matches an expression shaped like a Seq form against a fixed pattern and builds a Frame of
 * bindings, then rebuilds a new expression from those bindings. The match begins in
 * MatchWholeExpression with an empty frame. Each method checks one functor or operand and passes a
 * growing frame to the next. Segment variables (S1, Val1, Blank, Dim) are bound to SegmentAtoms
 * whose end moves while a loop tries longer prefixes. Failure is KStream.theEmptyStream, a lone
 * success is the frame itself, and further alternatives come from numbered GenericPromise or
 * GenericInternalFunction continuations combined by interleave or flatmap.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
public partial class PatternClosure2 : ClosureAtom
{
/// <summary>
/// Builds the output inside out. Values crossed with appendFunc are spliced in as lists, values
/// crossed with consFunc are added as one element, and Compound.nil ends each list. The result has
/// the shape (UseGotosForCasesCs (Seq S1... (Case Val1... (SeqTransition Code1... (Goto (Default))
/// S3...) EmbeddedComments...) Blank... (Default Code2 EmbeddedComments2...) Blank2...)), where
/// "..." marks a spliced binding. Every variable is read from env, so the matched frame's bindings
/// must be visible there.
/// </summary>
public Flowable ExpandTemplate( Environment env ,  Globals globals  ) {
return 
			(Flowable)env.lookupVariable(TranslatorSymbols.UseGotosForCasesCs).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(
			env.lookupVariable(TranslatorSymbols.S1).cross((InternalFunction)Compound.appendFunc,
			env.lookupVariable(TranslatorSymbols.Case).apply(
			env.lookupVariable(TranslatorSymbols.Val1).cross((InternalFunction)Compound.appendFunc,
			env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
			env.lookupVariable(TranslatorSymbols.Code1).cross((InternalFunction)Compound.appendFunc,
			env.lookupVariable(TranslatorSymbols.Goto).apply(
			env.lookupVariable(TranslatorSymbols.Default).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
			env.lookupVariable(TranslatorSymbols.S3).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc,
			env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc,
			env.lookupVariable(TranslatorSymbols.Blank).cross((InternalFunction)Compound.appendFunc,
			env.lookupVariable(TranslatorSymbols.Default).apply(
			env.lookupVariable(TranslatorSymbols.Code2).cross((InternalFunction)Compound.consFunc,
			env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
			env.lookupVariable(TranslatorSymbols.Blank2).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
}
public Flowable MatchWholeExpression( Compound exp ,  Environment env ,  Globals globals  ) {
Frame cframe ;
cframe = PairFrame.nil;
// Only a one-element list is accepted: (x) matches x, while () or (x y) give the empty stream.
if( ( ( exp !=  Compound.nil ) && ( exp.cdr ==  Compound.nil ) ) ) {
return MatchFirstOperand( exp.car, cframe, env, globals );}
 else {
return  KStream.theEmptyStream;}
}
public Flowable MatchFirstOperand( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
// The result of wfeFunctorCheckExpression replaces exp, so the cast to Compound and the use of its
// cdr depend on the check having returned the Seq form itself.
if( ( ( exp = (Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp) exp, (Sexp)TranslatorSymbols.Seq ) ) != null ) ) {
return MatchSegmentOperands( ((Compound)exp).cdr, cframe, env, globals );}
else {
return  KStream.theEmptyStream;}
}
public Flowable MatchSegmentOperands( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			MatchSegmentSequence( exp, (Compound)exp , cframe, env, globals );
}
/// <summary>
/// iseg stays fixed as the segment start, while exp is the current split point.
/// </summary>
public Flowable MatchSegmentSequence( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals  ) {
Frame cseg ;
cseg = cframe;
Flowable res;
res = null;
SegmentAtom seg;
seg = new SegmentAtom( iseg, exp);
// S1 begins as the empty segment from iseg to exp. After each failed attempt, exp steps one cell
// and seg's end is set to it, so with operands (a b c) the tries are S1=() before (a b c), then S1
// covers a before (b c), and so on.
cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, (Flowable) seg));
for( ; exp !=  Compound.nil; exp = exp.cdr, seg.setEnd( exp)) {
// On the first split that gives a non-empty stream, that stream is returned interleaved with
// promise 19. The promise carries the split point, the segment start and cseg, the frame from
// before S1 was bound.
if( ( ( res = MatchRemainingOperands( exp, cframe, env, globals ) ) !=  KStream.theEmptyStream ) ) {
return 
			res.interleave(new GenericPromise(this, (int)19, new Object[] {exp, iseg, cseg, env, globals} ));}
}
// Reached with exp at nil, and MatchRemainingOperands returns the empty stream for nil.
return 
			MatchRemainingOperands( exp, cframe, env, globals );
}
public Flowable MatchRemainingOperands( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( exp !=  Compound.nil ) ) {
// Each frame from the Case match is fed to continuation 18 together with the remaining operands.
return 
			MatchHeadOperand( exp.car, cframe, env, globals ).flatmap(new GenericInternalFunction(this, (int)18, new Object[] {exp.cdr, env, globals} ));}
else {
return  KStream.theEmptyStream;}
}
public Flowable MatchSegmentFrame( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			MatchSegmentFrameSequence( exp, (Compound)exp , cframe, env, globals );
}
/// <summary>
/// Blank takes a run of leading items that each match MatchOperandFrame, and the run is never
/// shortened afterwards. The first item that fails ends Blank, and the rest goes to
/// MatchOperandList.
/// </summary>
public Flowable MatchSegmentFrameSequence( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals  ) {
Flowable res;
res = null;
SegmentAtom seg;
seg = new SegmentAtom( iseg, exp);
cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, (Flowable) seg));
// exp is advanced in the body, not in the loop header, so the segment end is set only after an
// item has been consumed.
for( ; exp !=  Compound.nil; seg.setEnd( exp)) {
if( ( ( res = MatchOperandFrame( exp.car, cframe, env, globals ) ) !=  KStream.theEmptyStream ) ) {
exp = exp.cdr;
// A single-frame result is taken in place, and the loop continues with that frame.
if( res.isSingletonStream() ) cframe = (Frame)res.getHead();
else {
// Several frames cannot be followed in one loop, so continuation 17 receives each frame along with
// the remaining list and the segment start.
return 
			res.flatmap(new GenericInternalFunction(this, (int)17, new Object[] {exp, iseg, env, globals} ));}
}
else {
return 
			MatchOperandList( exp, cframe, env, globals );}
}
return 
			MatchOperandList( exp, cframe, env, globals );
}
public Flowable MatchOperandFrame( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			MatchInterleavedFrame( exp, cframe, env, globals );
}
public Flowable MatchOperandList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( exp !=  Compound.nil ) ) {
return 
			MatchLeadingOperand( exp.car, cframe, env, globals ).flatmap(new GenericInternalFunction(this, (int)16, new Object[] {exp.cdr, env, globals} ));}
else {
return  KStream.theEmptyStream;}
}
public Flowable BindLeadingSegment( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			BindSegmentFromExp( exp, (Compound)exp , cframe, env, globals );
}
/// <summary>
/// Binds S2 to everything from exp to the end of the list and returns the frame as the only result.
/// </summary>
public Flowable BindSegmentFromExp( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S2, (Flowable) new SegmentAtom( exp, (Compound) Compound.nil)));
}
public Flowable MatchLeadingOperand( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( ( exp = (Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp) exp, (Sexp)TranslatorSymbols.Default ) ) != null ) ) {
return BindFirstOperand( ((Compound)exp).cdr, cframe, env, globals );}
else {
return  KStream.theEmptyStream;}
}
/// <summary>
/// Requires at least one operand. With (Default x c1 c2), Code2 becomes x and EmbeddedComments2 the
/// segment (c1 c2); with (Default), the match fails.
/// </summary>
public Flowable BindFirstOperand( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( exp !=  Compound.nil ) ) {
cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code2, (Flowable) exp.car));
exp = exp.cdr;}
else {
return  KStream.theEmptyStream;}
return 
			BindRestSegment( exp, (Compound)exp , cframe, env, globals );
}
public Flowable BindRestSegment( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments2, (Flowable) new SegmentAtom( exp, (Compound) Compound.nil)));
}
/// <summary>
/// The SameLine result comes first, with continuation 15 interleaved as an alternative over the
/// same item and frame.
/// </summary>
public Flowable MatchInterleavedFrame( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
Flowable res;
res = null;
res = MatchPrefixOperand( exp, cframe, env, globals );
return 
			res.interleave(new GenericPromise(this, (int)15, new Object[] {exp, cframe, env, globals} ));
}
public Flowable MatchSegmentSource( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return 
			MatchSegmentTemplate( exp, cframe, env, globals );
}
public Flowable MatchSegmentTemplate( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( ( exp = (Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp) exp, (Sexp)TranslatorSymbols.BlankLine ) ) != null ) ) {
return MatchTemplateOperands( ((Compound)exp).cdr, cframe, env, globals );}
else {
return  KStream.theEmptyStream;}
}
/// <summary>
/// If Dim is already bound, the operands must repeat that earlier segment; otherwise a new Dim
/// binding is made.
/// </summary>
public Flowable MatchTemplateOperands( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( cframe.getValue(TranslatorSymbols.Dim) !=  null) ) {
return 
			MatchSegmentBinding( exp, cframe, env, globals );}
else {
return 
			MatchTemplateSequence( exp, (Compound)exp , cframe, env, globals );}
}
public Flowable MatchTemplateSequence( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals  ) {
Frame cseg ;
cseg = cframe;
Flowable res;
res = null;
SegmentAtom seg;
seg = new SegmentAtom( iseg, exp);
cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, (Flowable) seg));
// CheckEndOfList accepts only an empty rest, which the loop condition rules out, so the walk
// reaches nil and the final call returns the frame with Dim covering every operand.
for( ; exp !=  Compound.nil; seg.setEnd( exp)) {
if( ( ( res = CheckEndOfList( exp, cframe, env, globals ) ) !=  KStream.theEmptyStream ) ) {
return 
			res.interleave(new GenericPromise(this, (int)14, new Object[] {exp, iseg, cseg, env, globals} ));}
exp = exp.cdr;}
return 
			CheckEndOfList( exp, cframe, env, globals );
}
public Flowable MatchSegmentBinding( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
Compound end ;
end = null;
Compound cur ;
cur = null;
Sexp val ;
val = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
// A Dim value that is not a SegmentAtom is treated as a broken frame and raises an exception, not
// a mismatch.
if( ( val is SegmentAtom ) ) {
SegmentAtom valSeg ;
valSeg = (SegmentAtom) val;
end = valSeg.getEnd();
cur = valSeg.getStart();}
else {
throw new System.Exception( "Matcher evaluation error #3055: Invalid binding of segment");}
// Items are compared pairwise with equalp. With Dim bound to (a b), the operands (a b) match,
// while (a) and (a c) fail.
for( ; cur != end; cur = cur.cdr, exp = exp.cdr) {
if( ( exp != Compound.nil ) ) {
if( ( !(exp.car.equalp(cur.car)))) {
return  KStream.theEmptyStream;}
}
else {
return  KStream.theEmptyStream;}
}
// The bound segment must also use up all operands, so (a b c) against (a b) fails here.
return 
			CheckSegmentEnd( exp, cframe, env, globals );
}
/// <summary>
/// CheckSegmentEnd, CheckEndOfList and CheckNilTail all accept only an empty remainder and return
/// the frame unchanged as the single result.
/// </summary>
public Flowable CheckSegmentEnd( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( exp ==  Compound.nil ) ) {
return cframe;}
else {
return  KStream.theEmptyStream;}
}
public Flowable CheckEndOfList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( exp ==  Compound.nil ) ) {
return cframe;}
else {
return  KStream.theEmptyStream;}
}
/// <summary>
/// Only (SameLine) with no operands matches, and it adds no binding.
/// </summary>
public Flowable MatchPrefixOperand( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( ( exp = (Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp) exp, (Sexp)TranslatorSymbols.SameLine ) ) != null ) ) {
return CheckNilTail( ((Compound)exp).cdr, cframe, env, globals );}
else {
return  KStream.theEmptyStream;}
}
public Flowable CheckNilTail( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( exp ==  Compound.nil ) ) {
return cframe;}
else {
return  KStream.theEmptyStream;}
}
/// <summary>
/// Case operands are split so that Val1 takes a prefix and MatchTransitionItem takes the rest.
/// </summary>
public Flowable MatchHeadOperand( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
if( ( ( exp = (Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp) exp, (Sexp)TranslatorSymbols.Case ) ) != null ) ) {
return MatchHeadSequence( ((Compound)exp).cdr, cframe, env, globals );}
else {
return  KStream.theEmptyStream;}
}
public Flowable MatchHeadSequence( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals  ) {
return MatchHeadSequenceFrame( exp, (Compound)exp , cframe, env, globals );
}
public Flowable MatchHeadSequenceFrame( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals  ) {
Frame cseg ;
cseg = cframe;
Flowable res;
res = null;
SegmentAtom seg;
seg = new SegmentAtom( iseg, exp);
cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val1, (Flowable) seg));
// Same scheme as MatchSegmentSequence: Val1 grows from empty, one item per pass, until MatchTransitionItem
// accepts the rest of the operands.
for( ; exp !=  Compound.nil; exp = exp.cdr, seg.setEnd( exp)) {
// The first non-empty result is interleaved with promise 13. The promise is given the split point,
// the segment start and the frame from before Val1 was bound.
if( ( ( res = MatchTransitionItem( exp, cframe, env, globals ) ) !=  KStream.theEmptyStream ) ) {
return 
			res.interleave(new GenericPromise(this, (int)13, new Object[] {exp, iseg, cseg, env, globals} ));}
}
// This last try passes the empty rest, with Val1's end set to nil so that it spans every operand.
return 
			MatchTransitionItem( exp, cframe, env, globals );
}
}
}
