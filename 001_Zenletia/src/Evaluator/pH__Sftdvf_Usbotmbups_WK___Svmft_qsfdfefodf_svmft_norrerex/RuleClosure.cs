/*
 * Rewrites an argument list by finding one element that is a compound whose first term is an
 * assignment-family operator symbol, then rebuilding the list through functions looked up in the
 * environment. Matching runs as lazy Flowable streams. MatchRuleList walks the list position by
 * position, wfeCheckExpression vets each candidate, and the candidate's first term is tried
 * against ten operator symbols. Each success extends a chain of Frame bindings for Slot1Symbol
 * (prefix), Slot2Symbol (elements after the match), FunctionTwoSymbol (the operator term) and
 * Slot3Symbol (its operands). Deferred steps are GenericPromise and GenericInternalFunction
 * objects carrying an integer label and a state array, which call routes back to the right method.
 * Four copies of the pipeline, chosen by closureid in apply, differ only in the outer function
 * symbol used by the template step.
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
	/// Closure over the environment handed to the base constructor; that inherited env is what
	/// match frames are adjoined onto before the template looks up its operator functions.
	/// </summary>
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point of the first pipeline, used for closureid 3. It starts from the empty
		/// PairFrame.nil so a match carries only the bindings made below, and passes the list
		/// twice: once as the position to scan from and once as iseg, the fixed start of the prefix
		/// segment.
		/// </summary>
		public Flowable MatchRuleList(Compound exp,Environment env,Globals globals)
		{
		    Frame cframe=PairFrame.nil;
		    return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Scans from exp for the first element that yields any match and returns those matches
		/// interleaved with a promise (label 54) that resumes the scan one element later. Later
		/// positions are explored only when the consumer of the stream asks for more results. iseg
		/// stays the list's first cell across resumptions, so Slot1Symbol always starts at the
		/// beginning of the list.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // holdframe is the frame without this call's Slot1Symbol binding. The resumption
		    // promise receives it so the next position binds a fresh prefix instead of stacking a
		    // second one on top.
		    Frame holdframe = cframe;
		    Flowable result=null;
		    // The accumulator marks the prefix from iseg up to the current candidate exp. On the
		    // first call both are the same cell, so the prefix starts out empty.
		    SegmentAtom accumulator = new SegmentAtom(iseg,exp);
		    // The accumulator object is bound once and then mutated by setEnd in the loop, so the
		    // binding already in cframe always reflects the current candidate.
		    cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,accumulator));
		    // The update advances exp and then moves the accumulator's end to it, so on an early
		    // return the prefix ends exactly at the matching element. Example: for the list a b (=
		    // x y) c, if the third element is the first to match, the loop returns with the prefix
		    // covering a and b.
		    for (;exp!=Compound.nil;exp=exp.cdr,accumulator.setEnd(exp))
		    {
		        // A non-empty result ends the scan. The promise stores the current exp, and label
		        // 54 restarts this method from exp.cdr with the original iseg and holdframe. That
		        // builds a new accumulator, so the frames already produced keep their own prefix
		        // end.
		        if ((result=MatchCompoundHead(exp,cframe,env,globals))!=KStream.theEmptyStream)
		    		return result.interleave(new GenericPromise(this,54,new object[]{exp,iseg,holdframe,env,globals}));
		    }
		    // Reached only when every element failed. exp is Compound.nil here, so this yields
		    // KStream.theEmptyStream, and an empty argument list also produces no match.
		    return MatchCompoundHead(exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries one list position: the element exp.car must match as an operator expression. Each
		/// resulting frame then goes through label 53 with exp.cdr, so StartSegmentMatch can bind
		/// what follows the element.
		/// </summary>
		public Flowable MatchCompoundHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchWellFormedExpression(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,53,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through label 53 with a frame from a successful element match; exp is the list
		/// tail after that element.
		/// </summary>
		public Flowable StartSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot2Symbol to the segment from exp to the end of the list, which is empty
		    // when the matched element was last, and returns the extended frame itself as the
		    // Flowable result.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Accepts the element only when WfeHelper.wfeCheckExpression returns non-null. The
		/// returned value, not the original element, is matched further. It is cast to Compound, so
		/// an accepted non-compound would throw InvalidCastException.
		/// </summary>
		public Flowable MatchWellFormedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
		    	return MatchCompoundSequence((Compound)exp,cframe,env,globals);
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first term of the accepted compound as the operator. For every frame that
		/// produces, label 52 binds the remaining terms exp.cdr as operands. An empty compound
		/// gives no match.
		/// </summary>
		public Flowable MatchCompoundSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchTermSequence(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,52,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through label 52; exp holds the terms that follow the operator inside the
		/// matched compound.
		/// </summary>
		public Flowable StartTailMatch(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTailSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot3Symbol to the operand terms and returns the extended frame. For (= x y)
		    // the segment is x y; for a compound holding only the operator it is empty.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Runs the ten operator alternatives on the term, then, through label 51, adds a
		/// FunctionTwoSymbol binding for that term to each frame that survives.
		/// </summary>
		public Flowable MatchTermSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable tmpflow=null;
			tmpflow=MatchDatumAlternatives(exp,cframe,env,globals);
		    return tmpflow.flatmap(new GenericInternalFunction(this,51,new object[]{exp,env,globals}));
		}
		public Flowable BindDatumMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the term as written, so a typed expression wrapping the operator is bound
			// whole rather than as its inner symbol.
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
		    return cframe;
		}
		/// <summary>
		/// Builds the ten-way alternative. AssignSymbol is tried directly, and the rest are tried
		/// lazily through promise label 50, whose handler tries MultiplyAssignSymbol and chains to
		/// label 49, continuing down to label 42 for BitOrAssignSymbol.
		/// </summary>
		public Flowable MatchDatumAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Every alternative is tested against this incoming frame, and each success returns it
			// unchanged.
			Frame holdframe = cframe;
			Flowable tmpflow=null;
			tmpflow=MatchKeywordTen(exp,cframe,env,globals);
		    return tmpflow.interleave(new GenericPromise(this,50,new object[]{exp,holdframe,env,globals}));
		}
		/// <summary>
		/// Succeeds when the term is BitOrAssignSymbol itself or a typed expression whose inner
		/// expression is that symbol. Because the || short-circuits, getExpression is called only
		/// after typedExpressionp is true. It is the last link of the chain, reached from label 42.
		/// </summary>
		public Flowable MatchKeywordOne(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))
					return KStream.theEmptyStream;
			// A keyword match adds no bindings; the operator term is bound afterwards by
			// BindDatumMatch.
			return cframe;
		}
		/// <summary>
		/// Same test for BitXorAssignSymbol, reached from label 43.
		/// </summary>
		public Flowable MatchKeywordTwo(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for BitAndAssignSymbol, reached from label 44.
		/// </summary>
		public Flowable MatchKeywordThree(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for ShiftRightAssignSymbol, reached from label 45.
		/// </summary>
		public Flowable MatchKeywordFour(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for ShiftLeftAssignSymbol, reached from label 46.
		/// </summary>
		public Flowable MatchKeywordFive(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for SubtractAssignSymbol, reached from label 47.
		/// </summary>
		public Flowable MatchKeywordSix(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for AddAssignSymbol, reached from label 48.
		/// </summary>
		public Flowable MatchKeywordSeven(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AddAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for DivideAssignSymbol, reached from label 49.
		/// </summary>
		public Flowable MatchKeywordEight(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.DivideAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for MultiplyAssignSymbol, reached from label 50, the first promise in the
		/// chain.
		/// </summary>
		public Flowable MatchKeywordNine(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// AssignSymbol is the only alternative tested eagerly; the other nine wait in the promise
		/// chain.
		/// </summary>
		public Flowable MatchKeywordTen(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Builds the rewritten expression from the match bindings, which are visible as variables
		/// because env is the closure environment adjoined with a match frame. Reading inside out:
		/// the FunctionTwoSymbol operator is applied to the Slot3Symbol operands. That result is
		/// joined through cross with consFunc into a one-element list for the ParenSymbol function.
		/// Its result is consed in front of the Slot2Symbol elements, with the Slot1Symbol prefix
		/// appended in front. The whole list goes to the ModuloSymbol function.
		/// </summary>
		public Flowable ApplyRuleTemplate(Environment env,Globals globals)
		{
			// Example with the list a b (= x y) c: the argument list handed to the outer function
			// is a, b, then the ParenSymbol result for = applied to x y, then c.
			return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Second pipeline, used for closureid 2. It matches exactly like the first, but its
		/// continuation labels run from 28 to 41 and its template uses DivideSymbol as the outer
		/// function.
		/// </summary>
		public Flowable MatchRuleListSecondPass(Compound exp,Environment env,Globals globals)
		{
		    Frame cframe=PairFrame.nil;
		    return MatchSegmentSequenceSecondPass(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same lazy scan as MatchSegmentSequence; promise label 40 resumes it one element later
		/// with the original iseg and holdframe.
		/// </summary>
		public Flowable MatchSegmentSequenceSecondPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    Frame holdframe = cframe;
		    Flowable result=null;
		    SegmentAtom accumulator = new SegmentAtom(iseg,exp);
		    cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,accumulator));
		    // Advancing exp and the accumulator's end together keeps the Slot1Symbol prefix ending
		    // at the current candidate.
		    for (;exp!=Compound.nil;exp=exp.cdr,accumulator.setEnd(exp))
		    {
		        if ((result=MatchCompoundHeadSecondPass(exp,cframe,env,globals))!=KStream.theEmptyStream)
		    		return result.interleave(new GenericPromise(this,40,new object[]{exp,iseg,holdframe,env,globals}));
		    }
		    // exp is Compound.nil here, so this returns no match.
		    return MatchCompoundHeadSecondPass(exp,cframe,env,globals);
		}
		/// <summary>
		/// Label 39 carries exp.cdr into StartSegmentMatchSecondPass for every frame the element
		/// produces.
		/// </summary>
		public Flowable MatchCompoundHeadSecondPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchWellFormedExpressionSecondPass(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,39,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		public Flowable StartSegmentMatchSecondPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestSegmentSecondPass(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegmentSecondPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot2Symbol to the elements after the matched one; empty when it was last.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchWellFormedExpressionSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    // Elements rejected by wfeCheckExpression yield the empty stream; accepted ones are
		    // cast to Compound.
		    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
		    	return MatchCompoundSequenceSecondPass((Compound)exp,cframe,env,globals);
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 38 hands the terms after the operator to StartTailMatchSecondPass.
		/// </summary>
		public Flowable MatchCompoundSequenceSecondPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchTermSequenceSecondPass(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,38,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		public Flowable StartTailMatchSecondPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTailSegmentSecondPass(exp,exp,cframe,env,globals);
		}
		public Flowable BindTailSegmentSecondPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot3Symbol to the operand terms.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Label 37 binds the operator term under FunctionTwoSymbol for each frame surviving the
		/// alternatives.
		/// </summary>
		public Flowable MatchTermSequenceSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable tmpflow=null;
			tmpflow=MatchDatumAlternativesSecondPass(exp,cframe,env,globals);
		    return tmpflow.flatmap(new GenericInternalFunction(this,37,new object[]{exp,env,globals}));
		}
		public Flowable BindDatumMatchSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
		    return cframe;
		}
		public Flowable MatchDatumAlternativesSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame holdframe = cframe;
			Flowable tmpflow=null;
			tmpflow=MatchKeywordTenSecondPass(exp,cframe,env,globals);
		    // Promise label 36 starts the lazy chain of the other nine operator checks, which ends
		    // at label 28.
		    return tmpflow.interleave(new GenericPromise(this,36,new object[]{exp,holdframe,env,globals}));
		}
		/// <summary>
		/// Reached from label 28, the end of the chain, so it adds no further promise.
		/// </summary>
		public Flowable MatchKeywordOneSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 29.
		/// </summary>
		public Flowable MatchKeywordTwoSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 30.
		/// </summary>
		public Flowable MatchKeywordThreeSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 31.
		/// </summary>
		public Flowable MatchKeywordFourSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 32.
		/// </summary>
		public Flowable MatchKeywordFiveSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 33.
		/// </summary>
		public Flowable MatchKeywordSixSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 34.
		/// </summary>
		public Flowable MatchKeywordSevenSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AddAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 35.
		/// </summary>
		public Flowable MatchKeywordEightSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.DivideAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Reached from label 36.
		/// </summary>
		public Flowable MatchKeywordNineSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// The eagerly tested AssignSymbol alternative of this pipeline.
		/// </summary>
		public Flowable MatchKeywordTenSecondPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ApplyRuleTemplateSecondPass(Environment env,Globals globals)
		{
			// Same construction as ApplyRuleTemplate, with DivideSymbol as the outer function.
			return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Third pipeline, used for closureid 1. Its continuation labels run from 14 to 27 and its
		/// template uses MultiplySymbol as the outer function.
		/// </summary>
		public Flowable MatchRuleListThirdPass(Compound exp,Environment env,Globals globals)
		{
		    Frame cframe=PairFrame.nil;
		    return MatchSegmentSequenceThirdPass(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Promise label 26 resumes this scan from the next element.
		/// </summary>
		public Flowable MatchSegmentSequenceThirdPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    Frame holdframe = cframe;
		    Flowable result=null;
		    SegmentAtom accumulator = new SegmentAtom(iseg,exp);
		    cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,accumulator));
		    for (;exp!=Compound.nil;exp=exp.cdr,accumulator.setEnd(exp))
		    {
		        if ((result=MatchCompoundHeadThirdPass(exp,cframe,env,globals))!=KStream.theEmptyStream)
		    		return result.interleave(new GenericPromise(this,26,new object[]{exp,iseg,holdframe,env,globals}));
		    }
		    return MatchCompoundHeadThirdPass(exp,cframe,env,globals);
		}
		/// <summary>
		/// Label 25 binds the elements after the matched one through StartSegmentMatchThirdPass.
		/// </summary>
		public Flowable MatchCompoundHeadThirdPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchWellFormedExpressionThirdPass(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,25,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		public Flowable StartSegmentMatchThirdPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestSegmentThirdPass(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegmentThirdPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot2Symbol to the rest of the list.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchWellFormedExpressionThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    // Accepted elements are cast to Compound before their terms are matched.
		    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
		    	return MatchCompoundSequenceThirdPass((Compound)exp,cframe,env,globals);
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 24 binds the operands through StartTailMatchThirdPass.
		/// </summary>
		public Flowable MatchCompoundSequenceThirdPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchTermSequenceThirdPass(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,24,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		public Flowable StartTailMatchThirdPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTailSegmentThirdPass(exp,exp,cframe,env,globals);
		}
		public Flowable BindTailSegmentThirdPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot3Symbol to the operand terms.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Label 23 binds the operator term under FunctionTwoSymbol.
		/// </summary>
		public Flowable MatchTermSequenceThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable tmpflow=null;
			tmpflow=MatchDatumAlternativesThirdPass(exp,cframe,env,globals);
		    return tmpflow.flatmap(new GenericInternalFunction(this,23,new object[]{exp,env,globals}));
		}
		public Flowable BindDatumMatchThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
		    return cframe;
		}
		public Flowable MatchDatumAlternativesThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame holdframe = cframe;
			Flowable tmpflow=null;
			tmpflow=MatchKeywordTenThirdPass(exp,cframe,env,globals);
		    // Promise label 22 starts the chain of the remaining nine checks, ending at label 14.
		    return tmpflow.interleave(new GenericPromise(this,22,new object[]{exp,holdframe,env,globals}));
		}
		/// <summary>
		/// Reached from label 14, the end of the chain.
		/// </summary>
		public Flowable MatchKeywordOneThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordTwoThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordThreeThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordFourThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordFiveThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordSixThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordSevenThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AddAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordEightThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.DivideAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordNineThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// The eagerly tested AssignSymbol alternative of this pipeline.
		/// </summary>
		public Flowable MatchKeywordTenThirdPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ApplyRuleTemplateThirdPass(Environment env,Globals globals)
		{
			// Same construction as ApplyRuleTemplate, with MultiplySymbol as the outer function.
			return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Fourth pipeline, used for closureid 0. Its continuation labels run from 0 to 13 and its
		/// template uses SubtractSymbol as the outer function.
		/// </summary>
		public Flowable MatchRuleListFourthPass(Compound exp,Environment env,Globals globals)
		{
		    Frame cframe=PairFrame.nil;
		    return MatchSegmentSequenceFourthPass(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Promise label 12 resumes this scan from the next element.
		/// </summary>
		public Flowable MatchSegmentSequenceFourthPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    Frame holdframe = cframe;
		    Flowable result=null;
		    SegmentAtom accumulator = new SegmentAtom(iseg,exp);
		    cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,accumulator));
		    for (;exp!=Compound.nil;exp=exp.cdr,accumulator.setEnd(exp))
		    {
		        if ((result=MatchCompoundHeadFourthPass(exp,cframe,env,globals))!=KStream.theEmptyStream)
		    		return result.interleave(new GenericPromise(this,12,new object[]{exp,iseg,holdframe,env,globals}));
		    }
		    return MatchCompoundHeadFourthPass(exp,cframe,env,globals);
		}
		/// <summary>
		/// Label 11 binds the elements after the matched one through StartSegmentMatchFourthPass.
		/// </summary>
		public Flowable MatchCompoundHeadFourthPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchWellFormedExpressionFourthPass(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		public Flowable StartSegmentMatchFourthPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestSegmentFourthPass(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegmentFourthPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot2Symbol to the rest of the list.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchWellFormedExpressionFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
		    	return MatchCompoundSequenceFourthPass((Compound)exp,cframe,env,globals);
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 10 binds the operands through StartTailMatchFourthPass.
		/// </summary>
		public Flowable MatchCompoundSequenceFourthPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp!=Compound.nil)
			    return MatchTermSequenceFourthPass(exp.car,cframe,env,globals)
		                .flatmap(new GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
		    return KStream.theEmptyStream;
		}
		public Flowable StartTailMatchFourthPass(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTailSegmentFourthPass(exp,exp,cframe,env,globals);
		}
		public Flowable BindTailSegmentFourthPass(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Binds Slot3Symbol to the operand terms.
		    return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Label 9 binds the operator term under FunctionTwoSymbol.
		/// </summary>
		public Flowable MatchTermSequenceFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable tmpflow=null;
			tmpflow=MatchDatumAlternativesFourthPass(exp,cframe,env,globals);
		    return tmpflow.flatmap(new GenericInternalFunction(this,9,new object[]{exp,env,globals}));
		}
		public Flowable BindDatumMatchFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
		    return cframe;
		}
		public Flowable MatchDatumAlternativesFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame holdframe = cframe;
			Flowable tmpflow=null;
			tmpflow=MatchKeywordTenFourthPass(exp,cframe,env,globals);
		    // Promise label 8 starts the chain of the remaining nine checks, ending at label 0.
		    return tmpflow.interleave(new GenericPromise(this,8,new object[]{exp,holdframe,env,globals}));
		}
		/// <summary>
		/// Reached from label 0, the end of the chain.
		/// </summary>
		public Flowable MatchKeywordOneFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitOrAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordTwoFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitXorAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordThreeFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.BitAndAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordFourFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordFiveFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordSixFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.SubtractAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordSevenFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AddAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordEightFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.DivideAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchKeywordNineFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.MultiplyAssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// The eagerly tested AssignSymbol alternative of this pipeline.
		/// </summary>
		public Flowable MatchKeywordTenFourthPass(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.AssignSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.AssignSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ApplyRuleTemplateFourthPass(Environment env,Globals globals)
		{
			// Same construction as ApplyRuleTemplate, with SubtractSymbol as the outer function.
			return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Dispatcher for every continuation created here. Labels come in four blocks of fourteen:
		/// 0–13 for the fourth pipeline, 14–27 the third, 28–41 the second, 42–55 the first. Within
		/// a block, offsets 0–8 are the lazy operator chain, 9 binds the operator, 10 the operands,
		/// 11 the rest, 12 resumes the list scan and 13 applies the template. Promise labels read
		/// everything from state; function labels also take arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
			// Offset 0 ends the operator chain: BitOrAssignSymbol is tested and no further promise
			// is created.
			case 0:
				result=MatchKeywordOneFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			// Each chain link tests one operator and interleaves the result with a promise for the
			// next lower label, passing the same term, frame, env and globals along unchanged.
			case 1:
				result=MatchKeywordTwoFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 2:
				result=MatchKeywordThreeFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 3:
				result=MatchKeywordFourFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 4:
				result=MatchKeywordFiveFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 5:
				result=MatchKeywordSixFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,4,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 6:
				result=MatchKeywordSevenFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,5,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 7:
				result=MatchKeywordEightFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,6,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 8:
				result=MatchKeywordNineFourthPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,7,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 9:
				// Function labels get the frame from arg, one call per element of the stream being
				// flatmapped, while state holds the term or list plus env and globals.
				result=BindDatumMatchFourthPass((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:
				result=StartTailMatchFourthPass((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 11:
				result=StartSegmentMatchFourthPass((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 12:
				// state[0] is the list cell where the scan stopped; resuming from its cdr moves on
				// to the next candidate with the original iseg and holdframe.
				result=MatchSegmentSequenceFourthPass(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 13:
				// Adjoins arg's head, cast to Frame, onto the closure's inherited env rather than
				// any env in state. The result is stored in the static
				// InternalFunction.addjoinresult before use. state[0] is the globals captured by
				// apply.
				InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
				result=ApplyRuleTemplateFourthPass(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 14:
				// Third-pipeline block: the same roles at labels 14 to 27, with 14 ending the
				// chain.
				result=MatchKeywordOneThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 15:
				result=MatchKeywordTwoThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,14,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 16:
				result=MatchKeywordThreeThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,15,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 17:
				result=MatchKeywordFourThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,16,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 18:
				result=MatchKeywordFiveThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,17,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 19:
				result=MatchKeywordSixThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,18,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 20:
				result=MatchKeywordSevenThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,19,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 21:
				result=MatchKeywordEightThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,20,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 22:
				result=MatchKeywordNineThirdPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,21,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 23:
				result=BindDatumMatchThirdPass((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 24:
				result=StartTailMatchThirdPass((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 25:
				result=StartSegmentMatchThirdPass((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 26:
				// Resumes the third pipeline's scan from the next element.
				result=MatchSegmentSequenceThirdPass(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 27:
				// Per-match template application for the third pipeline when apply runs in CallX
				// mode.
				InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
				result=ApplyRuleTemplateThirdPass(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 28:
				// Second-pipeline block: labels 28 to 41, with 28 ending the chain.
				result=MatchKeywordOneSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 29:
				result=MatchKeywordTwoSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,28,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 30:
				result=MatchKeywordThreeSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,29,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 31:
				result=MatchKeywordFourSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,30,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 32:
				result=MatchKeywordFiveSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,31,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 33:
				result=MatchKeywordSixSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,32,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 34:
				result=MatchKeywordSevenSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,33,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 35:
				result=MatchKeywordEightSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,34,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 36:
				result=MatchKeywordNineSecondPass((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,35,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 37:
				result=BindDatumMatchSecondPass((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 38:
				result=StartTailMatchSecondPass((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 39:
				result=StartSegmentMatchSecondPass((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 40:
				// Resumes the second pipeline's scan from the next element.
				result=MatchSegmentSequenceSecondPass(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 41:
				// Per-match template application for the second pipeline.
				InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
				result=ApplyRuleTemplateSecondPass(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 42:
				// First-pipeline block: labels 42 to 55, with 42 ending the chain.
				result=MatchKeywordOne((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 43:
				result=MatchKeywordTwo((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,42,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 44:
				result=MatchKeywordThree((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,43,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 45:
				result=MatchKeywordFour((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,44,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 46:
				result=MatchKeywordFive((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,45,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 47:
				result=MatchKeywordSix((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,46,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 48:
				result=MatchKeywordSeven((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,47,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 49:
				result=MatchKeywordEight((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,48,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 50:
				result=MatchKeywordNine((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,49,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 51:
				result=BindDatumMatch((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 52:
				result=StartTailMatch((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 53:
				result=StartSegmentMatch((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 54:
				// Resumes the first pipeline's scan from the next element.
				result=MatchSegmentSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 55:
				// Per-match template application for the first pipeline, created by apply for
				// closureid 3.
				InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
				result=ApplyRuleTemplate(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects the pipeline in apply: 3 first, 2 second, 1 third, 0 fourth. The matching outer
		/// functions are ModuloSymbol, DivideSymbol, MultiplySymbol and SubtractSymbol.
		/// </summary>
		int closureid=0;
		/// <summary>
		/// Stores only cid; env goes to the base closure and is the environment every template
		/// application adjoins onto.
		/// </summary>
		public RuleClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected pipeline on args, with exp acting as both mode and fallback. When exp
		/// is CallXOperatorSymbol, the template is applied lazily to every match through the
		/// block's offset-13 function; otherwise only the first match, taken with getHead, is
		/// rewritten. On no match, CallX mode yields an empty stream, a SymbolAtom exp is returned
		/// as is, and anything else raises UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable tempFlow = null;
			// A closureid outside 0 to 3 matches no case, so tempFlow stays null, which is not
			// theEmptyStream, and null is returned.
			switch (closureid)
			{
            case 3:
                tempFlow = MatchRuleList(args, env, globals);
                // Only the shared KStream.theEmptyStream counts as no match. Any other stream is
                // treated as holding at least one frame, since getHead is then called on it in the
                // single-result branch.
                if (tempFlow != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = ApplyRuleTemplate(env.adjoin((Frame)(object)tempFlow.getHead()), globals);
                    else
                        result = tempFlow.flatmap(new GenericInternalFunction(this, 55, new object[]{globals}));
                break;
            // closureid 2: second pipeline, with label 41 for per-match application.
            case 2:
                tempFlow = MatchRuleListSecondPass(args, env, globals);
                if (tempFlow != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = ApplyRuleTemplateSecondPass(env.adjoin((Frame)(object)tempFlow.getHead()), globals);
                    else
                        result = tempFlow.flatmap(new GenericInternalFunction(this, 41, new object[]{globals}));
                break;
            // closureid 1: third pipeline, with label 27 for per-match application.
            case 1:
                tempFlow = MatchRuleListThirdPass(args, env, globals);
                if (tempFlow != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = ApplyRuleTemplateThirdPass(env.adjoin((Frame)(object)tempFlow.getHead()), globals);
                    else
                        result = tempFlow.flatmap(new GenericInternalFunction(this, 27, new object[]{globals}));
                break;
			// closureid 0: fourth pipeline, with label 13 for per-match application.
			case 0:
                tempFlow = MatchRuleListFourthPass(args, env, globals);
                if (tempFlow != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = ApplyRuleTemplateFourthPass(env.adjoin((Frame)(object)tempFlow.getHead()), globals);
                    else
                        result = tempFlow.flatmap(new GenericInternalFunction(this, 13, new object[]{globals}));
                break;
			}

			// Fallback for a failed match. The exception message is exp's text, or "Out of the
			// language" when exp is null.
			if (tempFlow==KStream.theEmptyStream)
				if (exp==OperatorSymbols.CallXOperatorSymbol)
					result=KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result=exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			return result;
		}
		
	}
}
