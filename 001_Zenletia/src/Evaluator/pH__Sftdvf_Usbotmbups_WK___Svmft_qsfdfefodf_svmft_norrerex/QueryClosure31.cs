/*
 * Rebuilds an argument list around one element that is itself a list headed by an operator symbol,
 * using one of four rules picked by the closure id given at construction. apply runs the chosen
 * MatchRule, which tries split points of the list and matches the element at each point through
 * MatchExpression, MatchExpressionElements, MatchOperator and the operator alternatives. The
 * pieces go into a Frame: Slot1Symbol holds the elements before the match, FunctionTwoSymbol the
 * operator, Slot3Symbol the operator's operands, and Slot2Symbol the elements after the match.
 * Deferred steps are GenericPromise and GenericInternalFunction objects that carry a label and a
 * state array, and call sends each label back to its method, so each label and its state layout
 * must match the place that creates it. BuildResult then reads the bindings from the environment
 * adjoined with a match frame and assembles the output.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	
	/// <summary>
	/// Rules 0 to 3 have the same shape and differ only in the operator symbols they accept and the
	/// symbol whose value is applied to the rebuilt list. Rule 0 takes MultiplySymbol, DivideSymbol
	/// or ModuloSymbol; rules 1 to 3 take NotSymbol, PreIncrementSymbol, PreDecrementSymbol or
	/// CastSymbol.
	/// </summary>
	public class QueryClosure31:ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3: starts from the empty frame PairFrame.nil and passes the list twice,
		/// once as the scan position and once as the fixed start of the prefix segment.
		/// </summary>
		public Flowable MatchRule3(Compound exp,Environment env,Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			return MatchAccumulated3(exp,exp,initialFrame,env,globals);
		}
		/// <summary>
		/// Tries each split point from exp onward and stops at the first whose element matches.
		/// With the list (a b c), the prefix bound to Slot1Symbol is first empty (start and end
		/// both at (a b c)), then (a) when exp reaches (b c), then (a b) at (c). The first
		/// non-empty match is returned at once, and the search from the next position waits behind
		/// it until the stream asks for more.
		/// </summary>
		public Flowable MatchAccumulated3(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Kept so that the deferred retry starts from the caller's frame rather than one that
			// already holds this call's Slot1Symbol binding.
			Frame initialFrame = cframe;
			Flowable valueFlow = null;
			// One SegmentAtom is bound before the loop and moved by setEnd on each step, so the
			// binding inside cframe always covers iseg up to the current exp. Because the method
			// returns right after a match, frames already produced never see the segment move
			// again, and the resumed search builds a fresh segment.
			SegmentAtom segment = new SegmentAtom((Compound) iseg,(Compound) exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for ( ; exp != Compound.nil; exp = exp.cdr,segment.setEnd(exp))
			{
				// This compares by reference against the shared KStream.theEmptyStream instance,
				// so every failing path below must return that exact object.
				if ((valueFlow = MatchRemainder3(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Label 29 goes through call back into MatchAccumulated3 with exp.cdr, the
					// same iseg and the original frame.
					return valueFlow.interleave(new GenericPromise(this,29,exp,iseg,initialFrame,env,globals));
				}
			}
			// Reached only once exp is Compound.nil, where MatchRemainder3 returns the empty
			// stream, so a list with no matching element gives no frames.
			return MatchRemainder3(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the head element of exp as an operator expression; an empty exp gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchRemainder3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchExpression3(exp.car,cframe,env,globals);
				// Label 28 passes each frame from the element match to MatchRest3 with exp.cdr, so
				// Slot2Symbol is bound only after the element has matched.
				return value.flatmap(new GenericInternalFunction(this,28,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRest3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRest3(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Slot2Symbol to the segment from exp to the end of the list and returns the frame
		/// itself as the result. For (a b (op x) c) split at the third element this is (c); it is
		/// empty when the matched element is last.
		/// </summary>
		public Flowable BindRest3(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		/// <summary>
		/// Only an element that WfeHelper.wfeCheckExpression accepts is looked at further; a null
		/// from it gives the empty stream.
		/// </summary>
		public Flowable MatchExpression3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{

			// The value returned by the check, not the original element, is what gets matched. It
			// is cast to Compound, so any non-null result must be a list.
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchExpressionElements3((Compound) exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first item of the inner list as the operator. Label 27 then sends each frame
		/// to MatchInnerRest3, which binds Slot3Symbol to the items after it. An empty inner list
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchExpressionElements3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchOperator3(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,27,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerRest3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindInnerRest3(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// For an inner list (op x y) this binds Slot3Symbol to (x y).
		/// </summary>
		public Flowable BindInnerRest3(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		/// <summary>
		/// Label 26 passes each frame from the operator alternatives to BindOperator3, which
		/// records the operator element.
		/// </summary>
		public Flowable MatchOperator3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable value = MatchOperatorAlternatives3(exp,cframe,env,globals);
			return value.flatmap(new GenericInternalFunction(this,26,exp,env,globals));
		}
		/// <summary>
		/// Binds FunctionTwoSymbol to the element as it appeared, including any type wrapper that
		/// the symbol tests looked through.
		/// </summary>
		public Flowable BindOperator3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			;
			return cframe;
		}
		/// <summary>
		/// Tries NotSymbol first and defers the rest of the chain. Label 25 tries
		/// PreIncrementSymbol and defers label 24, which tries PreDecrementSymbol and defers label
		/// 23 for CastSymbol. Each test returns either the unchanged frame or the empty stream.
		/// </summary>
		public Flowable MatchOperatorAlternatives3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = MatchNot3(exp,cframe,env,globals);
			return valueFlow.interleave(new GenericPromise(this,25,exp,initialFrame,env,globals));
		}
		/// <summary>
		/// Accepts the element when it equals CastSymbol or is a typed expression whose inner
		/// expression equals it. The frame comes back unchanged because the operator is bound later
		/// by BindOperator3.
		/// </summary>
		public Flowable MatchCast3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.CastSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.CastSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchPreDecrement3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.PreDecrementSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.PreDecrementSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchPreIncrement3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.PreIncrementSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.PreIncrementSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		/// <summary>
		/// Same test for NotSymbol; it runs first in rule 3's chain.
		/// </summary>
		public Flowable MatchNot3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.NotSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		/// <summary>
		/// Looks up each name in env, which apply or call has adjoined with a match frame. The
		/// value of FunctionTwoSymbol is applied to the Slot3Symbol operands. That result is consed
		/// onto Compound.nil and passed to the value of ParenSymbol. The returned element is consed
		/// in front of the Slot2Symbol elements, and all of that is appended after Slot1Symbol. The
		/// whole list is then passed to the value of PostDecrementSymbol. For (a b (op x) c) the
		/// pieces are a b, op, (x) and (c).
		/// </summary>
		public Flowable BuildResult3(Environment env,Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Rule 2 repeats rule 3's matching with labels 17 to 22; only BuildResult2 differs.
		/// </summary>
		public Flowable MatchRule2(Compound exp,Environment env,Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			return MatchAccumulated2(exp,exp,initialFrame,env,globals);
		}
		public Flowable MatchAccumulated2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = null;
			SegmentAtom segment = new SegmentAtom((Compound) iseg,(Compound) exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for ( ; exp != Compound.nil; exp = exp.cdr,segment.setEnd(exp))
			{
				if ((valueFlow = MatchRemainder2(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Label 21 resumes this scan at exp.cdr with the same prefix start and
					// original frame.
					return valueFlow.interleave(new GenericPromise(this,21,exp,iseg,initialFrame,env,globals));
				}
			}
			return MatchRemainder2(exp,cframe,env,globals);
		}
		public Flowable MatchRemainder2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchExpression2(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,20,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRest2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRest2(exp,exp,cframe,env,globals);
		}
		public Flowable BindRest2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		public Flowable MatchExpression2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{

			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchExpressionElements2((Compound) exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchExpressionElements2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchOperator2(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,19,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerRest2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindInnerRest2(exp,exp,cframe,env,globals);
		}
		public Flowable BindInnerRest2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		public Flowable MatchOperator2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable value = MatchOperatorAlternatives2(exp,cframe,env,globals);
			return value.flatmap(new GenericInternalFunction(this,18,exp,env,globals));
		}
		public Flowable BindOperator2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			;
			return cframe;
		}
		/// <summary>
		/// The alternatives are the same as in rule 3: NotSymbol here, then labels 17, 16 and 15
		/// for PreIncrementSymbol, PreDecrementSymbol and CastSymbol.
		/// </summary>
		public Flowable MatchOperatorAlternatives2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = MatchNot2(exp,cframe,env,globals);
			return valueFlow.interleave(new GenericPromise(this,17,exp,initialFrame,env,globals));
		}
		public Flowable MatchCast2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.CastSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.CastSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchPreDecrement2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.PreDecrementSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.PreDecrementSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchPreIncrement2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.PreIncrementSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.PreIncrementSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchNot2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.NotSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		/// <summary>
		/// Same assembly as BuildResult3, but the rebuilt list is passed to the value of
		/// PostIncrementSymbol.
		/// </summary>
		public Flowable BuildResult2(Environment env,Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Rule 1 uses labels 9 to 14 and ends in BuildResult1.
		/// </summary>
		public Flowable MatchRule1(Compound exp,Environment env,Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			return MatchAccumulated1(exp,exp,initialFrame,env,globals);
		}
		public Flowable MatchAccumulated1(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = null;
			SegmentAtom segment = new SegmentAtom((Compound) iseg,(Compound) exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for ( ; exp != Compound.nil; exp = exp.cdr,segment.setEnd(exp))
			{
				if ((valueFlow = MatchRemainder1(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Label 13 resumes this scan one element further on.
					return valueFlow.interleave(new GenericPromise(this,13,exp,iseg,initialFrame,env,globals));
				}
			}
			return MatchRemainder1(exp,cframe,env,globals);
		}
		public Flowable MatchRemainder1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchExpression1(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,12,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRest1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRest1(exp,exp,cframe,env,globals);
		}
		public Flowable BindRest1(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		public Flowable MatchExpression1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{

			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchExpressionElements1((Compound) exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchExpressionElements1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchOperator1(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,11,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerRest1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindInnerRest1(exp,exp,cframe,env,globals);
		}
		public Flowable BindInnerRest1(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		public Flowable MatchOperator1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable value = MatchOperatorAlternatives1(exp,cframe,env,globals);
			return value.flatmap(new GenericInternalFunction(this,10,exp,env,globals));
		}
		public Flowable BindOperator1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			;
			return cframe;
		}
		/// <summary>
		/// NotSymbol first, then labels 9, 8 and 7 for PreIncrementSymbol, PreDecrementSymbol and
		/// CastSymbol.
		/// </summary>
		public Flowable MatchOperatorAlternatives1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = MatchNot1(exp,cframe,env,globals);
			return valueFlow.interleave(new GenericPromise(this,9,exp,initialFrame,env,globals));
		}
		public Flowable MatchCast1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.CastSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.CastSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchPreDecrement1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.PreDecrementSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.PreDecrementSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchPreIncrement1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.PreIncrementSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.PreIncrementSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchNot1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.NotSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		/// <summary>
		/// Same assembly as BuildResult3, but the rebuilt list is passed to the value of DotSymbol.
		/// </summary>
		public Flowable BuildResult1(Environment env,Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Rule 0 uses labels 0 to 6; it differs from the others only in the operators it accepts.
		/// </summary>
		public Flowable MatchRule0(Compound exp,Environment env,Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			return MatchAccumulated0(exp,exp,initialFrame,env,globals);
		}
		public Flowable MatchAccumulated0(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = null;
			SegmentAtom segment = new SegmentAtom((Compound) iseg,(Compound) exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for ( ; exp != Compound.nil; exp = exp.cdr,segment.setEnd(exp))
			{
				if ((valueFlow = MatchRemainder0(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Label 5 resumes this scan one element further on.
					return valueFlow.interleave(new GenericPromise(this,5,exp,iseg,initialFrame,env,globals));
				}
			}
			return MatchRemainder0(exp,cframe,env,globals);
		}
		public Flowable MatchRemainder0(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchExpression0(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRest0(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRest0(exp,exp,cframe,env,globals);
		}
		public Flowable BindRest0(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		public Flowable MatchExpression0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{

			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchExpressionElements0((Compound) exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchExpressionElements0(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable value = MatchOperator0(exp.car,cframe,env,globals);
				return value.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerRest0(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindInnerRest0(exp,exp,cframe,env,globals);
		}
		public Flowable BindInnerRest0(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom((Compound) exp,Compound.nil)));
			;
			return cframe;
		}
		public Flowable MatchOperator0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable value = MatchOperatorAlternatives0(exp,cframe,env,globals);
			return value.flatmap(new GenericInternalFunction(this,2,exp,env,globals));
		}
		public Flowable BindOperator0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			;
			return cframe;
		}
		/// <summary>
		/// Rule 0 accepts arithmetic operators: MultiplySymbol here, then label 1 tries
		/// DivideSymbol and defers label 0 for ModuloSymbol.
		/// </summary>
		public Flowable MatchOperatorAlternatives0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable valueFlow = MatchMultiply0(exp,cframe,env,globals);
			return valueFlow.interleave(new GenericPromise(this,1,exp,initialFrame,env,globals));
		}
		/// <summary>
		/// Last link of rule 0's chain; it returns the frame unchanged or the empty stream.
		/// </summary>
		public Flowable MatchModulo0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ModuloSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ModuloSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchDivide0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.DivideSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		public Flowable MatchMultiply0(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.MultiplySymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplySymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			;
			return cframe;
		}
		/// <summary>
		/// Same assembly as BuildResult3, also ending in PostDecrementSymbol, so rules 0 and 3
		/// build alike and differ only in which operators they accept.
		/// </summary>
		public Flowable BuildResult0(Environment env,Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Resumes deferred work by label. Promise labels 0, 1, 7–9, 15–17 and 23–25 carry exp,
		/// frame, env and globals in state and ignore arg. The scan-resume labels 5, 13, 21 and 29
		/// carry exp, the prefix start, the original frame, env and globals. The mapping labels
		/// 2–4, 10–12, 18–20 and 26–28 carry an element or list, env and globals, and take the
		/// frame from arg. Labels 6, 14, 22 and 30 carry only globals.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			// A label with no case leaves this null, and null is returned.
			Flowable retValue = null;
			switch (label)
			{
				
				case 0: 
					retValue = MatchModulo0((Sexp) state[0], (Frame) state[1], (Environment) state[2],(Globals) state[3]);
					break;
				
				// Second link of rule 0's operator chain: tries DivideSymbol, with ModuloSymbol
				// deferred as label 0.
				case 1: 
					retValue = MatchDivide0((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, state[0], state[1], state[2], state[3]));
					break;
				
				// The frame comes from arg, the item being mapped; state[0] is the operator
				// element captured in MatchOperator0.
				case 2: 
					retValue = BindOperator0((Sexp) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 3: 
					retValue = MatchInnerRest0((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 4: 
					retValue = MatchRest0((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				// Moves one element past the split that just matched, keeping the same prefix
				// start and the frame from before Slot1Symbol was bound.
				case 5: 
					retValue = MatchAccumulated0(((Compound) state[0]).cdr, (Compound) state[1],(Frame) state[2], (Environment) state[3],(Globals) state[4]);
					break;
				
				// Used when apply maps every match. The head of arg is taken as the frame and
				// adjoined to the closure's own env. The result is stored in the static
				// InternalFunction.addjoinresult before building, so that field keeps the
				// environment from the latest such call.
				case 6: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retValue = BuildResult0(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				
				case 7: 
					retValue = MatchCast1((Sexp) state[0], (Frame) state[1], (Environment) state[2],(Globals) state[3]);
					break;
				
				case 8: 
					// Rule 1 chain: tries PreDecrementSymbol with CastSymbol deferred as label 7.
					retValue = MatchPreDecrement1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, state[0], state[1], state[2], state[3]));
					break;
				
				case 9: 
					retValue = MatchPreIncrement1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 8, state[0], state[1], state[2], state[3]));
					break;
				
				case 10: 
					retValue = BindOperator1((Sexp) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 11: 
					retValue = MatchInnerRest1((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 12: 
					retValue = MatchRest1((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 13: 
					retValue = MatchAccumulated1(((Compound) state[0]).cdr, (Compound) state[1],(Frame) state[2], (Environment) state[3],(Globals) state[4]);
					break;
				
				case 14: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retValue = BuildResult1(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				
				case 15: 
					retValue = MatchCast2((Sexp) state[0], (Frame) state[1], (Environment) state[2],(Globals) state[3]);
					break;
				
				case 16: 
					retValue = MatchPreDecrement2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 15, state[0], state[1], state[2], state[3]));
					break;
				
				case 17: 
					retValue = MatchPreIncrement2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 16, state[0], state[1], state[2], state[3]));
					break;
				
				case 18: 
					retValue = BindOperator2((Sexp) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 19: 
					retValue = MatchInnerRest2((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 20: 
					retValue = MatchRest2((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 21: 
					retValue = MatchAccumulated2(((Compound) state[0]).cdr, (Compound) state[1],(Frame) state[2], (Environment) state[3],(Globals) state[4]);
					break;
				
				case 22: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retValue = BuildResult2(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				
				case 23: 
					retValue = MatchCast3((Sexp) state[0], (Frame) state[1], (Environment) state[2],(Globals) state[3]);
					break;
				
				case 24: 
					retValue = MatchPreDecrement3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 23, state[0], state[1], state[2], state[3]));
					break;
				
				case 25: 
					retValue = MatchPreIncrement3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 24, state[0], state[1], state[2], state[3]));
					break;
				
				case 26: 
					retValue = BindOperator3((Sexp) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 27: 
					retValue = MatchInnerRest3((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				case 28: 
					retValue = MatchRest3((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				
				// Resumes rule 3's scan in the same way label 5 does for rule 0.
				case 29: 
					retValue = MatchAccumulated3(((Compound) state[0]).cdr, (Compound) state[1],(Frame) state[2], (Environment) state[3],(Globals) state[4]);
					break;
				
				case 30: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retValue = BuildResult3(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				
			}
			return retValue;
		}
		/// <summary>
		/// Picks which of the four rules apply runs; it is set once by the constructor.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The environment goes to the base ClosureAtom and is the env that apply and call adjoin
		/// match frames to.
		/// </summary>
		public QueryClosure31(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid over args, and exp decides the outcome. When exp is
		/// CallXOperatorSymbol, every match is rebuilt on demand and the stream of results is
		/// returned. Otherwise only the first match frame is used and a single result is built.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
			Flowable mresult = null;
			switch (closureid)
			{
				
				// Rule 3 path; the other cases differ only in rule number and label.
				case 3: 
					mresult = MatchRule3(args,env,globals);
					if (mresult != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							// getHead takes only the first frame, so later split points and
							// operator alternatives are never forced on this path.
							result = BuildResult3(env.adjoin((Frame) mresult.getHead()),globals);
						}
						else
						{
							// Label 30 turns each match frame into a BuildResult3 output.
							return mresult.flatmap(new GenericInternalFunction(this,30,globals));
						}
					}
					break;
				
				case 2: 
					mresult = MatchRule2(args,env,globals);
					if (mresult != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = BuildResult2(env.adjoin((Frame) mresult.getHead()),globals);
						}
						else
						{
							return mresult.flatmap(new GenericInternalFunction(this,22,globals));
						}
					}
					break;
				
				case 1: 
					mresult = MatchRule1(args,env,globals);
					if (mresult != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = BuildResult1(env.adjoin((Frame) mresult.getHead()),globals);
						}
						else
						{
							return mresult.flatmap(new GenericInternalFunction(this,14,globals));
						}
					}
					break;
				
				case 0: 
					mresult = MatchRule0(args,env,globals);
					if (mresult != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = BuildResult0(env.adjoin((Frame) mresult.getHead()),globals);
						}
						else
						{
							return mresult.flatmap(new GenericInternalFunction(this,6,globals));
						}
					}
					break;
				
			}
			// No match, tested again by reference against theEmptyStream.
			if (mresult == KStream.theEmptyStream)
			{
				if (exp == OperatorSymbols.CallXOperatorSymbol)
				{
					// With CallXOperatorSymbol the caller gets an empty stream of results.
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol passed as exp comes back unchanged as the result.
					return exp;
				}
				else
				{
					// The message is exp's text, or the fixed text when exp is null.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}

		    // Holds the built result when a match was found. A closureid outside 0 to 3 matches no
		    // case, so mresult and result stay null and null is returned.
		    return result;
		}
	}
}
