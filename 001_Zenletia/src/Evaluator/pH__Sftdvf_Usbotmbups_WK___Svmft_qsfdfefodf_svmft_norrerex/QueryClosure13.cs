/*
 * Picks one of four rewrites by the id the closure was built with; each rewrite searches an
 * argument list for an element that is itself a list headed by ShiftLeftSymbol or ShiftRightSymbol
 * (directly or as a typed expression), then rebuilds the list around it. Matching yields lazy
 * streams of frames: each frame binds Slot1 to the elements before the match, Slot2 to those after
 * it, FunctionTwoSymbol to the matched head, and Slot3 to the rest of the matched list. The
 * rewrite looks these up in the closure environment adjoined with a frame and applies an operator
 * chosen by the id (PreDecrement, PreIncrement, Not or Modulo) to the rebuilt list. Stream steps
 * are GenericInternalFunction and GenericPromise objects that carry a label and a state array back
 * to call, which maps each label to a step; apply decides whether the first frame or every frame
 * is rewritten.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// closureid picks one of four match-and-rewrite families that share one matching scheme; the
	/// inherited env is the environment each chosen frame is adjoined to.
	/// </summary>
	public class QueryClosure13 : ClosureAtom
	{
		/// <summary>
		/// Runs the matcher chosen by closureid over args. When exp is not CallXOperatorSymbol only
		/// the head of the frame stream is used, giving a single rewrite; when it is, every frame
		/// is rewritten through flatmap, so the result is a stream of all rewrites. When nothing
		/// matches, the fallback after the switch decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			// Ids 3, 2, 1 and 0 select conjunction, disjunction, negation and assertion; the
			// branches differ only in the matcher, the rewrite method and the flatmap label (23,
			// 17, 11, 5).
			switch (closureid)
			{
				case 3: 
					bindings = RunConjunction(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							// Only the first frame is adjoined and rewritten; later frames in the
							// stream are not rewritten in this mode.
							result = ApplyConjunctionFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							// Label 23 in call adjoins each frame to env and rewrites it; flatmap
							// joins all the results into one stream.
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{globals}));
						}
					}
					break;
				
				case 2: 
					bindings = RunDisjunction(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyDisjunctionFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					bindings = RunNegation(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyNegationFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					bindings = RunAssertion(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							result = ApplyAssertionFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				
			}
			// bindings is empty only when a branch ran and matched nothing, an empty args list
			// included. CallX mode then yields the empty stream, a symbol exp is returned
			// unchanged, and any other exp raises UnknownErrorException, whose message is the
			// fixed text when exp is null and exp.ToString() otherwise.
			if (bindings == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return result;
		}
		
		/// <summary>
		/// Set once by the constructor and read only by the switch in apply.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// cid should be one of the ids apply handles (0 to 3); env goes to the base class and is
		/// what apply and the per-frame labels adjoin frames to.
		/// </summary>
		public QueryClosure13(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Starts with the empty frame and with the segment start and scan position both at the
		/// head of the list, so Slot1 begins empty.
		/// </summary>
		public Flowable RunConjunction(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = PairFrame.nil;
			return ConjunctionFrom(exp, exp, rframe, env, globals);
		}
		
		/// <summary>
		/// Scans exp left to right for the first position whose element matches, with Slot1 bound
		/// to the SegmentAtom running from iseg up to that position. On a hit it returns at once,
		/// so the segment is never moved after frames were built from it; the label-22 promise
		/// restarts one position later with the original rframe and iseg, which builds a fresh
		/// segment. Example: for (p q r) matching at q, Slot1 is (p); the restart scans from r with
		/// a segment covering (p q).
		/// </summary>
		public Flowable ConjunctionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The same SegmentAtom object stays bound while setEnd moves its end, so the binding
			// tracks the scan without being added again.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Compound.nil)
			{
				matches = (ConjunctionStep(exp, cframe, env, globals));
				// interleave mixes these frames with those from later positions, which the promise
				// produces only when asked for.
				if (matches != KStream.theEmptyStream)
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[]{exp, iseg, rframe, env, globals}));
				// Advancing the end keeps Slot1 equal to every element skipped so far.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream; reached when no position matched
			// or the list was empty.
			return ConjunctionStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries the element at the head of exp; each frame it yields goes with exp.cdr to label
		/// 21, which binds Slot2 to the elements after the match.
		/// </summary>
		public Flowable ConjunctionStep(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return ConjunctionForSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached from label 21 with the remainder of the outer list as exp.
		/// </summary>
		public Flowable ConjunctionWithSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddConjunctionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2 covers exp through the end of the list; iseg is not used. The extended frame is
		/// returned directly as the Flowable result.
		/// </summary>
		public Flowable AddConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Only elements for which wfeCheckExpression returns non-null are examined; that result
		/// replaces exp and is cast to Compound, so it has to be a list. Anything else gives no
		/// match.
		/// </summary>
		public Flowable ConjunctionForSexp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return ConjunctionOverList((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The matched element's first item must pass ConjunctionSexpStep; each frame goes with the
		/// remaining items to label 20, which binds Slot3. An empty inner list gives no match.
		/// </summary>
		public Flowable ConjunctionOverList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return ConjunctionSexpStep(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable ConjunctionTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ConjunctionTailFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached through ConjunctionTail from label 20; Slot3 covers the inner list's items after
		/// its head.
		/// </summary>
		public Flowable ConjunctionTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Each frame in which the head item passed a marker test is extended by label 19 with
		/// FunctionTwoSymbol bound to that item.
		/// </summary>
		public Flowable ConjunctionSexpStep(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matches = null;
			matches = ConjunctionItemFlow(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds the head item itself; ApplyConjunctionFrame later applies what is bound here to
		/// Slot3.
		/// </summary>
		public Flowable AddConjunctionItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Tests for ShiftLeftSymbol now and for ShiftRightSymbol through the label-18 promise,
		/// which gets rframe, the frame as it was before either test; both outcomes share one
		/// stream.
		/// </summary>
		public Flowable ConjunctionItemFlow(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			matches = MatchConjunctionKeyword(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[]{exp, rframe, env, globals}));
		}
		
		/// <summary>
		/// Accepts exp equal to ShiftRightSymbol or a typed expression whose expression equals it;
		/// success returns cframe unchanged, failure the empty stream.
		/// </summary>
		public Flowable MatchConjunctionMarker(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// The same test as MatchConjunctionMarker, made against ShiftLeftSymbol.
		/// </summary>
		public Flowable MatchConjunctionKeyword(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Builds the rewrite from the bindings in env: FunctionTwoSymbol's value is applied to
		/// Slot3, that result is consed into a one-item list and passed to ParenSymbol's value,
		/// which is consed onto Slot2, Slot1 is appended in front, and PreDecrementSymbol's value
		/// gets the whole list. For (a b (&lt;&lt; x y) c) whose first match is the third element,
		/// the operator gets (a b P c), with P being ParenSymbol's result for the list holding
		/// &lt;&lt; applied to (x y). Each join uses cross over the returned streams.
		/// </summary>
		public Flowable ApplyConjunctionFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same scan as RunConjunction, through the disjunction steps and labels.
		/// </summary>
		public Flowable RunDisjunction(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = PairFrame.nil;
			return DisjunctionFrom(exp, exp, rframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors ConjunctionFrom; the restart promise is label 16 and keeps rframe and iseg so
		/// each restart binds a fresh Slot1 segment from the list start.
		/// </summary>
		public Flowable DisjunctionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Compound.nil)
			{
				matches = (DisjunctionStep(exp, cframe, env, globals));
				if (matches != KStream.theEmptyStream)
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{exp, iseg, rframe, env, globals}));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return DisjunctionStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 15 binds Slot2 to the elements after the matched one.
		/// </summary>
		public Flowable DisjunctionStep(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return DisjunctionForSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable DisjunctionWithSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddDisjunctionSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddDisjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// iseg is not used; Slot2 runs from exp to the end of the list.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same filter as ConjunctionForSexp: a null check result means no match, otherwise the
		/// result is used as a list.
		/// </summary>
		public Flowable DisjunctionForSexp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return DisjunctionOverList((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 14 binds Slot3 to the matched list's items after its head; an empty inner list
		/// gives no match.
		/// </summary>
		public Flowable DisjunctionOverList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return DisjunctionSexpStep(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable DisjunctionTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DisjunctionTailFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable DisjunctionTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Label 13 binds FunctionTwoSymbol to the head item in each frame.
		/// </summary>
		public Flowable DisjunctionSexpStep(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matches = null;
			matches = DisjunctionItemFlow(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
		}
		
		public Flowable AddDisjunctionItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// ShiftLeftSymbol is tested now and ShiftRightSymbol later through label 12, both against
		/// the frame as it was before the tests.
		/// </summary>
		public Flowable DisjunctionItemFlow(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			matches = MatchDisjunctionKeyword(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, rframe, env, globals}));
		}
		
		public Flowable MatchDisjunctionMarker(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchDisjunctionKeyword(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Builds the same list as ApplyConjunctionFrame but hands it to PreIncrementSymbol's
		/// value.
		/// </summary>
		public Flowable ApplyDisjunctionFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same scan as RunConjunction, through the negation steps and labels.
		/// </summary>
		public Flowable RunNegation(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = PairFrame.nil;
			return NegationFrom(exp, exp, rframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors ConjunctionFrom; the restart promise is label 10 and starts one position past
		/// the match with a fresh Slot1 segment.
		/// </summary>
		public Flowable NegationFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Compound.nil)
			{
				matches = (NegationStep(exp, cframe, env, globals));
				if (matches != KStream.theEmptyStream)
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, iseg, rframe, env, globals}));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return NegationStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 9 binds Slot2 to the elements after the matched one.
		/// </summary>
		public Flowable NegationStep(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return NegationForSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable NegationWithSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddNegationSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddNegationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// A null check result means no match; otherwise the result is used as a list.
		/// </summary>
		public Flowable NegationForSexp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return NegationOverList((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 8 binds Slot3 to the matched list's items after its head.
		/// </summary>
		public Flowable NegationOverList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return NegationSexpStep(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable NegationTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return NegationTailFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable NegationTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Label 7 binds FunctionTwoSymbol to the head item in each frame.
		/// </summary>
		public Flowable NegationSexpStep(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matches = null;
			matches = NegationItemFlow(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}
		
		public Flowable AddNegationItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// ShiftLeftSymbol is tested now and ShiftRightSymbol later through label 6.
		/// </summary>
		public Flowable NegationItemFlow(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			matches = MatchNegationKeyword(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, rframe, env, globals}));
		}
		
		public Flowable MatchNegationMarker(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchNegationKeyword(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Builds the same list as ApplyConjunctionFrame but hands it to NotSymbol's value.
		/// </summary>
		public Flowable ApplyNegationFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same scan as RunConjunction, through the assertion steps and labels.
		/// </summary>
		public Flowable RunAssertion(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = PairFrame.nil;
			return AssertionFrom(exp, exp, rframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors ConjunctionFrom; the restart promise is label 4 and starts one position past the
		/// match with a fresh Slot1 segment.
		/// </summary>
		public Flowable AssertionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Compound.nil)
			{
				matches = (AssertionStep(exp, cframe, env, globals));
				if (matches != KStream.theEmptyStream)
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, rframe, env, globals}));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return AssertionStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 3 binds Slot2 to the elements after the matched one.
		/// </summary>
		public Flowable AssertionStep(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return AssertionForSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable AssertionWithSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddAssertionSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// A null check result means no match; otherwise the result is used as a list.
		/// </summary>
		public Flowable AssertionForSexp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return AssertionOverList((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 2 binds Slot3 to the matched list's items after its head.
		/// </summary>
		public Flowable AssertionOverList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return AssertionSexpStep(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		public Flowable AssertionTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AssertionTailFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable AssertionTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Label 1 binds FunctionTwoSymbol to the head item in each frame.
		/// </summary>
		public Flowable AssertionSexpStep(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matches = null;
			matches = AssertionItemFlow(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		public Flowable AddAssertionItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// ShiftLeftSymbol is tested now and ShiftRightSymbol later through label 0.
		/// </summary>
		public Flowable AssertionItemFlow(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame rframe = cframe;
			Flowable matches = null;
			matches = MatchAssertionKeyword(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, rframe, env, globals}));
		}
		
		public Flowable MatchAssertionMarker(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchAssertionKeyword(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Builds the same list as ApplyConjunctionFrame but hands it to ModuloSymbol's value.
		/// </summary>
		public Flowable ApplyAssertionFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// The label picks the step, and state holds the values captured when the continuation was
		/// built, in the order they were put into the array. For flatmap labels arg is the current
		/// stream element, cast to Frame; promise labels (0, 4, 6, 10, 12, 16, 18, 22) ignore arg.
		/// Labels come six per family: assertion 0 to 5, negation 6 to 11, disjunction 12 to 17,
		/// conjunction 18 to 23.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Delayed ShiftRightSymbol test from AssertionItemFlow, run against the frame
				// saved before the ShiftLeftSymbol test.
				case 0: 
					result = MatchAssertionMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 1: 
					result = AddAssertionItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2: 
					result = AssertionTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3: 
					result = AssertionWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Restarts the assertion scan; state[0] is the position that matched, so its cdr
				// is where the new scan begins.
				case 4: 
					result = AssertionFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Per-frame rewrite for CallX mode: the frame from arg is adjoined to the
				// closure's env, kept in InternalFunction.addjoinresult, and passed to
				// ApplyAssertionFrame.
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyAssertionFrame(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 6: 
					result = MatchNegationMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 7: 
					result = AddNegationItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 8: 
					result = NegationTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 9: 
					result = NegationWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Restarts the negation scan one position past the element that matched.
				case 10: 
					result = NegationFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Per-frame negation rewrite, in the same steps as label 5.
				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyNegationFrame(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 12: 
					result = MatchDisjunctionMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 13: 
					result = AddDisjunctionItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 14: 
					result = DisjunctionTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 15: 
					result = DisjunctionWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Restarts the disjunction scan one position past the element that matched.
				case 16: 
					result = DisjunctionFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Per-frame disjunction rewrite, in the same steps as label 5.
				case 17: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyDisjunctionFrame(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 18: 
					result = MatchConjunctionMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 19: 
					result = AddConjunctionItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 20: 
					result = ConjunctionTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 21: 
					result = ConjunctionWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Restarts the conjunction scan one position past the element that matched.
				case 22: 
					result = ConjunctionFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Per-frame conjunction rewrite, in the same steps as label 5.
				case 23: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyConjunctionFrame(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
			}
			return result;
		}
	}
}
