/*
 * Rewrites an argument list by finding one element whose head is a chosen operator and rebuilding
 * the list around it, with four variants selected by closureid. apply runs a lazy matcher over the
 * arguments, which walks the list position by position. At each match it fills one Frame: Slot1
 * holds the elements before the match, Slot2 those after it, FunctionTwo the matched element's
 * head and Slot3 that element's own arguments. A template method then adjoins the frame to the
 * closure's environment and builds a new list from those bindings. Steps deferred inside streams
 * re-enter through call, where an integer label picks the step and an object array carries its
 * arguments.
 */
using System;
using Zenletia.Evaluator.Rules;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Rules {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;

		
	/// <summary>
	/// Labels 0–13 serve closure 0, 14–27 closure 1, 28–41 closure 2 and 42–44 closure 3. Each
	/// GenericPromise or GenericInternalFunction built here names one of these labels, so
	/// renumbering a case in call means updating every constructor that passes that number.
	/// </summary>
	public class RuleClosure2 : ClosureAtom {
		/// <summary>
		/// Entry for closure 3. It starts from an empty frame, with the whole argument list serving
		/// as both the cursor and the start of the Slot1 segment.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp,Environment env,Globals globals) {	
			Frame cframe=PairFrame.nil;
			return MatchSegmentRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Returns at the first position whose element matches, interleaved with a promise (label
		/// 43) that resumes the walk one cell later, so further matches are produced only when the
		/// stream is forced. If nothing matches, the loop stops at nil and the final call yields
		/// the empty stream. Example: with (a b c) where only b matches, a fails and the cursor
		/// moves to (b c), widening Slot1 to (a). Then b yields a frame with Slot1=(a) and
		/// Slot2=(c), and the promise retries from (c).
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {	
			// The frame from before the Slot1 binding is saved for the promise, so a resumed walk
			// adds its own fresh Slot1 instead of stacking a second one on top.
			Frame cframe1=cframe;
			Flowable fl=null;
			// The segment runs from iseg up to the cursor and starts out empty. The same object is
			// stored in the frame, so setEnd in the loop header widens the Slot1 binding in place.
			// A resumed walk builds a new segment, which leaves frames already emitted unchanged.
			SegmentAtom sa=new SegmentAtom(iseg,exp);
			// Slot1 is bound before any element is tested, so every frame produced at this
			// position already carries the prefix.
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sa));
// The test compares by reference against the shared empty-stream instance; any other stream counts
// as a match. The cursor advances before setEnd, so the segment always ends at the cell about to
// be tested.
for(
;exp!=Compound.nil;exp=exp.cdr,sa.setEnd(exp))if ((fl=MatchFirstSegment(exp,cframe,env,globals)) !=KStream.theEmptyStream)return fl.interleave(new GenericPromise(this,43,new Object[]{exp,iseg,cframe1,env,globals}));return MatchFirstSegment(exp,cframe,env,globals);}
		/// <summary>
		/// Tests the element at the cursor, then (label 42) binds Slot2 in each frame that test
		/// produces. Nil gives the empty stream, which is what the walk's final call relies on.
		/// </summary>
		public Flowable MatchFirstSegment(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchExpressionStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,42,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;}
		/// <summary>
		/// Continuation for label 42: exp is the list of cells after the matched element.
		/// </summary>
		public Flowable BindRestSegment(Compound exp,Frame cframe,Environment env,Globals globals) {return BindTailSegment(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Slot2 covers exp through to the end of the list. The extended frame itself is returned
		/// as the success result.
		/// </summary>
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
		public Flowable MatchExpressionStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// A non-null check result is cast to Compound, so a result of any other type would
			// throw InvalidCastException. A null result rejects the element.
			if(((exp=WfeHelper.wfeCheckExpression(exp)))!=null)return MatchTaggedCompound((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a non-empty compound whose head equals ConditionalSymbol, either directly or as
		/// the expression inside a typed expression. Nil, or any other head, gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchTaggedCompound(Compound exp,Frame cframe,Environment env,Globals globals) {	
			if(exp!=Compound.nil) {	
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol)) {	if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))	return KStream.theEmptyStream;}
				// FunctionTwo keeps the head exactly as found, so a typed wrapper, when present,
				// is carried into the rebuilt element.
				cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
				exp=exp.cdr;
			} else
				return KStream.theEmptyStream;
			// Slot3 receives the element's arguments, that is, the cells after its head.
			return BindHeadSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindHeadSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// Builds (LogicalOr Slot1... (Paren (FunctionTwo Slot3...)) Slot2...), reading every name
		/// from env, so env must already hold a match frame. Inside out: the head value is applied
		/// to the Slot3 elements; that single result is consed into a one-item list and passed to
		/// the ParenSymbol value. The wrapped item is consed onto the Slot2 elements, Slot1's
		/// elements are appended in front, and the LogicalOrSymbol value is applied to the whole
		/// list. Example: Slot1=(a), Slot3=(x y), Slot2=(c) gives the outer operator applied to a,
		/// the wrapped head call, and c.
		/// </summary>
		public Flowable ExpandAppendTemplate(Environment env,Globals globals) {	return env.lookupVariable(OperatorSymbols.LogicalOrSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);}
		/// <summary>
		/// Entry for closure 2. The walk matches MatchSegmentSequence's, but the element test
		/// accepts ten assignment-operator heads instead of ConditionalSymbol.
		/// </summary>
		public Flowable MatchSequenceStart(Compound exp,Environment env,Globals globals) {	
			Frame cframe=PairFrame.nil;
			return MatchSequenceLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same cursor walk and segment handling as MatchSegmentRest; a match resumes through label
		/// 40.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {	
			Frame cframe1=cframe;
			Flowable fl=null;
			SegmentAtom sa=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sa));
for(
;exp!=Compound.nil;exp=exp.cdr,sa.setEnd(exp))if ((fl=MatchSequenceElement(exp,cframe,env,globals)) !=KStream.theEmptyStream)return fl.interleave(new GenericPromise(this,40,new Object[]{exp,iseg,cframe1,env,globals}));return MatchSequenceElement(exp,cframe,env,globals);}
		/// <summary>
		/// Tests the element at the cursor; label 39 then binds Slot2 to the cells after it.
		/// </summary>
		public Flowable MatchSequenceElement(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchSequenceItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,39,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;}
		public Flowable BindSequenceTail(Compound exp,Frame cframe,Environment env,Globals globals) {return BindSequenceSegment(exp,exp,cframe,env,globals);}
		public Flowable BindSequenceSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
		public Flowable MatchSequenceItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(((exp=WfeHelper.wfeCheckExpression(exp)))!=null)return MatchSequenceHead((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Here the head goes through MatchAlternativeItem, which binds FunctionTwo, and Slot3 is
		/// bound afterwards by label 38. Closure 3 does the same two bindings in a single step.
		/// </summary>
		public Flowable MatchSequenceHead(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchAlternativeItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,38,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Continuation for label 38: exp holds the element's arguments, which become Slot3.
			/// </summary>
			public Flowable BindSequenceRest(Compound exp,Frame cframe,Environment env,Globals globals) {return MatchAlternativeLoop(exp,exp,cframe,env,globals);}
		public Flowable MatchAlternativeLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// Runs the ten head tests, then (label 37) binds FunctionTwo to the head in every frame
		/// they produce.
		/// </summary>
		public Flowable MatchAlternativeItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable fl=null;
			fl=MatchAlternativeStart(exp,cframe,env,globals);
			return fl.flatmap(new GenericInternalFunction(this,37,new Object[]{exp,env,globals}));
		}
		public Flowable BindSingleFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// Tries AssignSymbol now and defers the rest to label 36, which runs MultiplyAssign and
		/// defers label 35. The chain continues through DivideAssign, AddAssign, SubtractAssign,
		/// ShiftLeftAssign, ShiftRightAssign, BitAndAssign and BitXorAssign, ending at label 28
		/// with BitOrAssign. interleave merges whatever frames the tests yield into one stream.
		/// </summary>
		public Flowable MatchAlternativeStart(Sexp exp,Frame cframe,Environment env,Globals globals) {	
			Frame cframe1=cframe;
			Flowable fl=null;
			fl=RequireTag10(exp,cframe,env,globals);
			return fl.interleave(new GenericPromise(this,36,new Object[]{exp,cframe1,env,globals}));
		}
		/// <summary>
		/// Each RequireTag method returns the frame unchanged when exp equals its symbol, directly
		/// or as the expression of a typed expression, and the empty stream otherwise. It adds no
		/// binding.
		/// </summary>
		public Flowable RequireTag01(Sexp exp,Frame cframe,Environment env,Globals globals) {	if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag02(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag03(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag04(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag05(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag06(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag07(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.AddAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag08(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.DivideAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag09(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		/// <summary>
		/// Called directly by MatchAlternativeStart; the other nine tests of this group run only
		/// through the labelled promises in call.
		/// </summary>
		public Flowable RequireTag10(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.AssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		/// <summary>
		/// Same list shape as ExpandAppendTemplate, but the PostDecrementSymbol value is applied as
		/// the outer operator.
		/// </summary>
		public Flowable ExpandTailTemplate(Environment env,Globals globals) {	return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);}
		/// <summary>
		/// Entry for closure 1, which matches the same ten assignment heads using RequireTag11 to
		/// RequireTag20 and resumes through labels 14 to 26.
		/// </summary>
		public Flowable MatchTailStart(Compound exp,Environment env,Globals globals) {	
			Frame cframe=PairFrame.nil;
			return MatchTailLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same walk as MatchSegmentRest; a match resumes through label 26 with the frame saved
		/// before Slot1.
		/// </summary>
		public Flowable MatchTailLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {	
			Frame cframe1=cframe;
			Flowable fl=null;
			SegmentAtom sa=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sa));
for(
;exp!=Compound.nil;exp=exp.cdr,sa.setEnd(exp))if ((fl=MatchTailElement(exp,cframe,env,globals)) !=KStream.theEmptyStream)return fl.interleave(new GenericPromise(this,26,new Object[]{exp,iseg,cframe1,env,globals}));return MatchTailElement(exp,cframe,env,globals);}
		/// <summary>
		/// Label 25 binds Slot2 to the cells after the matched element.
		/// </summary>
		public Flowable MatchTailElement(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchTailItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,25,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;}
		public Flowable BindTailRemainder(Compound exp,Frame cframe,Environment env,Globals globals) {return BindTailRest(exp,exp,cframe,env,globals);}
		public Flowable BindTailRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
		public Flowable MatchTailItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(((exp=WfeHelper.wfeCheckExpression(exp)))!=null)return MatchTailHead((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 24 binds Slot3 to the element's arguments after the head tests succeed.
		/// </summary>
		public Flowable MatchTailHead(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchTailFirst(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,24,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;}
			public Flowable BindTailSequence(Compound exp,Frame cframe,Environment env,Globals globals) {return BindTailSequenceRest(exp,exp,cframe,env,globals);}
		public Flowable BindTailSequenceRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// Label 23 binds FunctionTwo to the head in each frame produced by the tests.
		/// </summary>
		public Flowable MatchTailFirst(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable fl=null;
			fl=MatchTailAlternative(exp,cframe,env,globals);
			return fl.flatmap(new GenericInternalFunction(this,23,new Object[]{exp,env,globals}));
		}
		public Flowable BindTailFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// RequireTag20 (AssignSymbol) runs now. Label 22 starts the chain RequireTag19 down to
		/// RequireTag11, in the same operator order as closure 2's chain.
		/// </summary>
		public Flowable MatchTailAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {	
			Frame cframe1=cframe;
			Flowable fl=null;
			fl=RequireTag20(exp,cframe,env,globals);
			return fl.interleave(new GenericPromise(this,22,new Object[]{exp,cframe1,env,globals}));
		}
		public Flowable RequireTag11(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag12(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag13(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag14(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag15(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag16(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag17(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.AddAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag18(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.DivideAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag19(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		/// <summary>
		/// The only test of this group called directly; the rest are reached from labels 14 to 22.
		/// </summary>
		public Flowable RequireTag20(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.AssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		/// <summary>
		/// Outer operator here is the PostIncrementSymbol value; the rest of the list shape matches
		/// ExpandAppendTemplate.
		/// </summary>
		public Flowable ExpandNestedTemplate(Environment env,Globals globals) {	return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);}
		/// <summary>
		/// Entry for closure 0, which uses RequireTag21 to RequireTag30 and labels 0 to 12.
		/// </summary>
		public Flowable MatchOuterStart(Compound exp,Environment env,Globals globals) {	
			Frame cframe=PairFrame.nil;
			return MatchOuterLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// A match resumes through label 12, one cell past the matched position.
		/// </summary>
		public Flowable MatchOuterLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {	
			Frame cframe1=cframe;
			Flowable fl=null;
			SegmentAtom sa=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sa));
for(
;exp!=Compound.nil;exp=exp.cdr,sa.setEnd(exp))if ((fl=MatchOuterElement(exp,cframe,env,globals)) !=KStream.theEmptyStream)return fl.interleave(new GenericPromise(this,12,new Object[]{exp,iseg,cframe1,env,globals}));return MatchOuterElement(exp,cframe,env,globals);}
		/// <summary>
		/// Label 11 binds Slot2 after the element matches.
		/// </summary>
		public Flowable MatchOuterElement(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchOuterItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,11,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;}
		public Flowable BindOuterRemainder(Compound exp,Frame cframe,Environment env,Globals globals) {return BindOuterRest(exp,exp,cframe,env,globals);}
		public Flowable BindOuterRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));}
		public Flowable MatchOuterItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(((exp=WfeHelper.wfeCheckExpression(exp)))!=null)return MatchOuterHead((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 10 binds Slot3 to the element's arguments.
		/// </summary>
		public Flowable MatchOuterHead(Compound exp,Frame cframe,Environment env,Globals globals) {		if(exp!=Compound.nil)
			return MatchOuterFirst(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new Object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;}
			public Flowable BindOuterSequence(Compound exp,Frame cframe,Environment env,Globals globals) {return BindOuterSequenceRest(exp,exp,cframe,env,globals);}
		public Flowable BindOuterSequenceRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// Label 9 binds FunctionTwo to the head.
		/// </summary>
		public Flowable MatchOuterFirst(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable fl=null;
			fl=MatchOuterAlternative(exp,cframe,env,globals);
			return fl.flatmap(new GenericInternalFunction(this,9,new Object[]{exp,env,globals}));
		}
		public Flowable BindOuterFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// RequireTag30 (AssignSymbol) runs now; label 8 defers RequireTag29 through RequireTag21
		/// in turn.
		/// </summary>
		public Flowable MatchOuterAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {	
			Frame cframe1=cframe;
			Flowable fl=null;
			fl=RequireTag30(exp,cframe,env,globals);
			return fl.interleave(new GenericPromise(this,8,new Object[]{exp,cframe1,env,globals}));
		}
		public Flowable RequireTag21(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag22(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag23(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag24(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag25(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag26(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag27(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.AddAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag28(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.DivideAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		public Flowable RequireTag29(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		/// <summary>
		/// Called directly by MatchOuterAlternative; its nine siblings run from labels 0 to 8.
		/// </summary>
		public Flowable RequireTag30(Sexp exp,Frame cframe,Environment env,Globals globals) {		if (!exp.equalp(OperatorSymbols.AssignSymbol)) {	if(!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))	return KStream.theEmptyStream;}
			return cframe;
		}
		/// <summary>
		/// Outer operator here is the DotSymbol value; the rest of the list shape matches
		/// ExpandAppendTemplate.
		/// </summary>
		public Flowable ExpandOuterTemplate(Environment env,Globals globals) {	return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);}
		/// <summary>
		/// Runs the deferred step named by label. For flatmap continuations, arg is the frame from
		/// the previous step and is cast to Frame while state holds the other arguments. For
		/// promises, state carries every argument. An unlisted label returns null.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg) {
			Flowable fl=null;
			switch(label){
				// Labels 0 to 8 form the deferred part of closure 0's head-test chain. Each runs
				// one test and, except label 0 (BitOrAssign, the last), defers the next lower
				// label.
				case 0: fl=RequireTag21((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
				case 1: fl=RequireTag22((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 2: fl=RequireTag23((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 3: fl=RequireTag24((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 4: fl=RequireTag25((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 5: fl=RequireTag26((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,4,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 6: fl=RequireTag27((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,5,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 7: fl=RequireTag28((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,6,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 8: fl=RequireTag29((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,7,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				// Labels 9, 10 and 11 add FunctionTwo, Slot3 and Slot2, in that order, to the
				// frame arriving as arg.
				case 9: fl=BindOuterFrame((Sexp)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 10: fl=BindOuterSequence((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 11: fl=BindOuterRemainder((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				// Resumes the walk one cell past the matched position, using the saved frame that
				// lacks Slot1.
				case 12: fl=MatchOuterLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
				// Used when apply expands every match. arg's head is a matched frame; it is
				// adjoined to the closure's environment and stored in the static
				// InternalFunction.addjoinresult before the template reads it.
				case 13: InternalFunction.addjoinresult=env.adjoin((Frame)(Object)arg.getHead());fl=ExpandOuterTemplate(InternalFunction.addjoinresult,(Globals)state[0]);break;
				// Labels 14 to 22 are closure 1's deferred head tests, chained the same way as
				// labels 0 to 8.
				case 14: fl=RequireTag11((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
				case 15: fl=RequireTag12((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,14,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 16: fl=RequireTag13((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,15,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 17: fl=RequireTag14((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,16,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 18: fl=RequireTag15((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,17,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 19: fl=RequireTag16((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,18,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 20: fl=RequireTag17((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,19,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 21: fl=RequireTag18((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,20,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 22: fl=RequireTag19((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,21,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				// Labels 23 to 25 build closure 1's bindings; label 26 resumes its walk and label
				// 27 expands with the PostIncrementSymbol template.
				case 23: fl=BindTailFrame((Sexp)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 24: fl=BindTailSequence((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 25: fl=BindTailRemainder((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 26: fl=MatchTailLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
				case 27: InternalFunction.addjoinresult=env.adjoin((Frame)(Object)arg.getHead());fl=ExpandNestedTemplate(InternalFunction.addjoinresult,(Globals)state[0]);break;
				// Labels 28 to 36 are closure 2's deferred head tests; label 28 (BitOrAssign) ends
				// the chain.
				case 28: fl=RequireTag01((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
				case 29: fl=RequireTag02((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,28,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 30: fl=RequireTag03((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,29,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 31: fl=RequireTag04((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,30,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 32: fl=RequireTag05((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,31,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 33: fl=RequireTag06((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,32,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 34: fl=RequireTag07((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,33,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 35: fl=RequireTag08((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,34,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				case 36: fl=RequireTag09((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,35,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));break;
				// Labels 37 to 39 build closure 2's bindings; label 40 resumes its walk and label
				// 41 expands with the PostDecrementSymbol template.
				case 37: fl=BindSingleFrame((Sexp)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 38: fl=BindSequenceRest((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 39: fl=BindSequenceTail((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 40: fl=MatchSequenceLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
				case 41: InternalFunction.addjoinresult=env.adjoin((Frame)(Object)arg.getHead());fl=ExpandTailTemplate(InternalFunction.addjoinresult,(Globals)state[0]);break;
				// Closure 3 tests a single head inline, so it needs only three labels: Slot2
				// binding, resuming the walk, and expansion.
				case 42: fl=BindRestSegment((Compound)state[0],(Frame)(Object)arg,(Environment)state[1],(Globals)state[2]);break;
				case 43: fl=MatchSegmentRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
				case 44: InternalFunction.addjoinresult=env.adjoin((Frame)(Object)arg.getHead());fl=ExpandAppendTemplate(InternalFunction.addjoinresult,(Globals)state[0]);break;
			}
			return fl;
		}
		/// <summary>
		/// Selects which matcher and template pair apply uses; only values 0 to 3 have a case.
		/// </summary>
		int closureid=0;
		/// <summary>
		/// env goes to the base class, and it is this env that the templates later extend with
		/// adjoin.
		/// </summary>
		public RuleClosure2(int cid,Environment env,Globals globals):base(env){closureid=cid;}
		
		/// <summary>
		/// Runs the selected matcher over args. When it matches and exp is not CallXOperatorSymbol,
		/// only the first frame is expanded, giving one rewrite. With CallXOperatorSymbol, every
		/// frame is expanded lazily through a label. When nothing matches, CallX mode yields the
		/// empty stream, a SymbolAtom exp is returned unchanged, and anything else throws
		/// UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {	
			Flowable result=null;
			Flowable Befor=null;
			switch(closureid) {
				// Closure 3 pairs the ConditionalSymbol matcher with the LogicalOrSymbol template.
				case 3:
					Befor=MatchSegmentSequence(args,env,globals);
				// Reference test against the shared empty stream. For a single rewrite, the first
				// frame is adjoined onto env so the template's Slot and FunctionTwo lookups see
				// the match.
				if(Befor!=KStream.theEmptyStream)if (exp!=OperatorSymbols.CallXOperatorSymbol)
					result=ExpandAppendTemplate(env.adjoin((Frame)(Object)Befor.getHead()),globals);
				else
					result=Befor.flatmap(new GenericInternalFunction(this,44,new Object[]{globals}));
				break;
				// Closure 2 pairs the assignment-head matcher with the PostDecrementSymbol
				// template.
				case 2:
					Befor=MatchSequenceStart(args,env,globals);
				if(Befor!=KStream.theEmptyStream)if (exp!=OperatorSymbols.CallXOperatorSymbol)
					result=ExpandTailTemplate(env.adjoin((Frame)(Object)Befor.getHead()),globals);
				else
					result=Befor.flatmap(new GenericInternalFunction(this,41,new Object[]{globals}));
				break;
				// Closure 1 pairs the assignment-head matcher with the PostIncrementSymbol
				// template.
				case 1:
					Befor=MatchTailStart(args,env,globals);
				if(Befor!=KStream.theEmptyStream)if (exp!=OperatorSymbols.CallXOperatorSymbol)
					result=ExpandNestedTemplate(env.adjoin((Frame)(Object)Befor.getHead()),globals);
				else
					result=Befor.flatmap(new GenericInternalFunction(this,27,new Object[]{globals}));
				break;
				// Closure 0 pairs the assignment-head matcher with the DotSymbol template.
				case 0:
					Befor=MatchOuterStart(args,env,globals);
				if(Befor!=KStream.theEmptyStream)if (exp!=OperatorSymbols.CallXOperatorSymbol)
					result=ExpandOuterTemplate(env.adjoin((Frame)(Object)Befor.getHead()),globals);
				else
					result=Befor.flatmap(new GenericInternalFunction(this,13,new Object[]{globals}));
				break;
			}
			// Reached when the chosen matcher found nothing, in which case result is still null.
			// The exception message is exp's text, or "Out of the language" when exp is null.
			if(Befor==KStream.theEmptyStream)
			if (exp==OperatorSymbols.CallXOperatorSymbol)
				result=KStream.theEmptyStream;
			else if (exp is SymbolAtom) result=exp;else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			return result;
		}
	}
}
