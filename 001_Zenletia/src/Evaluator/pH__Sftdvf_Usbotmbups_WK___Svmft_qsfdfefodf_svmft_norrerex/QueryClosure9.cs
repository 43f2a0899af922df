/*
 * Matches an argument list against one fixed pattern and rebuilds it into a call on an operator
 * looked up in the environment. The pattern is satisfied by any element that is a non-empty list
 * whose head equals OperatorSymbols.EqualSymbol or NotEqualSymbol, either plainly or as a typed
 * expression. Each match is a frame that binds Slot1 to the elements before that element,
 * FunctionTwoSymbol to its head, Slot3 to the head's remaining items and Slot2 to the elements
 * after it. The four closure ids share this pattern and differ only in the operator that receives
 * the rebuilt list: IsSymbol for id 3, GreaterOrEqualSymbol for 2, LessOrEqualSymbol for 1 and
 * GreaterThanSymbol for 0. Matching produces lazy streams whose continuations are GenericPromise
 * and GenericInternalFunction objects; these re-enter call with an integer label and a saved state
 * array, so each label and its state layout must match the code that creates it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	
	
	/// <summary>
	/// The inherited env field is the closure's own environment; call and apply adjoin each match
	/// frame onto it before the rebuilt list is evaluated.
	/// </summary>
	public class QueryClosure9:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closure id 3. Matching starts from an empty PairFrame, and the whole
		/// argument list is passed both as the current position and as the start of the Slot1
		/// prefix, so the first position tried has an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each match begins from this empty frame, so bindings from earlier calls never leak
			// into a new match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return  SolveConjunctionFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans positions from exp onward for the first element that satisfies the inner pattern,
		/// with Slot1 bound to the segment from iseg up to that position. On the first non-empty
		/// result it returns at once, interleaving that result with a promise (label 22) that
		/// resumes the scan one element further. Later positions are therefore matched only when a
		/// consumer forces the promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConjunctionFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// aux is the frame as it was before Slot1 was added; the resumed scan under label 22
			// starts again from it and makes its own segment, so it does not inherit this call's
			// Slot1 binding.
			Frame aux = cframe;
			// Holds the most recent tail result so that the loop condition can test it and then
			// return it without evaluating it a second time.
			Flowable result = null;
			// The segment runs from iseg to exp. On the first call both are the same list, so it
			// is empty; on a resumed call it already covers every element before the new position.
			// Example: after a match at F in (p F q), the resume starts at (q), so Slot1 covers p
			// and F.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			// Slot1 is bound once before the loop; the loop's setEnd then moves the end of this
			// segment forward, so at a match it reaches exactly up to the matching element.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			
			// In the comma expression exp advances first and setEnd receives the new exp, so the
			// segment's end always equals the position that is about to be tried.
			for (; (object) exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				// Failure is recognised by identity with the shared theEmptyStream instance, which
				// is how every method in this class reports that nothing matched.
				if ((object) (result = SolveConjunctionTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 22 stores the matched position, the original start, aux, env and
					// globals; call passes the position's cdr back as exp, so the resumed scan
					// begins at the next element.
					return result.interleave(
												new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[]{exp, iseg, aux, env, globals})); 
				}
			}

			
			// The loop ends only when exp is nil, and SolveConjunctionTail returns theEmptyStream
			// for nil, so this line yields the empty stream: no position matched.
			return SolveConjunctionTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the element at exp.car to satisfy the inner goal pattern, then passes each
		/// resulting frame through label 21, which binds Slot2 to the remainder exp.cdr. A nil
		/// position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// exp.cdr is placed in the continuation state because the suffix bound to Slot2
				// starts right after the matched element.
				return SolveConjunctionGoal(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 21: arg arrives as cframe, one frame for each way the element matched,
		/// and exp is forwarded as both the position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConjunctionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only exp reaches the binding below; the duplicate iseg argument keeps the same
			// five-argument shape as the other From methods.
			return  BindConjunctionRestFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the segment from exp to the list's end (end nil) and returns the extended
		/// frame as the Flowable result; assigning to cframe only produces that value. Example: a
		/// match at F in (p F q) gives Slot2 covering (q), and a match at the last element gives an
		/// empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConjunctionRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// The candidate element is first passed through WfeHelper.wfeCheckExpression; a null
		/// result rejects it with theEmptyStream. A non-null result is cast to Compound, so a
		/// non-list value returned by the check would throw InvalidCastException here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConjunctionGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checked value, so the list walk below works on what the
			// check returned rather than on the raw element.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return  SolveConjunctionGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner list: its head must pass SolveSegmentGoalItem, and then each frame
		/// goes through label 20, which binds Slot3 to the items after the head. An empty inner
		/// list fails, because it has no head to test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConjunctionGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The head's frames are produced first, so Slot3 is bound only in frames where the
				// keyword test succeeded.
				return SolveSegmentGoalItem(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 20: binds the items after the head, with arg arriving as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  SolveSegmentGoalFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the segment from exp to the end of the inner list. Example: for (E x y),
		/// where E is the matched head, Slot3 covers (x y); for (E) alone it is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegmentGoalFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// Tests the head against the two keywords and then, through label 19, binds
		/// FunctionTwoSymbol in every frame that passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegmentGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable f1 = null;
									
			// f1 is the Equal-keyword result interleaved with a deferred NotEqual test, as built
			// by SolveGoalStep.
			f1 =  SolveGoalStep(exp, cframe, env, globals);
			
			// The state carries exp itself, so the binding records the head exactly as written; a
			// typed expression stays wrapped and is not replaced by its inner symbol.
			return f1.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Binds FunctionTwoSymbol to the head. ApplyConjunctionRule later looks up this binding
		/// and applies its value to the Slot3 items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				// Without this binding the rebuilt expression would have no operator to apply to
				// the inner items.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
				// The extended frame itself is the Flowable result for this continuation.
				return cframe;
			}
		}
        
        // OR part
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// aux is the same frame as cframe; it is saved in the promise so that the NotEqual
			// alternative (label 18) is tested against the frame as it was received.
			Frame aux = cframe;
			// Receives the eager EqualSymbol test below before it is combined with the deferred
			// alternative.
			Flowable f1 = null;
			
			// The EqualSymbol test runs now; the NotEqualSymbol test is deferred until the
			// interleaved stream is forced past this result.
			f1 =  MatchFallbackKeyword(exp, cframe, env, globals);
			
			
			// Combines both keyword alternatives in one stream. A head that passes either test
			// contributes the unchanged frame, and one that passes neither yields an empty stream
			// from both.
			return f1.interleave(
									new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[]{exp, aux, env, globals}));
		}
		
		/// <summary>
		/// Accepts a head equal to NotEqualSymbol, or a typed expression whose inner expression
		/// equals it. On success it returns the frame unchanged, because the head is bound later by
		/// label 19; otherwise it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getExpression runs only when typedExpressionp is true, because || short-circuits;
			// together the two nested ifs reject a head only when neither the plain nor the typed
			// form matches.
			if (! exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
			// A successful test adds nothing to the frame; the frame is simply passed on as the
			// result.
			return cframe;
		}
		
		/// <summary>
		/// The EqualSymbol counterpart of MatchDefaultKeyword, with the same plain-or-typed test,
		/// unchanged frame on success and theEmptyStream on failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Same two-level test as above: a plain symbol check first, then the inner expression
			// of a typed wrapper.
			if (! exp.equalp(OperatorSymbols.EqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// The frame is returned unchanged, so the head is bound only once, by label 19.
			return cframe;
		}
		
		/// <summary>
		/// Rebuilds the matched list and passes it to the value of IsSymbol. Steps: Slot3's items
		/// are appended onto nil, FunctionTwo's value is applied to them, that result is consed
		/// into a one-element list, Paren's value is applied to it, the outcome is consed onto
		/// Slot2's items, and Slot1's items are appended in front. Example: a match on (p (E x y)
		/// q) gives p, then Paren applied to (E applied to (x y)), then q. env must already contain
		/// a match frame, or the slot lookups cannot resolve.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConjunctionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => env.lookupVariable(OperatorSymbols.IsSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	    
		/// <summary>
		/// Entry point for closure id 2: the same scan as SolveConjunction, starting from an empty
		/// PairFrame with the whole list as position and prefix start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A fresh empty frame for each match, as in the id 3 path.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return  SolveDisjunctionFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The id 2 scan: it finds the first position whose element satisfies the inner pattern and
		/// returns it interleaved with a label 16 promise that resumes at the next element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without Slot1, saved so that the label 16 resume rebuilds its own prefix
			// segment.
			Frame aux = cframe;
			Flowable result = null;
			// The prefix runs from iseg to exp: empty on the first call, and covering the skipped
			// elements on a resume.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			// Slot1 is bound to the prefix segment before the loop; setEnd in the loop widens it
			// as positions are skipped.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			
			// exp advances before setEnd, so the prefix ends exactly at the position being tried.
			for (; (object) exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				// An identity comparison with theEmptyStream means that this position did not
				// match.
				if ((object) (result = SolveDisjunctionTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 16 state: the matched position, the original start, aux, env and
					// globals; call resumes at the position's cdr.
					return result.interleave(
												new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{exp, iseg, aux, env, globals})); 
				}
			}

			
			// exp is nil here, so this returns theEmptyStream.
			return SolveDisjunctionTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp.car must satisfy the inner pattern; label 15 then binds Slot2 to
		/// exp.cdr in each frame. A nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The remainder is kept in the state so that the suffix starts just after the
				// matched element.
				return SolveDisjunctionGoal(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 15, with arg as the frame; exp is forwarded as both position and segment
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDisjunctionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The duplicate argument only fills iseg, which the binding below ignores.
			return  BindDisjunctionRestFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the segment from exp to the end of the outer list; a match on the last
		/// element gives an empty suffix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDisjunctionRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// Rejects the element with theEmptyStream if wfeCheckExpression returns null; otherwise
		/// the checked value is cast to Compound and its items are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return  SolveDisjunctionGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner list's head must pass SolveDisjunctionItem; label 14 then binds Slot3 to the
		/// rest. An empty inner list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Slot3 is bound only after the head test has produced a frame.
				return SolveDisjunctionItem(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 14: binds the items after the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed twice; only the first copy reaches the binding.
			return  SolveDisjunctionSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the segment from exp to the end of the inner list; for (E x y) that is (x
		/// y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// Runs the keyword tests on the head, then binds it under FunctionTwoSymbol through label
		/// 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable f1 = null;
									
			// The Equal result, interleaved with the deferred NotEqual test.
			f1 =  SolveDisjunctionStep(exp, cframe, env, globals);
			
			// exp goes into the state, so the head is bound in its original form, typed wrapper
			// included.
			return f1.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Binds FunctionTwoSymbol to the head, for ApplyDisjunctionRule to apply to the Slot3
		/// items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDisjunctionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				// Records the operator that the rebuild step will apply.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
				// The extended frame is returned as the stream result.
				return cframe;
			}
		}
        
        // OR part
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDisjunctionStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// aux equals cframe and is handed to label 12, so the NotEqual test sees the same
			// frame.
			Frame aux = cframe;
			// Receives the eager EqualSymbol test before it is combined with the deferred
			// alternative.
			Flowable f1 = null;
			
			// The EqualSymbol test is eager; the NotEqualSymbol test waits in the promise.
			f1 =  MatchDisjunctionFallback(exp, cframe, env, globals);
			
			
			// Label 12 state: exp, aux, env, globals.
			return f1.interleave(
									new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, aux, env, globals}));
		}
		
		/// <summary>
		/// Passes the frame unchanged when the head is NotEqualSymbol, plainly or inside a typed
		/// expression; otherwise it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjunctionDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Short-circuit evaluation keeps getExpression from being called on a head that is not
			// a typed expression.
			if (! exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
			// No binding is added here; label 13 binds the head.
			return cframe;
		}
		
		/// <summary>
		/// Passes the frame unchanged when the head is EqualSymbol, plainly or typed; otherwise it
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjunctionFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The plain check comes first; the typed check is reached only if it fails.
			if (! exp.equalp(OperatorSymbols.EqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// The unchanged frame signals success.
			return cframe;
		}
		
		/// <summary>
		/// Builds the same rebuilt list as ApplyConjunctionRule (Slot1 items, then Paren applied to
		/// FunctionTwo applied to Slot3's items, then Slot2 items) but passes it to the value of
		/// GreaterOrEqualSymbol. env must hold a match frame so that the slot lookups resolve.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDisjunctionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	    
		/// <summary>
		/// Entry point for closure id 1: it starts from an empty PairFrame, with the list as both
		/// position and prefix start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegation(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A fresh empty frame for every match of this closure.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return  SolveNegationFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The id 1 scan: the first matching position is returned interleaved with a label 10
		/// promise that continues at the following element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame before Slot1, which the label 10 resume starts from.
			Frame aux = cframe;
			Flowable result = null;
			// The prefix segment from iseg to exp; on a resume it already spans the elements up to
			// and including the last match.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			// Slot1 is bound before the loop; setEnd then extends the same segment as positions
			// are passed.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			
			// Because exp advances before setEnd, the segment end tracks the candidate position.
			for (; (object) exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				// A non-empty tail result means that this position matched.
				if ((object) (result = SolveNegationTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 10 state: the matched position, the original start, aux, env and
					// globals.
					return result.interleave(
												new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, iseg, aux, env, globals})); 
				}
			}

			
			// exp is nil here, so the result is theEmptyStream.
			return SolveNegationTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches exp.car against the inner pattern, then label 9 binds Slot2 to exp.cdr in each
		/// frame; a nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The remainder travels in the state array to the Slot2 binding.
				return SolveNegationGoal(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 9; arg is the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The second exp fills the unused iseg slot of the shared From shape.
			return  BindNegationRestFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the segment from exp to nil, which is empty when the match was on the
		/// last element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// Elements for which wfeCheckExpression returns null are rejected; other values are cast
		/// to Compound and their items matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return  SolveNegationGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner list's head must pass SolveNegationItem; label 8 binds Slot3 to the rest. A
		/// nil inner list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame from the head test continues to the Slot3 binding.
				return SolveNegationItem(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both parameters receive exp; only the first is used.
			return  SolveNegationSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the items after the head, up to the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// The keyword test on the head, followed by the FunctionTwoSymbol binding through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable f1 = null;
									
			// Equal test now, NotEqual test deferred.
			f1 =  SolveNegationStep(exp, cframe, env, globals);
			
			// The head is stored as written, so a typed head stays typed in the binding.
			return f1.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Binds FunctionTwoSymbol to the head, for ApplyNegationRule to apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				// This binding supplies the operator for the inner items.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
				// Returns the extended frame as the stream result.
				return cframe;
			}
		}
        
        // OR part
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegationStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The unchanged frame, stored for the deferred NotEqual test under label 6.
			Frame aux = cframe;
			// Receives the eager EqualSymbol test before it is combined with the deferred
			// alternative.
			Flowable f1 = null;
			
			// EqualSymbol is tested eagerly.
			f1 =  MatchNegationFallback(exp, cframe, env, globals);
			
			
			// Label 6 state: exp, aux, env, globals.
			return f1.interleave(
									new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, aux, env, globals}));
		}
		
		/// <summary>
		/// Returns the frame for a NotEqualSymbol head, plain or typed; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The typed-expression branch is tried only after the plain comparison fails.
			if (! exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
			// Success returns the frame with no new binding.
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame for an EqualSymbol head, plain or typed; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The typed form is checked through getExpression only after the plain comparison
			// fails.
			if (! exp.equalp(OperatorSymbols.EqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// The unchanged frame marks success.
			return cframe;
		}
		
		/// <summary>
		/// The same rebuilt list as in the other rule builders, passed to the value of
		/// LessOrEqualSymbol; env must contain a match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegationRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => env.lookupVariable(OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	    
		/// <summary>
		/// Entry point for closure id 0, the id used when no other id is stored: matching starts
		/// from an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each call begins with no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return  SolveRuleFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The id 0 scan: the first matching position is returned interleaved with a label 4
		/// promise that resumes one element later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame before Slot1, for the label 4 resume.
			Frame aux = cframe;
			Flowable result = null;
			// The prefix from iseg to exp; it is empty on the first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			// The Slot1 binding made here is widened by setEnd as the loop advances.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			
			// The position moves first, then the segment end follows it.
			for (; (object) exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				// A result not identical to theEmptyStream means a match at this position.
				if ((object) (result = SolveRuleTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 4 state: the matched position, the original start, aux, env and
					// globals.
					return result.interleave(
												new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, aux, env, globals})); 
				}
			}

			
			// exp is nil after the loop, so this returns theEmptyStream.
			return SolveRuleTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp.car must match; label 3 then binds Slot2 to exp.cdr. A nil position
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The suffix start is carried in the state array.
				return SolveRuleGoal(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 3, with arg as the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The duplicated exp only fills the iseg parameter.
			return  BindRuleRestFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the rest of the outer list; empty when the match was on the last element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// Rejects elements for which wfeCheckExpression returns null; other values are cast to
		/// Compound and their items matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return  SolveRuleGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner head must pass SolveRuleItem; label 2 then binds Slot3. An empty inner list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame produced by the head test is extended with Slot3.
				return SolveRuleItem(exp.car,cframe,env,globals).flatmap(
											new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The second exp is ignored by the binding.
			return  SolveRuleSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the items after the head; for (E x y) that is (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
		/// <summary>
		/// Tests the head and then binds it under FunctionTwoSymbol through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable f1 = null;
									
			// The Equal result interleaved with the deferred NotEqual test.
			f1 =  SolveRuleStep(exp, cframe, env, globals);
			
			// The head is saved exactly as written for the binding.
			return f1.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Binds FunctionTwoSymbol to the head, for ApplyRuleLookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				// The operator that the rebuild applies to Slot3's items.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
				// Returns the frame as the stream result.
				return cframe;
			}
		}
        
        // OR part
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRuleStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved for label 0, so the deferred NotEqual test uses the same frame.
			Frame aux = cframe;
			// Receives the eager EqualSymbol test before it is combined with the deferred
			// alternative.
			Flowable f1 = null;
			
			// EqualSymbol is tested at once.
			f1 =  MatchRuleFallback(exp, cframe, env, globals);
			
			
			// Label 0 state: exp, aux, env, globals.
			return f1.interleave(
									new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, aux, env, globals}));
		}
		
		/// <summary>
		/// Returns the frame for a NotEqualSymbol head, plain or typed; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The plain comparison comes first, then the inner expression of a typed head.
			if (! exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
			// Success passes the frame through unchanged.
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame for an EqualSymbol head, plain or typed; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// A typed head is unwrapped only when the plain comparison fails.
			if (! exp.equalp(OperatorSymbols.EqualSymbol))
				if (! exp.typedExpressionp() || ! exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// The frame, unchanged, as the success value.
			return cframe;
		}
		
		/// <summary>
		/// The same rebuilt list as the other builders, handed to the value of GreaterThanSymbol;
		/// env must contain a match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
            => env.lookupVariable(OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	    

        /// <summary>
        /// Resumes a suspended step by label. Promise labels (0, 4, 6, 10, 12, 16, 18, 22) read
        /// every argument from state; flatmap labels take the current frame from arg and the rest
        /// from state. Labels 5, 11, 17 and 23 adjoin a match onto the closure's env and run a rule
        /// builder. An unlisted label leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{			
			// Stays null when no case matches the label.
			Flowable result = null;
			switch (label)
			{
				
				// Deferred NotEqual test for id 0: head, frame, env, globals.
				case 0:  result = MatchRuleDefault((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break ;  
				
				// arg is a frame from the keyword test; the head is bound into it.
				case 1:  result = BindRuleItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// arg is a frame with the head bound; state[0] holds the inner items after the
				// head.
				case 2:  result = SolveRuleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// state[0] is the outer remainder that becomes Slot2.
				case 3:  result = BindRuleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// The scan for id 0 resumes at the element after the previous match, from the
				// saved start and the aux frame.
				case 4:  result = SolveRuleFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break ;  
				
				// arg.getHead() is cast to Frame and adjoined onto the closure's env. The result
				// goes into the static InternalFunction.addjoinresult, which every adjoin case
				// overwrites, and it is read on the next line.
				case 5:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				        // state[0] is the globals saved by apply.
				        result = ApplyRuleLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break ;  
				
				// Deferred NotEqual test for id 1.
				case 6:  result = MatchNegationDefault((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break ;  
				
				// Binds the head into the frame given as arg (id 1).
				case 7:  result = BindNegationItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Binds Slot3 from state[0] (id 1).
				case 8:  result = SolveNegationSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Binds Slot2 from state[0] (id 1).
				case 9:  result = BindNegationRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Resumes the id 1 scan one element past the previous match.
				case 10:  result = SolveNegationFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break ;  
				
				// Adjoins the match frame, through the shared static field, for the id 1 rebuild.
				case 11:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				        // Rebuilds the list under LessOrEqualSymbol.
				        result = ApplyNegationRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break ;  
				
				// Deferred NotEqual test for id 2.
				case 12:  result = MatchDisjunctionDefault((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break ;  
				
				// Binds the head for id 2.
				case 13:  result = BindDisjunctionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Binds Slot3 for id 2.
				case 14:  result = SolveDisjunctionSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Binds Slot2 for id 2.
				case 15:  result = BindDisjunctionRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Resumes the id 2 scan at the next element.
				case 16:  result = SolveDisjunctionFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break ;  
				
				// Adjoins the match frame for the id 2 rebuild.
				case 17:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				        // Rebuilds the list under GreaterOrEqualSymbol.
				        result = ApplyDisjunctionRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break ;  
				
				// Deferred NotEqual test for id 3.
				case 18:  result = MatchDefaultKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break ;  
				
				// Binds the head for id 3.
				case 19:  result = BindSegmentGoalItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Binds Slot3 for id 3.
				case 20:  result = SolveSegmentGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Binds Slot2 for id 3.
				case 21:  result = BindConjunctionRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break ;  
				
				// Resumes the id 3 scan at the next element.
				case 22:  result = SolveConjunctionFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break ;  
				
				// Adjoins the match frame for the id 3 rebuild.
				case 23:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				        // Rebuilds the list under IsSymbol.
				        result = ApplyConjunctionRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break ;  
				 } 
			// Null for an unknown label, otherwise the stream from the chosen step.
			return result;
		}

    /// <summary>
    /// Chooses which pattern and operator pair apply uses: 3 is IsSymbol, 2 GreaterOrEqualSymbol, 1
    /// LessOrEqualSymbol and 0 GreaterThanSymbol.
    /// </summary>
    private int closureid = 0;

    /// <summary>
    /// Only cid and env are kept; env goes to the base class and becomes the environment into which
    /// match frames are adjoined.
    /// </summary>
    public QueryClosure9(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			// Fixed at construction, so one instance always uses the same pattern and operator
			// pair.
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args for the stored id. When exp is not the CallXOperatorSymbol instance, only
		/// the first match frame is rebuilt; otherwise every match is rebuilt through the id's
		/// adjoin label. When nothing matches, exp decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Assigned only on the no-match path below.
			Flowable resultFlowable = null;
			// Stays null when closureid is not 0 to 3.
			Flowable matchresult = null;
			switch (closureid)
			{
				
				// Matches for id 3.
				case 3:  matchresult = SolveConjunction(args, env, globals);
				
				        // The dangling else binds to the inner if, so any non-empty match returns
				        // here and only an empty match reaches break. With a plain exp, getHead
				        // takes the first frame and the rest of the lazy stream is never forced.
				        if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp != (object) OperatorSymbols.CallXOperatorSymbol)
									return ApplyConjunctionRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
				        else
				            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new Object[]{globals})); 
				 // Reached only when SolveConjunction returned theEmptyStream.
				 break ;  
				
				// Matches for id 2.
				case 2:  matchresult = SolveDisjunction(args, env, globals);
				
				        // A non-empty match returns here: the first frame for a plain exp, or
				        // every frame through label 17 for CallX.
				        if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp != (object) OperatorSymbols.CallXOperatorSymbol)
									return ApplyDisjunctionRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
				        else
				            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new Object[]{globals})); 
				 // Reached only on an empty match.
				 break ;  
				
				// Matches for id 1.
				case 1:  matchresult = SolveNegation(args, env, globals);
				
				        // A non-empty match returns here: the first frame for a plain exp, or
				        // every frame through label 11 for CallX.
				        if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp != (object) OperatorSymbols.CallXOperatorSymbol)
									return ApplyNegationRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
				        else
				            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{globals})); 
				 // Reached only on an empty match.
				 break ;  
				
				// Matches for id 0.
				case 0:  matchresult = SolveRule(args, env, globals);
				
				        // A non-empty match returns here: the first frame for a plain exp, or
				        // every frame through label 5 for CallX.
				        if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp != (object) OperatorSymbols.CallXOperatorSymbol)
									return ApplyRuleLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
				        else
				            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{globals})); 
				 // Reached only on an empty match.
				 break ;  
				 } 
			// No match: with CallX the result is theEmptyStream; a SymbolAtom exp is returned as
			// given; any other exp raises UnknownErrorException with exp's text, or with "Out of
			// the language" when exp is null.
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp == (object) OperatorSymbols.CallXOperatorSymbol)
					resultFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					resultFlowable = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			// Carries the no-match fallback chosen above.
			return resultFlowable;
		}
	}
}
