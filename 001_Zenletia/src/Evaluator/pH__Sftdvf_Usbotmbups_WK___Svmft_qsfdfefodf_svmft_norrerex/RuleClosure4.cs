/*
 * Rewrites an argument list by finding one element that is a compound headed by the equal or
 * not-equal operator symbol, then calling a rule operator on a rebuilt list. apply picks one of
 * four rule families by closureid. Each family scans the list lazily and produces a stream of
 * frames that bind Slot1 to the prefix, FunctionTwo to the matched head, Slot3 to that element's
 * operands and Slot2 to the rest of the list. The families share this matching shape and differ
 * only in the operator their Apply*Rule method calls: Subtract, Add, ShiftRight or ShiftLeft.
 * Deferred steps run through GenericPromise and GenericInternalFunction objects, which call back
 * into call with a label and saved state.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// Stream steps re-enter this closure through call by label. Labels 0 to 5 belong to project, 6
	/// to 11 to join, 12 to 17 to filter and 18 to 23 to lookup, and each family uses the same six
	/// offsets in the same roles.
	/// </summary>
	public class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Entry point for the lookup family. It starts from the empty frame with iseg and exp on
		/// the same first cell, so the prefix bound to Slot1 starts out empty.
		/// </summary>
		public Flowable EvaluateLookup(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return EvaluateLookupSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of exp in turn as the matched element. iseg stays at the list start,
		/// so Slot1 always covers the cells skipped so far. temp keeps the frame from before Slot1
		/// is added, so the continuation can bind a fresh Slot1 instead of stacking a second one.
		/// </summary>
		public Flowable EvaluateLookupSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable head = null;
			
			// The segment is bound into cframe before the loop, and setEnd moves its end as
			// positions fail, so each attempt sees the prefix up to the current element. Example:
			// for (p (= x y) q), if p yields no frame, the end moves to ((= x y) q) and Slot1
			// covers just p.
			SegmentAtom result = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, result));
			
			while (exp != Compound.nil)
			{
				// The first position that yields any frame ends the loop. Emptiness is tested by
				// reference against the shared KStream.theEmptyStream.
				if ((head = EvaluateLookupList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The frames found here are interleaved with a label 22 promise that resumes
					// scanning at the cell after exp, so later match positions are also produced
					// lazily. Because the method returns at once, the SegmentAtom already handed
					// out is not moved again; the resumed scan builds its own.
					return (head.interleave(new GenericPromise(this, 22, exp, iseg, temp, env, globals)));
				}
				
				exp = exp.cdr;
				result.setEnd(exp);
			}
			
			// Reached only with exp equal to nil, where EvaluateLookupList returns the empty
			// stream. A list with no matching element therefore yields no frames.
			return EvaluateLookupList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element as a whole expression. Label 21 then binds Slot2, for each
		/// resulting frame, to the cells that follow that element.
		/// </summary>
		public Flowable EvaluateLookupList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateLookupExpression(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 21, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs once per frame, with exp as the tail after the matched element. It binds Slot2 to
		/// the segment from that tail to the end of the list, for example (q) for (p (= x y) q).
		/// The extended frame is returned directly as the one-element result.
		/// </summary>
		public Flowable BindLookupSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return AddLookupSegmentBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddLookupSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil))); }
		

		/// <summary>
		/// An element is considered only if WfeHelper.wfeCheckExpression returns non-null. That
		/// result is then handled as a Compound, and any other element produces no frames.
		/// </summary>
		public Flowable EvaluateLookupExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateLookupOperands((Compound)exp, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tests the element's head against the operator alternatives. Label 20 then binds Slot3 to
		/// the operands after the head. An empty compound yields no frames.
		/// </summary>
		public Flowable EvaluateLookupOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateLookupItem(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Slot3 holds the matched element's operands, from exp to the end, for example (x y) for
		/// (= x y).
		/// </summary>
		public Flowable BindLookupRest(Compound exp, Frame cframe, Environment env, Globals globals) { return AddLookupRestBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddLookupRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil))); }
		
		
		/// <summary>
		/// Each frame accepted for the head is extended by label 19, which binds FunctionTwo to the
		/// head itself.
		/// </summary>
		public Flowable EvaluateLookupItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable bindit = null;
			bindit = EvaluateLookupAlternatives(exp, cframe, env, globals);
			
			return bindit.flatmap(new GenericInternalFunction(
				this, 19, exp, env, globals));
		}
		
		/// <summary>
		/// FunctionTwo keeps the exact head, which may be a typed expression rather than a bare
		/// symbol. ApplyLookupRule later applies it to the Slot3 operands.
		/// </summary>
		public Flowable AddLookupBinding(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
		
		

		return cframe; }
		
		/// <summary>
		/// Runs the equal-symbol test now and defers the not-equal test to a label 18 promise,
		/// interleaving the two outcomes. temp hands the deferred test the same frame the first
		/// test saw.
		/// </summary>
		public Flowable EvaluateLookupAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable bindit = null;
			
			bindit = MatchLookupAlias(exp, cframe, env, globals);
			
			return bindit.interleave(new GenericPromise(this, 18, exp, temp, env, globals));
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame when exp is the not-equal symbol, or a typed
		/// expression whose inner expression is that symbol. Anything else yields the empty stream.
		/// </summary>
		public Flowable MatchLookupKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.NotEqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.NotEqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchLookupKeyword, but against the equal symbol.
		/// </summary>
		public Flowable MatchLookupAlias(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.EqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.EqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}

		/// <summary>
		/// Builds the call from the bindings visible in env. FunctionTwo is applied to the Slot3
		/// operands, and that result becomes a one-element list passed to the Paren operator. The
		/// Paren result is consed onto Slot2 and appended after Slot1, and the Subtract operator is
		/// applied to the whole list. For (p (= x y) q) the list becomes p, then Paren of = applied
		/// to (x y), then q.
		/// </summary>
		public Flowable ApplyLookupRule(Environment env, Globals globals) { return env.lookupVariable(
			OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot1Symbol)
			.cross(
			Compound.appendFunc,env.lookupVariable(
			OperatorSymbols.ParenSymbol).apply(env.lookupVariable(
			OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot3Symbol)
			.cross(
			Compound.appendFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,env.lookupVariable(
			OperatorSymbols.Slot2Symbol)
			.cross(
			Compound.appendFunc,Compound.nil))), null, globals); }
		/// <summary>
		/// Entry point for the filter family. It follows the same scan and bindings as the lookup
		/// family, with labels 12 to 17, and only the outer operator in ApplyFilterRule differs.
		/// </summary>
		public Flowable EvaluateFilter(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return EvaluateFilterSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Filter scan loop. On a match it interleaves a label 16 promise that resumes after exp,
		/// starting from temp, which does not contain this Slot1.
		/// </summary>
		public Flowable EvaluateFilterSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable head = null;
			
			SegmentAtom result = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, result));
			
			while (exp != Compound.nil)
			{
				// As in the lookup scan, the first position that yields a frame returns
				// immediately. Otherwise setEnd widens the Slot1 prefix by one cell.
				if ((head = EvaluateFilterList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return (head.interleave(new GenericPromise(this, 16, exp, iseg, temp, env, globals)));
				}
				
				exp = exp.cdr;
				result.setEnd(exp);
			}
			
			// exp is nil here, so the result is the empty stream.
			return EvaluateFilterList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 15 binds Slot2 to the cells after the matched element.
		/// </summary>
		public Flowable EvaluateFilterList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateFilterExpression(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BindFilterSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return AddFilterSegmentBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddFilterSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil))); }
		

		/// <summary>
		/// Non-expressions, as judged by WfeHelper.wfeCheckExpression, give no filter frames.
		/// </summary>
		public Flowable EvaluateFilterExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateFilterOperands((Compound)exp, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 14 binds Slot3 to the operands after the head.
		/// </summary>
		public Flowable EvaluateFilterOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateFilterItem(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BindFilterRest(Compound exp, Frame cframe, Environment env, Globals globals) { return AddFilterRestBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddFilterRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil))); }
		
		
		/// <summary>
		/// Label 13 binds FunctionTwo to the accepted head.
		/// </summary>
		public Flowable EvaluateFilterItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable bindit = null;
			bindit = EvaluateFilterAlternatives(exp, cframe, env, globals);
			
			return bindit.flatmap(new GenericInternalFunction(
				this, 13, exp, env, globals));
		}
		
		public Flowable AddFilterBinding(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
		
		

		return cframe; }
		
		/// <summary>
		/// The equal test runs now, and label 12 defers the not-equal test.
		/// </summary>
		public Flowable EvaluateFilterAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable bindit = null;
			
			bindit = MatchFilterAlias(exp, cframe, env, globals);
			
			return bindit.interleave(new GenericPromise(this, 12, exp, temp, env, globals));
		}
		
		public Flowable MatchFilterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.NotEqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.NotEqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}
		
		public Flowable MatchFilterAlias(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.EqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.EqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}

		/// <summary>
		/// Same construction as ApplyLookupRule, with the Add operator making the outer call.
		/// </summary>
		public Flowable ApplyFilterRule(Environment env, Globals globals) { return env.lookupVariable(
			OperatorSymbols.AddSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot1Symbol)
			.cross(
			Compound.appendFunc,env.lookupVariable(
			OperatorSymbols.ParenSymbol).apply(env.lookupVariable(
			OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot3Symbol)
			.cross(
			Compound.appendFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,env.lookupVariable(
			OperatorSymbols.Slot2Symbol)
			.cross(
			Compound.appendFunc,Compound.nil))), null, globals); }
		/// <summary>
		/// Entry point for the join family. It has the same shape as lookup, uses labels 6 to 11,
		/// and its rule calls the ShiftRight operator.
		/// </summary>
		public Flowable EvaluateJoin(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return EvaluateJoinSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Join scan loop. The label 10 promise resumes one cell past the matched element, starting
		/// from the frame without Slot1.
		/// </summary>
		public Flowable EvaluateJoinSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable head = null;
			
			SegmentAtom result = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, result));
			
			while (exp != Compound.nil)
			{
				if ((head = EvaluateJoinList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return (head.interleave(new GenericPromise(this, 10, exp, iseg, temp, env, globals)));
				}
				
				exp = exp.cdr;
				result.setEnd(exp);
			}
			
			// exp is nil here, so the result is the empty stream.
			return EvaluateJoinList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 9 binds Slot2 to the rest of the list after the element.
		/// </summary>
		public Flowable EvaluateJoinList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateJoinExpression(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BindJoinSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return AddJoinSegmentBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddJoinSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil))); }
		

		/// <summary>
		/// Elements rejected by WfeHelper.wfeCheckExpression give no join frames.
		/// </summary>
		public Flowable EvaluateJoinExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateJoinOperands((Compound)exp, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 8 binds Slot3 to the matched element's operands.
		/// </summary>
		public Flowable EvaluateJoinOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateJoinItem(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BindJoinRest(Compound exp, Frame cframe, Environment env, Globals globals) { return AddJoinRestBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddJoinRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil))); }
		
		
		/// <summary>
		/// Label 7 binds FunctionTwo to the accepted head.
		/// </summary>
		public Flowable EvaluateJoinItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable bindit = null;
			bindit = EvaluateJoinAlternatives(exp, cframe, env, globals);
			
			return bindit.flatmap(new GenericInternalFunction(
				this, 7, exp, env, globals));
		}
		
		public Flowable AddJoinBinding(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
		
		

		return cframe; }
		
		/// <summary>
		/// The equal test runs now, and label 6 defers the not-equal test.
		/// </summary>
		public Flowable EvaluateJoinAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable bindit = null;
			
			bindit = MatchJoinAlias(exp, cframe, env, globals);
			
			return bindit.interleave(new GenericPromise(this, 6, exp, temp, env, globals));
		}
		
		public Flowable MatchJoinKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.NotEqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.NotEqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}
		
		public Flowable MatchJoinAlias(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.EqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.EqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}

		/// <summary>
		/// Same construction as ApplyLookupRule, with the ShiftRight operator making the outer
		/// call.
		/// </summary>
		public Flowable ApplyJoinRule(Environment env, Globals globals) { return env.lookupVariable(
			OperatorSymbols.ShiftRightSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot1Symbol)
			.cross(
			Compound.appendFunc,env.lookupVariable(
			OperatorSymbols.ParenSymbol).apply(env.lookupVariable(
			OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot3Symbol)
			.cross(
			Compound.appendFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,env.lookupVariable(
			OperatorSymbols.Slot2Symbol)
			.cross(
			Compound.appendFunc,Compound.nil))), null, globals); }
		/// <summary>
		/// Entry point for the project family. It uses labels 0 to 5, and its rule calls the
		/// ShiftLeft operator.
		/// </summary>
		public Flowable EvaluateProject(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return EvaluateProjectSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Project scan loop. The label 4 promise resumes after the matched element.
		/// </summary>
		public Flowable EvaluateProjectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable head = null;
			
			SegmentAtom result = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, result));
			
			while (exp != Compound.nil)
			{
				if ((head = EvaluateProjectList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return (head.interleave(new GenericPromise(this, 4, exp, iseg, temp, env, globals)));
				}
				
				exp = exp.cdr;
				result.setEnd(exp);
			}
			
			// exp is nil here, so the result is the empty stream.
			return EvaluateProjectList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 3 binds Slot2 to the rest of the list after the element.
		/// </summary>
		public Flowable EvaluateProjectList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateProjectExpression(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BindProjectSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return AddProjectSegmentBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddProjectSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil))); }
		

		/// <summary>
		/// Elements rejected by WfeHelper.wfeCheckExpression give no project frames.
		/// </summary>
		public Flowable EvaluateProjectExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateProjectOperands((Compound)exp, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 2 binds Slot3 to the matched element's operands.
		/// </summary>
		public Flowable EvaluateProjectOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateProjectItem(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BindProjectRest(Compound exp, Frame cframe, Environment env, Globals globals) { return AddProjectRestBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddProjectRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil))); }
		
		
		/// <summary>
		/// Label 1 binds FunctionTwo to the accepted head.
		/// </summary>
		public Flowable EvaluateProjectItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable bindit = null;
			bindit = EvaluateProjectAlternatives(exp, cframe, env, globals);
			
			return bindit.flatmap(new GenericInternalFunction(
				this, 1, exp, env, globals));
		}
		
		public Flowable AddProjectBinding(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
		
		

		return cframe; }
		
		/// <summary>
		/// The equal test runs now, and label 0 defers the not-equal test.
		/// </summary>
		public Flowable EvaluateProjectAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe;
			Flowable bindit = null;
			
			bindit = MatchProjectAlias(exp, cframe, env, globals);
			
			return bindit.interleave(new GenericPromise(this, 0, exp, temp, env, globals));
		}
		
		public Flowable MatchProjectKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.NotEqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.NotEqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}
		
		public Flowable MatchProjectAlias(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(
			OperatorSymbols.EqualSymbol))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
			OperatorSymbols.EqualSymbol))
				{
					return KStream.theEmptyStream;
				}
			}
			
			return cframe;
		}

		/// <summary>
		/// Same construction as ApplyLookupRule, with the ShiftLeft operator making the outer call.
		/// </summary>
		public Flowable ApplyProjectRule(Environment env, Globals globals) { return env.lookupVariable(
			OperatorSymbols.ShiftLeftSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot1Symbol)
			.cross(
			Compound.appendFunc,env.lookupVariable(
			OperatorSymbols.ParenSymbol).apply(env.lookupVariable(
			OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
			OperatorSymbols.Slot3Symbol)
			.cross(
			Compound.appendFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,Compound.nil), null, globals)
			.cross(
			Compound.consFunc,env.lookupVariable(
			OperatorSymbols.Slot2Symbol)
			.cross(
			Compound.appendFunc,Compound.nil))), null, globals); }

		/// <summary>
		/// Dispatch target for every promise and internal function built in this class. state
		/// holds, in order, the values passed after the label when that object was built. arg is
		/// the stream element being mapped, and for the binding labels it is the frame produced by
		/// the previous step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				// Offset 0 of each family runs the deferred not-equal head test on the frame saved
				// before the equal test.
				case 0:
					result = MatchProjectKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Offsets 1, 2 and 3 extend the incoming frame with FunctionTwo, Slot3 and Slot2
				// respectively, mirroring the flatmap chain from item to operands to list.
				case 1:
					result = AddProjectBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = BindProjectRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = BindProjectSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Offset 4 resumes the segment scan one cell past the element that last matched.
				// It keeps the original list start in state[1] and the frame without Slot1 in
				// state[2].
				case 4:
					result = EvaluateProjectSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Offset 5 handles one binding stream element when all matches are wanted. The
				// head of arg is adjoined as a frame onto the closure's env, and the resulting
				// environment is stored in the shared InternalFunction.addjoinresult field. That
				// same environment is then read back to build the rule call.
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ApplyProjectRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = MatchJoinKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					result = AddJoinBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					result = BindJoinRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					result = BindJoinSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = EvaluateJoinSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ApplyJoinRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 12:
					result = MatchFilterKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					result = AddFilterBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					result = BindFilterRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result = BindFilterSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					result = EvaluateFilterSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ApplyFilterRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 18:
					result = MatchLookupKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 19:
					result = AddLookupBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20:
					result = BindLookupRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = BindLookupSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					result = EvaluateLookupSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 23:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ApplyLookupRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}

			return result;
		}

		/// <summary>
		/// Selects the family used by apply: 0 is project, 1 join, 2 filter and 3 lookup.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env goes to the base closure. apply and call later adjoin binding frames onto it to
		/// build the environment each rule reads.
		/// </summary>
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the chosen family. When exp is the CallX operator symbol, the rule
		/// result is produced for every binding frame. For any other exp only the first frame is
		/// used, so a single rewrite happens.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;

			switch (closureid)
			{
				case 3:
					bindings = EvaluateLookup(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						// Outside a CallX call, only the head of the binding stream is used. env
						// adjoined with that frame gives the lookups for ApplyLookupRule.
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyLookupRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							// Label 23 builds the rule result once per frame, and flatmap merges
							// those streams.
							result = bindings.flatmap(new GenericInternalFunction(this, 23, globals));
						}
					}
					break;
				// Filter family, with the same branching. Label 17 handles the per-frame case.
				case 2:
					bindings = EvaluateFilter(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyFilterRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 17, globals));
						}
					}
					break;
				// Join family, with the same branching. Label 11 handles the per-frame case.
				case 1:
					bindings = EvaluateJoin(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyJoinRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 11, globals));
						}
					}
					break;
				// Project family, with the same branching. Label 5 handles the per-frame case.
				case 0:
					bindings = EvaluateProject(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyProjectRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
			}

			// No frame matched, so the result depends only on exp.
			if (bindings == KStream.theEmptyStream)
			{
				// Under CallX, a failed match simply yields no results rather than an error.
				if (exp == OperatorSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol exp is handed back unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other exp raises an error carrying its text. A null exp is reported as
					// "Out of the language".
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}

			return result;
		}
	}
}
