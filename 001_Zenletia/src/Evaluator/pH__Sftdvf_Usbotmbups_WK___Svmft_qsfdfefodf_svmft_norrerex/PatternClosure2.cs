/*
 * Rewrites an argument list by finding an element that is a compound headed by the BitOr operator
 * (bare or typed). For the first such element, or for every one, it rebuilds the list around that
 * element and hands the list to an operator looked up in the environment. The closureid field
 * picks one of four nearly identical families, which differ only in that final operator:
 * GreaterOrEqual, Is, ShiftLeft or ShiftRight. Matching is lazy: each scan yields a Flowable of
 * binding frames, and both the later list positions and the per-match continuations re-enter call
 * with an integer label. Each frame binds Slot1 to the prefix segment, FunctionTwo to the matched
 * head, Slot3 to that element's tail and Slot2 to the suffix. The build methods then read those
 * four names back from an environment adjoined with the frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// Labels passed to GenericPromise and GenericInternalFunction are a fixed contract with call.
	/// For closureid n, label 3n binds the suffix, 3n+1 resumes the scan one cell later, and 3n+2
	/// builds a result. For example, closureid 3 uses labels 9, 10 and 11.
	/// </summary>
	public class PatternClosure2:ClosureAtom
	{
/// <summary>
/// Starts a scan of the whole argument list from an empty frame. exp is passed again as iseg, so
/// Slot1 segments are measured from the first element.
/// </summary>
public Flowable MatchEverywhere(Compound exp, Environment env, Globals globals)
{
Frame
  cfframe = PairFrame.nil;
return MatchEverywhereIn(exp, exp,
		     cfframe, env,
		     globals);
}
/// <summary>
/// Walks exp cell by cell and stops at the first cell whose element matches. It returns that cell's
/// frames interleaved with a label 10 promise, which resumes at exp.cdr. Example: in (a b (| x y)
/// c), if a and b fail, the hit is the third cell. FunctionTwo is |, Slot3 is the segment x y,
/// Slot2 is the segment c, and Slot1 runs from a to that cell.
/// </summary>
public Flowable MatchEverywhereIn(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
// rframe keeps the frame as it was before Slot1 was added, so each resumed step binds Slot1 afresh
// instead of stacking a second binding.
Frame
  rframe = cframe;
Flowable
  rresult=null;
SegmentAtom 
  sresult = new SegmentAtom(iseg, exp);
// The same SegmentAtom stays bound in cframe while the loop moves its end with setEnd, so Slot1
// tracks the current cell. A match returns before any further setEnd, so its frame is not changed
// afterwards.
cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,
				       sresult));
for (;
   exp!=Compound.nil;
   exp = exp.cdr,
     sresult.setEnd(exp))
  if ((rresult = MatchEachSubexpression(exp, cframe, env,
			 globals)) !=
      KStream.theEmptyStream)
    return rresult.interleave(
	     new GenericPromise(this, 10,
				new object[]
				  {exp, iseg,
				     rframe, env,
				     globals}));
// Reached only once exp is nil, which yields the empty stream. A list with no matching element
// therefore produces theEmptyStream.
return MatchEachSubexpression(exp,
	    cframe, env,
	    globals);
}
/// <summary>
/// Matches the current element and, for each frame it yields, continues through label 9 with
/// exp.cdr to add the suffix binding. An exhausted list gives the empty stream.
/// </summary>
public Flowable MatchEachSubexpression(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
if (exp != Compound.nil)
  return
    MatchExpression(exp.car, cframe,
      env, globals).flatmap(
	  new GenericInternalFunction(this, 9,
				    new object[]
				      {exp.cdr, env,
					 globals}));
else
  return KStream.theEmptyStream;
}
/// <summary>
/// Body of label 9: cframe is the frame produced by the element match, and the suffix binding is
/// added to it.
/// </summary>
public Flowable MatchRestOfSegment(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
return
  BindRestSegment(exp, exp,
      cframe, env,
      globals);
}
public Flowable BindRestSegment(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
// Slot2 holds everything after the matched element, from exp to the end of the list. The iseg
// argument takes no part.
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchExpression(Sexp exp, Frame cframe,
			     Environment env, Globals globals)
{
// A null from wfeCheckExpression means no match. A non-null result is cast to Compound, so a
// non-compound result would throw InvalidCastException.
if ((exp = WfeHelper.wfeCheckExpression(exp))
  != null)
{
  Compound cexp = ((Compound)exp);
  return
    MatchHeadedSequence(cexp,
     cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchHeadedSequence(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
if (exp != Compound.nil)
{
  // The head must equal BitOrSymbol, or be a typed expression whose inner expression equals it.
  // Any other head, or an empty element, yields the empty stream.
  if (!exp.car.equalp(
	OperatorSymbols.BitOrSymbol))
  {
    if (!exp.car.typedExpressionp() || !(
	  exp.car.getExpression().equalp(
	    OperatorSymbols.BitOrSymbol)))
      return KStream.theEmptyStream;
  }
  // The head is bound as it appears, type wrapper included. The build step later applies it as a
  // function to the Slot3 elements.
  cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
				  exp.car));
  exp = exp.cdr;
}
else
  return KStream.theEmptyStream;
return BindTailSegment(exp, exp, cframe,
		    env, globals);
}
/// <summary>
/// Slot3 holds the matched element's arguments after its head, running to the end of that element.
/// </summary>
public Flowable BindTailSegment(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Needs env already adjoined with a match frame. It applies FunctionTwo to the Slot3 elements and
/// passes that one-element list to Paren. It conses the result onto the Slot2 suffix, appends all
/// of that after the Slot1 prefix, and applies the ShiftRight binding to the combined list. In the
/// example, the final call receives a, b, the Paren result of | applied to x y, and then c.
/// </summary>
public Flowable ExpandSpliceTemplate(Environment env, Globals globals)
{
return
  env.lookupVariable(OperatorSymbols.ShiftRightSymbol).apply(
     env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
			    Compound.appendFunc,
			    env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
		 env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
			env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
				  Compound.appendFunc, Compound.nil),
			null, globals).cross(
				  Compound.consFunc, Compound.nil),
		 null, globals).cross(
				  Compound.consFunc,
			env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				  Compound.appendFunc, Compound.nil))),
     null, globals);
}
/// <summary>
/// closureid 2 entry: the same scan as MatchEverywhere, with labels 6, 7 and 8 for its
/// continuations.
/// </summary>
public Flowable MatchAlternatives(Compound exp, Environment env,
			     Globals globals)
{
Frame
  cfframe = PairFrame.nil;
return
  MatchAlternativesFrom(exp, exp,
     cfframe, env,
     globals);
}
public Flowable MatchAlternativesFrom(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
// As in MatchEverywhereIn, the promise captures the frame from before the Slot1 binding.
Frame
  rframe = cframe;
Flowable
  rresult=null;
SegmentAtom 
  sresult = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,
				       sresult));
// Same loop as MatchEverywhereIn. A match is interleaved with the label 7 promise, which resumes
// just after the matched cell.
for (;
   exp!=Compound.nil;
   exp = exp.cdr,
     sresult.setEnd(exp))
  if ((rresult = MatchAlternative(exp, cframe, env,
			 globals)) !=
      KStream.theEmptyStream)
    return rresult.interleave(
	     new GenericPromise(this, 7,
				new object[]
				  {exp, iseg,
				     rframe, env,
				     globals}));
// Only reached with exp nil, so this yields the empty stream.
return MatchAlternative(exp,
	    cframe, env,
	    globals);
}
/// <summary>
/// Per-element step for this family. Label 6 then adds the Slot2 suffix to each frame.
/// </summary>
public Flowable MatchAlternative(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
if (exp != Compound.nil)
  return
    MatchNestedExpression(exp.car, cframe,
      env, globals).flatmap(
	  new GenericInternalFunction(this, 6,
				    new object[]
				      {exp.cdr, env,
					 globals}));
else
  return KStream.theEmptyStream;
}
public Flowable MatchRemainingAlternatives(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
return
  BindRemainingAlternatives(exp, exp,
      cframe, env, globals);
}
public Flowable BindRemainingAlternatives(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
// Slot2 is the suffix from exp to the end. iseg is not used.
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchNestedExpression(Sexp exp, Frame cframe,
			     Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeCheckExpression(exp))
  != null)
{
  // The cast assumes a non-null check result is a Compound.
  Compound cexp = ((Compound)exp);
  return
    MatchHeadedSegment(cexp,
     cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchHeadedSegment(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
if (exp != Compound.nil)
{
  // Same head test as MatchHeadedSequence: a bare or typed BitOr head, otherwise the empty stream.
  if (!exp.car.equalp(
	OperatorSymbols.BitOrSymbol))
  {
    if (!exp.car.typedExpressionp() || !(
	  exp.car.getExpression().equalp(
	    OperatorSymbols.BitOrSymbol)))
      return KStream.theEmptyStream;
  }
  cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
				  exp.car));
  exp = exp.cdr;
}
else
  return KStream.theEmptyStream;
return
  BindAlternativeTail(exp, exp, cframe,
      env, globals);
}
public Flowable BindAlternativeTail(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Same construction as ExpandSpliceTemplate, except that the outer operator is the ShiftLeft
/// binding.
/// </summary>
public Flowable BuildAlternativeResult(Environment env, Globals globals)
{
return
  env.lookupVariable(OperatorSymbols.ShiftLeftSymbol).apply(
     env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
			    Compound.appendFunc,
			    env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
		 env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
			env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
				  Compound.appendFunc, Compound.nil),
			null, globals).cross(
				  Compound.consFunc, Compound.nil),
		 null, globals).cross(
				  Compound.consFunc,
			env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				  Compound.appendFunc, Compound.nil))),
     null, globals);
}
/// <summary>
/// closureid 1 entry, using labels 3, 4 and 5.
/// </summary>
public Flowable MatchOrdered(Compound exp, Environment env,
			     Globals globals)
{
Frame
  cfframe = PairFrame.nil;
return MatchOrderedFrom(exp, exp,
		     cfframe, env,
		     globals);
}
public Flowable MatchOrderedFrom(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
Frame
  rframe = cframe;
Flowable
  rresult=null;
SegmentAtom 
  sresult = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,
				       sresult));
// Same scan as MatchEverywhereIn, resuming through the label 4 promise after the matched cell.
for (;
   exp!=Compound.nil;
   exp = exp.cdr,
     sresult.setEnd(exp))
  if ((rresult = MatchOrderedItem(exp, cframe, env,
			 globals)) !=
      KStream.theEmptyStream)
    return rresult.interleave(
	     new GenericPromise(this, 4,
				new object[]
				  {exp, iseg,
				     rframe, env,
				     globals}));
// Reached with exp nil, so this yields the empty stream.
return MatchOrderedItem(exp,
	    cframe, env,
	    globals);
}
public Flowable MatchOrderedItem(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
// Matches the current element, then label 3 binds the suffix for each resulting frame.
if (exp != Compound.nil)
  return
    MatchOrderedExpression(exp.car, cframe,
      env, globals).flatmap(
	  new GenericInternalFunction(this, 3,
				    new object[]
				      {exp.cdr, env,
					 globals}));
else
  return KStream.theEmptyStream;
}
public Flowable MatchOrderedRest(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
return
  BindOrderedRest(exp, exp, cframe,
      env, globals);
}
public Flowable BindOrderedRest(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
// Slot2 is the suffix after the matched element.
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchOrderedExpression(Sexp exp, Frame cframe,
			     Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeCheckExpression(exp))
  != null)
{
  Compound cexp = ((Compound)exp);
  return
    MatchOrderedHeaded(cexp,
     cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchOrderedHeaded(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
if (exp != Compound.nil)
{
  // The head must be BitOr, bare or inside a typed expression.
  if (!exp.car.equalp(
	OperatorSymbols.BitOrSymbol))
  {
    if (!exp.car.typedExpressionp() || !(
	  exp.car.getExpression().equalp(
	    OperatorSymbols.BitOrSymbol)))
      return KStream.theEmptyStream;
  }
  cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
				  exp.car));
  exp = exp.cdr;
}
else
  return KStream.theEmptyStream;
return
  BindOrderedTail(exp, exp, cframe,
      env, globals);
}
public Flowable BindOrderedTail(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Same construction as ExpandSpliceTemplate, with the Is binding as the outer operator.
/// </summary>
public Flowable BuildOrderedResult(Environment env, Globals globals)
{
return
  env.lookupVariable(OperatorSymbols.IsSymbol).apply(
     env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
			    Compound.appendFunc,
			    env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
		 env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
			env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
				  Compound.appendFunc, Compound.nil),
			null, globals).cross(
				  Compound.consFunc, Compound.nil),
		 null, globals).cross(
				  Compound.consFunc,
			env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				  Compound.appendFunc, Compound.nil))),
     null, globals);
}
/// <summary>
/// closureid 0 entry, using labels 0, 1 and 2.
/// </summary>
public Flowable MatchRepeated(Compound exp, Environment env,
			     Globals globals)
{
Frame
  cfframe = PairFrame.nil;
return
  MatchRepeatedFrom(exp, exp, cfframe,
       env, globals);
}
public Flowable MatchRepeatedFrom(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
Frame
  rframe = cframe;
Flowable
  rresult=null;
SegmentAtom 
  sresult = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,
				       sresult));
// Same scan as MatchEverywhereIn, resuming through the label 1 promise after the matched cell.
for (;
   exp!=Compound.nil;
   exp = exp.cdr,
     sresult.setEnd(exp))
  if ((rresult = MatchRepeatedItem(exp, cframe, env,
			 globals)) !=
      KStream.theEmptyStream)
    return rresult.interleave(
	     new GenericPromise(this, 1,
				new object[]
				  {exp, iseg,
				     rframe, env,
				     globals}));
// Reached with exp nil, so this yields the empty stream.
return
  MatchRepeatedItem(exp, cframe, env,
      globals);
}
public Flowable MatchRepeatedItem(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
// Matches the current element, then label 0 binds the suffix for each resulting frame.
if (exp != Compound.nil)
  return
    MatchRepeatedExpression(exp.car, cframe,
      env, globals).flatmap(
	  new GenericInternalFunction(this, 0,
				    new object[]
				      {exp.cdr, env,
					 globals}));
else
  return KStream.theEmptyStream;
}
public Flowable MatchRepeatedRest(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
return
  BindRepeatedRest(exp, exp, cframe,
      env, globals);
}
public Flowable BindRepeatedRest(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchRepeatedExpression(Sexp exp, Frame cframe,
			     Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeCheckExpression(exp))
  != null)
{
  Compound cexp = ((Compound)exp);
  return
    MatchRepeatedHeaded(cexp,
     cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchRepeatedHeaded(Compound exp, Frame cframe,
			     Environment env, Globals globals)
{
if (exp != Compound.nil)
{
  // The head must be BitOr, bare or inside a typed expression.
  if (!exp.car.equalp(
	OperatorSymbols.BitOrSymbol))
  {
    if (!exp.car.typedExpressionp() || !(
	  exp.car.getExpression().equalp(
	    OperatorSymbols.BitOrSymbol)))
      return KStream.theEmptyStream;
  }
  cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
				  exp.car));
  exp = exp.cdr;
}
else
  return KStream.theEmptyStream;
return
  BindRepeatedTail(exp, exp, cframe,
      env, globals);
}
public Flowable BindRepeatedTail(Compound exp, Compound iseg,
			     Frame cframe, Environment env,
			     Globals globals)
{
return
  cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
			  new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Same construction as ExpandSpliceTemplate, with the GreaterOrEqual binding as the outer
/// operator.
/// </summary>
public Flowable BuildRepeatedResult(Environment env, Globals globals)
{
return
  env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol).apply(
     env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
			    Compound.appendFunc,
			    env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
		 env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
			env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
				  Compound.appendFunc, Compound.nil),
			null, globals).cross(
				  Compound.consFunc, Compound.nil),
		 null, globals).cross(
				  Compound.consFunc,
			env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				  Compound.appendFunc, Compound.nil))),
     null, globals);
}
/// <summary>
/// Runs deferred work for the labels described on the class. Labels 0, 3, 6 and 9 treat arg as the
/// element-match frame, with state {rest, env, globals}. Labels 1, 4, 7 and 10 ignore arg and use
/// state {cell, iseg, frame, env, globals}. Labels 2, 5, 8 and 11 use state {globals} and take the
/// frame from arg.getHead().
/// </summary>
public override Flowable call(int label, object[] state,Sexp arg) {
    Flowable result=null;
    switch(label) {
      case 0:
		result =	MatchRepeatedRest((Compound)state[0],
		(Frame)((object)arg),
		(Environment)state[1],
		(Globals)state[2]);
	break;
      case 1:
		// state[0] is the cell that matched, so its cdr resumes just after it. The scan keeps the
		// original iseg and the frame without Slot1.
		result =	MatchRepeatedFrom(((Compound)state[0]).cdr,
		(Compound)state[1],
		(Frame)state[2],
		(Environment)state[3],
		(Globals)state[4]);
	break;
      case 2:
		 // The adjoined environment goes through the static InternalFunction.addjoinresult field,
		 // which is shared across instances, before the build. The base comes from the closure's
		 // own env, not from state.
		 InternalFunction.addjoinresult = env.adjoin((Frame)((object)arg.getHead()));
		result =	BuildRepeatedResult( InternalFunction.addjoinresult,
		(Globals)state[0]);
	break;
      case 3:
		result =	MatchOrderedRest((Compound)state[0],
		(Frame)((object)arg),
		(Environment)state[1],
		(Globals)state[2]);
	break;
      case 4:
		result =	MatchOrderedFrom(((Compound)state[0]).cdr,
		(Compound)state[1],
		(Frame)state[2],
		(Environment)state[3],
		(Globals)state[4]);
	break;
      case 5:
		 InternalFunction.addjoinresult = env.adjoin((Frame)((object)arg.getHead()));
		result =	BuildOrderedResult( InternalFunction.addjoinresult,
		(Globals)state[0]);
	break;
      case 6:
		result =	MatchRemainingAlternatives((Compound)state[0],
		(Frame)((object)arg),
		(Environment)state[1],
		(Globals)state[2]);
	break;
      case 7:
		result =	MatchAlternativesFrom(((Compound)state[0]).cdr,
		(Compound)state[1],
		(Frame)state[2],
		(Environment)state[3],
		(Globals)state[4]);
	break;
      case 8:
		 InternalFunction.addjoinresult = env.adjoin((Frame)((object)arg.getHead()));
		result =	BuildAlternativeResult( InternalFunction.addjoinresult,
		(Globals)state[0]);
	break;
      case 9:
		result =	MatchRestOfSegment((Compound)state[0],
		(Frame)((object)arg),
		(Environment)state[1],
		(Globals)state[2]);
	break;
      case 10:
		result =	MatchEverywhereIn(((Compound)state[0]).cdr,
		(Compound)state[1],
		(Frame)state[2],
		(Environment)state[3],
		(Globals)state[4]);
	break;
      case 11:
		 InternalFunction.addjoinresult = env.adjoin((Frame)((object)arg.getHead()));
		result =	ExpandSpliceTemplate( InternalFunction.addjoinresult,
		(Globals)state[0]);
	break;
    }
    // A label outside 0 to 11 leaves result null.
    return result;
}
  /// <summary>
  /// Selects the family in apply: 0 uses MatchRepeated, 1 MatchOrdered, 2 MatchAlternatives, 3
  /// MatchEverywhere.
  /// </summary>
  private int closureid=0;
/// <summary>
/// Only cid is stored here. env goes to the base ClosureAtom, whose env field call and apply read
/// later.
/// </summary>
public  PatternClosure2(int cid,Environment env, Globals globals):base(env) {
  closureid=cid;
}
/// <summary>
/// args is the list to scan. When exp is the CallXOperatorSymbol object itself (compared by
/// reference), every match is built lazily through flatmap. Otherwise only the first match frame is
/// taken with getHead and built at once.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable
  result = null;
Flowable
  cfresult=null;
switch(this.closureid)
{
case 3:
  cfresult = MatchEverywhere(args,
	env, globals);
  // The first-match branch adjoins that frame to env and builds immediately. The CallX branch
  // defers each build to label 11.
  if (cfresult != KStream.theEmptyStream)
    if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
      result = ExpandSpliceTemplate(env.adjoin(
		    (Frame)((object)cfresult.getHead())),
		  globals);
    else
      result =
	cfresult.flatmap(
	  new GenericInternalFunction(this, 11,
	    new object[] {globals}));
  break;
case 2:
  cfresult = MatchAlternatives(args,
	env, globals);
  if (cfresult != KStream.theEmptyStream)
    if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
      result = BuildAlternativeResult(env.adjoin(
		    (Frame)((object)cfresult.getHead())),
		  globals);
    else
      result =
	cfresult.flatmap(
	  new GenericInternalFunction(this, 8,
	    new object[] {globals}));
  break;
case 1:
  cfresult = MatchOrdered(args,
	env, globals);
  if (cfresult != KStream.theEmptyStream)
    if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
      result = BuildOrderedResult(env.adjoin(
		    (Frame)((object)cfresult.getHead())),
		  globals);
    else
      result =
	cfresult.flatmap(
	  new GenericInternalFunction(this, 5,
	    new object[] {globals}));
  break;
case 0:
  cfresult = MatchRepeated(args,
	env, globals);
  if (cfresult != KStream.theEmptyStream)
    if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
      result = BuildRepeatedResult(env.adjoin(
		    (Frame)((object)cfresult.getHead())),
		  globals);
    else
      result =
	cfresult.flatmap(
	  new GenericInternalFunction(this, 2,
	    new object[] {globals}));
  break;
}
// With no match, CallX yields the empty stream and a SymbolAtom exp is returned unchanged. Any
// other exp raises UnknownErrorException, whose message is "Out of the language" when exp is null.
if (cfresult==KStream.theEmptyStream)
  if ((object)exp==(object)OperatorSymbols.CallXOperatorSymbol)
    result=KStream.theEmptyStream;
  else if (exp is SymbolAtom)
    result=exp;
  else
    throw  new UnknownErrorException(
                               exp==null?"Out of the language":exp.ToString());
return result;
}
}

}
