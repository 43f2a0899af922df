/*
 * Rewrites an argument list by finding an element that is a compound headed by one of five
 * comparison-style operator symbols, and splitting the list around it. Each of the four search
 * pipelines walks the list for such a split point and yields a stream of frames. Each frame binds
 * the prefix to Slot1Symbol, the tail after the element to Slot2Symbol, the element's head to
 * FunctionTwoSymbol and its operands to Slot3Symbol. A rebuild method then reads those four names
 * from the closure's environment extended with one frame and reassembles the list under an outer
 * function. Work that must wait, such as the remaining symbol tests or later split points, is
 * stored as a GenericPromise or GenericInternalFunction carrying a numeric label and a state
 * array, and call maps each label back to the method that continues it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// The only state set here is the closure id; the environment given to the base constructor is
	/// the env that apply matches in and that the combination labels extend.
	/// </summary>
	public class FlowStage13:ClosureAtom {
		/// <summary>
		/// cid picks the pipeline that apply runs: 3 rebuilds through PostDecrementSymbol, 2
		/// through PostIncrementSymbol, 1 through DotSymbol and 0 through CastSymbol. The
		/// assignment replaces the field's initial 0, since field initializers run before the
		/// constructor body.
		/// </summary>
		public FlowStage13(int cid, Environment env, Globals globals):base(env) {
			{
			closureid = cid;
			}
		}

		/// <summary>
		/// Starts the split search with an empty frame and with iseg equal to the whole list, so
		/// every Slot1 prefix is measured from the list's first element.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
			return EvaluateSequenceFrom(exp, exp, PairFrame.nil, env, globals);
		}
		/// <summary>
		/// Tries each position of exp as the split point, first element onward, and returns the
		/// first non-empty stream of frames, interleaved with a promise that resumes the search one
		/// element later. For (a (&lt; x y) b), if a yields nothing and (&lt; x y) passes the
		/// expression check, the second try binds Slot1 to (a), FunctionTwo to &lt;, Slot3 to (x y)
		/// and Slot2 to (b).
		/// </summary>
		public Flowable EvaluateSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame saveCframe = cframe;
			Flowable results = null;
			// The segment runs from iseg up to exp and starts empty. Each call builds its own
			// atom, and the resuming promise calls this method again, so frames already returned
			// keep the prefix of their own call.
			SegmentAtom sa = new SegmentAtom(iseg,exp);
			// The frame binds the atom object itself, so the setEnd calls in the loop change the
			// prefix Slot1 denotes without adding another binding.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,(Flowable)sa));
			// After each failed position the prefix end moves to the new exp, so when the k-th
			// element is tried Slot1 covers the k-1 elements before it. Label 34 gets the frame
			// saved before Slot1 was bound, so the resumed search binds Slot1 afresh.
			for(;!(exp == Compound.nil);exp = exp.cdr,sa.setEnd(exp))
				if((results = EvaluateExpressionList(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return results.interleave(new GenericPromise(this, 34, new object[]{exp, iseg, saveCframe, env, globals}));
			// The loop only exits with exp equal to nil, and EvaluateExpressionList returns the
			// empty stream for nil. So a list with no matching element, or an empty list, yields
			// the empty stream here.
			return EvaluateExpressionList(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at the current position and, through label 33, adds Slot2 for the
		/// tail after it to each frame the element yields. nil yields the empty stream, which ends
		/// the search.
		/// </summary>
		public Flowable EvaluateExpressionList(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 33, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 33 lands here with the frame built for the matched element; exp is the tail after
		/// that element.
		/// </summary>
		public Flowable BindRestSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindRestSegmentFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegmentFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// The segment from exp to nil spans the whole tail, so when the matched element is
			// last Slot2 is an empty segment.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// An element goes on only when WfeHelper.wfeCheckExpression returns non-null, and that
		/// result is handled as a compound. Any other element yields the empty stream, which makes
		/// the search try the next position.
		/// </summary>
		public Flowable EvaluateSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateCompound((Compound)(object) exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the compound's head and, through label 32, binds the list after the head as
		/// Slot3. An empty compound yields nothing.
		/// </summary>
		public Flowable EvaluateCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 32, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindExpressionSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindExpressionSegmentFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindExpressionSegmentFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// For (< x y) the segment is (x y); a compound with only a head gives an empty Slot3.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Runs the head through the operator tests, then for each frame they return binds
		/// FunctionTwoSymbol through label 31. The head is therefore bound only after a test has
		/// accepted it.
		/// </summary>
		public Flowable EvaluateArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = null;
			result = EvaluateAndInterleave(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this, 31, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// The head is bound as it stands, so a typed expression stays typed in FunctionTwoSymbol
		/// even though the test looked inside it.
		/// </summary>
		public Flowable BindSexpValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Tests LessThanSymbol now and defers the rest through label 30. Label 30 tests
		/// GreaterThanSymbol, then chains to 29 (LessOrEqualSymbol), 28 (GreaterOrEqualSymbol) and
		/// 27 (IsSymbol), and interleave merges whatever each test returns.
		/// </summary>
		public Flowable EvaluateAndInterleave(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable result = null;
			result = MatchSymbolE(exp,cframe,env,globals);
			return result.interleave(new GenericPromise(this, 30, new object[]{exp, saveCframe, env, globals}));
		}
		/// <summary>
		/// Each MatchSymbol method accepts the head when it equals the symbol, or when it is a
		/// typed expression whose inner expression equals it, and returns the frame unchanged.
		/// Otherwise it returns the empty stream. The twenty tests differ only in the symbol and in
		/// which chain calls them.
		/// </summary>
		public Flowable MatchSymbolA(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.IsSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.IsSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolB(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolC(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolD(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Entry test of the EvaluateAndInterleave chain; the other four of this group run only
		/// through deferred labels.
		/// </summary>
		public Flowable MatchSymbolE(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Rebuilds the result from the bound segments: the operator value bound to
		/// FunctionTwoSymbol is applied to Slot3's operands, that result is wrapped through
		/// ParenSymbol, consed onto Slot2, and the whole is appended after Slot1. The outer
		/// function, PostDecrementSymbol here, is applied last. Every name must already be bound in
		/// env, which is why callers adjoin a match frame first.
		/// </summary>
		public Flowable ApplyCombinedSegments(Environment env,Globals globals) {
			// Worked case: Slot1 = (a), FunctionTwo = <, Slot3 = (x y), Slot2 = (b). Slot3 is
			// appended to nil and the bound operator is applied to it, giving r. (r) is passed to
			// ParenSymbol's value, giving p. p is consed onto (b), and (a) is appended in front,
			// so PostDecrementSymbol's value receives (a p b).
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
					env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
							env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))),
				(Flowable)null, globals);
		}
		/// <summary>
		/// Same split-and-match pipeline as EvaluateSequence, using the labels 21 to 25 chain and
		/// rebuilding through PostIncrementSymbol.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Environment env, Globals globals) {
			return EvaluateBodyFrom(exp, exp, PairFrame.nil, env, globals);
		}
		/// <summary>
		/// Closure 2's search: the same walk as EvaluateSequenceFrom, so Slot1 grows one element
		/// per failed position and a fresh segment is made per call.
		/// </summary>
		public Flowable EvaluateBodyFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable results = null;
			SegmentAtom sa = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,(Flowable)sa));
			// Label 25 restarts this search one element past a position that produced frames, from
			// the frame saved before Slot1 was bound.
			for(;!(exp == Compound.nil);exp = exp.cdr,sa.setEnd(exp))
				if((results = EvaluateBodySequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return results.interleave(new GenericPromise(this, 25, new object[]{exp, iseg, saveCframe, env, globals}));
			// Only reached once exp is nil, so this returns the empty stream.
			return EvaluateBodySequence(exp,cframe,env,globals);
		}
		/// <summary>
		/// Through label 24, each frame from the element gets Slot2 bound to the tail after it.
		/// </summary>
		public Flowable EvaluateBodySequence(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateBodyExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 24, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindBodySegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindBodySegmentFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindBodySegmentFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// The same compound check as EvaluateSexp; a rejected element makes the search move on.
		/// </summary>
		public Flowable EvaluateBodyExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateBodyList((Compound)(object) exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Through label 23, the operands after the head become Slot3.
		/// </summary>
		public Flowable EvaluateBodyList(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateBodyItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindBodyRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindBodyRestFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindBodyRestFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Through label 22, the accepted head becomes FunctionTwoSymbol.
		/// </summary>
		public Flowable EvaluateBodyItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = null;
			result = EvaluateBodyItemAndInterleave(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this, 22, new object[]{exp, env, globals}));
		}
		public Flowable BindBodyValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Closure 2 tests LessThanSymbol first via MatchSymbolJ. Labels 21, 20, 19 and 18 then
		/// test GreaterThanSymbol, LessOrEqualSymbol, GreaterOrEqualSymbol and IsSymbol through I,
		/// H, G and F.
		/// </summary>
		public Flowable EvaluateBodyItemAndInterleave(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable result = null;
			result = MatchSymbolJ(exp,cframe,env,globals);
			return result.interleave(new GenericPromise(this, 21, new object[]{exp, saveCframe, env, globals}));
		}
		public Flowable MatchSymbolF(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.IsSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.IsSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolG(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolH(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolI(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolJ(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same rebuild as ApplyCombinedSegments with PostIncrementSymbol as the outer function.
		/// </summary>
		public Flowable ApplyBodyCombination(Environment env,Globals globals) {
			// Needs all four names bound, so env must already carry a frame from a completed
			// match; apply and label 26 adjoin one first.
			return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
					env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
							env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))),
				(Flowable)null, globals);
		}
		/// <summary>
		/// Same pipeline again, using labels 12 to 16, rebuilt through DotSymbol.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals) {
			return EvaluateAlternativesFrom(exp, exp, PairFrame.nil, env, globals);
		}
		/// <summary>
		/// Closure 1's search. Its resume label is 16, and each element step binds Slot2 through
		/// label 15, Slot3 through 14 and the head through 13.
		/// </summary>
		public Flowable EvaluateAlternativesFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable results = null;
			SegmentAtom sa = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,(Flowable)sa));
			for(;!(exp == Compound.nil);exp = exp.cdr,sa.setEnd(exp))
				if((results = EvaluateAlternative(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return results.interleave(new GenericPromise(this, 16, new object[]{exp, iseg, saveCframe, env, globals}));
			// Reached only with exp equal to nil, so the result is the empty stream.
			return EvaluateAlternative(exp,cframe,env,globals);
		}
		public Flowable EvaluateAlternative(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateAlternativeSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindAlternativeRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindAlternativeRestFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindAlternativeRestFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// The same compound check as EvaluateSexp.
		/// </summary>
		public Flowable EvaluateAlternativeSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateAlternativeCompound((Compound)(object) exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateAlternativeCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateAlternativeArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindAlternativeSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindAlternativeSegmentFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindAlternativeSegmentFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateAlternativeArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = null;
			result = EvaluateAlternativeAndInterleave(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
		}
		public Flowable BindAlternativeValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Closure 1 tests LessThanSymbol first via MatchSymbolO. Labels 12, 11, 10 and 9 test
		/// GreaterThanSymbol, LessOrEqualSymbol, GreaterOrEqualSymbol and IsSymbol through N, M, L
		/// and K.
		/// </summary>
		public Flowable EvaluateAlternativeAndInterleave(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable result = null;
			result = MatchSymbolO(exp,cframe,env,globals);
			return result.interleave(new GenericPromise(this, 12, new object[]{exp, saveCframe, env, globals}));
		}
		public Flowable MatchSymbolK(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.IsSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.IsSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolL(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolM(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolN(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolO(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same rebuild with DotSymbol as the outer function.
		/// </summary>
		public Flowable ApplyAlternativeCombination(Environment env,Globals globals) {
			// For a split with an empty prefix, head >, operands (x) and tail (c), DotSymbol's
			// value receives (p c). Here p is ParenSymbol's value applied to the one-element list
			// holding the head's result on (x).
			return env.lookupVariable(OperatorSymbols.DotSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
					env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
							env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))),
				(Flowable)null, globals);
		}
		/// <summary>
		/// Same pipeline again, using labels 3 to 7, rebuilt through CastSymbol.
		/// </summary>
		public Flowable EvaluateListForm(Compound exp, Environment env, Globals globals) {
			return EvaluateListFormFrom(exp, exp, PairFrame.nil, env, globals);
		}
		/// <summary>
		/// Closure 0's search. It resumes through label 7, and each element step binds Slot2
		/// through label 6, Slot3 through 5 and the head through 4.
		/// </summary>
		public Flowable EvaluateListFormFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable results = null;
			SegmentAtom sa = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,(Flowable)sa));
			for(;!(exp == Compound.nil);exp = exp.cdr,sa.setEnd(exp))
				if((results = EvaluateListItem(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return results.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, saveCframe, env, globals}));
			// Reached only with exp equal to nil, so the result is the empty stream.
			return EvaluateListItem(exp,cframe,env,globals);
		}
		public Flowable EvaluateListItem(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateListSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindListItemSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindListItemSegmentFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindListItemSegmentFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// The same compound check as EvaluateSexp.
		/// </summary>
		public Flowable EvaluateListSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateListCompound((Compound)(object) exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateListCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil)
				return EvaluateListArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindListRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindListRestFrom(exp,exp,cframe,env,globals);
		}
		public Flowable BindListRestFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateListArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = null;
			result = EvaluateListAndInterleave(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}
		public Flowable BindListValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Closure 0 tests LessThanSymbol first via MatchSymbolT. Labels 3, 2, 1 and 0 then test
		/// GreaterThanSymbol, LessOrEqualSymbol, GreaterOrEqualSymbol and IsSymbol through S, R, Q
		/// and P.
		/// </summary>
		public Flowable EvaluateListAndInterleave(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame saveCframe = cframe;
			Flowable result = null;
			result = MatchSymbolT(exp,cframe,env,globals);
			return result.interleave(new GenericPromise(this, 3, new object[]{exp, saveCframe, env, globals}));
		}
		public Flowable MatchSymbolP(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.IsSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.IsSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolQ(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolR(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessOrEqualSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolS(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.GreaterThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolT(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(! exp.equalp(OperatorSymbols.LessThanSymbol))
				if(!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same rebuild with CastSymbol as the outer function.
		/// </summary>
		public Flowable ApplyListCombination(Environment env,Globals globals) {
			// The same rebuild with CastSymbol; the frame adjoined to env must bind Slot1, Slot2,
			// Slot3 and FunctionTwoSymbol.
			return env.lookupVariable(OperatorSymbols.CastSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((InternalFunction)Compound.appendFunc,
					env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
							env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Every promise and internal function made in this class carries one of labels 0 to 35,
		/// and the state layout depends on the label's role. Tests take {head, frame, env,
		/// globals}. Bind steps take {head or tail, env, globals} and receive the frame to extend
		/// as arg. Resume steps take {current exp, iseg, saved frame, env, globals}. Combination
		/// steps take {globals} and read the frame from arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label)
			{
			// Last test of closure 0's chain (IsSymbol); nothing is left to try after it, so it is
			// not interleaved.
			case 0:
				result = MatchSymbolP((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 1:
				result = MatchSymbolQ((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 2:
				result = MatchSymbolR((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			// Labels 3, 2 and 1 each test one symbol and defer the next lower label, ending at 0.
			case 3:
				result = MatchSymbolS((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			// Labels 4, 5 and 6 run in the order the flatmaps nest. The head is bound first on the
			// frame from the tests, then the operands, then the tail.
			case 4:
				result = BindListValue((Sexp)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 5:
				result = BindListRest((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 6:
				result = BindListItemSegment((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Skips past the position in state[0] and searches again with the saved frame, so the
			// new search's Slot1 reflects the later split.
			case 7:
				result = EvaluateListFormFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Rebuilds one match when apply was called with CallXOperatorSymbol. arg's head is
			// taken as the frame and extends the closure's env. The result passes through the
			// static InternalFunction.addjoinresult, so that field holds the environment of the
			// latest rebuild done here.
			case 8:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
				result = ApplyListCombination(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			// Labels 9 to 17 repeat the roles of 0 to 8 for closure 1, 18 to 26 for closure 2 and
			// 27 to 35 for closure 3, in the same order: four tests, three binds, one resume and
			// one rebuild.
			case 9:
				result = MatchSymbolK((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 10:
				result = MatchSymbolL((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 11:
				result = MatchSymbolM((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 12:
				result = MatchSymbolN((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 13:
				result = BindAlternativeValue((Sexp)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 14:
				result = BindAlternativeSegment((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 15:
				result = BindAlternativeRest((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 16:
				result = EvaluateAlternativesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 17:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
				result = ApplyAlternativeCombination(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 18:
				result = MatchSymbolF((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 19:
				result = MatchSymbolG((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 20:
				result = MatchSymbolH((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 21:
				result = MatchSymbolI((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 22:
				result = BindBodyValue((Sexp)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 23:
				result = BindBodyRest((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 24:
				result = BindBodySegment((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 25:
				result = EvaluateBodyFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 26:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
				result = ApplyBodyCombination(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 27:
				result = MatchSymbolA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 28:
				result = MatchSymbolB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 27, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 29:
				result = MatchSymbolC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 28, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 30:
				result = MatchSymbolD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 29, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			case 31:
				result = BindSexpValue((Sexp)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 32:
				result = BindExpressionSegment((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 33:
				result = BindRestSegment((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 34:
				result = EvaluateSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 35:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
				result = ApplyCombinedSegments(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			// A label not listed in the switch leaves result null.
			return result;
		}
		/// <summary>
		/// Private and set only by the constructor; apply reads it to choose a pipeline.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Matches args in the closure's env with the chosen pipeline. With matches, an ordinary
		/// call rebuilds from the first frame only. When exp is CallXOperatorSymbol, every frame is
		/// mapped lazily through the combination label, so each split yields its own result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable matches = null;
			switch (closureid)
			{
			// Closure 3 uses labels 27 to 35 and rebuilds through PostDecrementSymbol.
			case 3:
				matches = EvaluateSequence(args, env, globals);
				// The else belongs to the inner if: any exp other than CallXOperatorSymbol gets
				// one eager rebuild, and CallXOperatorSymbol gets the stream of all rebuilds.
				if(matches != KStream.theEmptyStream)
					if(exp != OperatorSymbols.CallXOperatorSymbol)
						result = ApplyCombinedSegments(env.adjoin((Frame)(object) matches.getHead()), globals);
					else
						result = matches.flatmap(new GenericInternalFunction(this, 35, new object[]{globals}));
				break;
			// Closure 2 uses labels 18 to 26 and rebuilds through PostIncrementSymbol.
			case 2:
				matches = EvaluateBody(args, env, globals);
				if(matches != KStream.theEmptyStream)
					if(exp != OperatorSymbols.CallXOperatorSymbol)
						result = ApplyBodyCombination(env.adjoin((Frame)(object) matches.getHead()), globals);
					else
						result = matches.flatmap(new GenericInternalFunction(this, 26, new object[]{globals}));
				break;
			// Closure 1 uses labels 9 to 17 and rebuilds through DotSymbol.
			case 1:
				matches = EvaluateAlternatives(args, env, globals);
				if(matches != KStream.theEmptyStream)
					if(exp != OperatorSymbols.CallXOperatorSymbol)
						result = ApplyAlternativeCombination(env.adjoin((Frame)(object) matches.getHead()), globals);
					else
						result = matches.flatmap(new GenericInternalFunction(this, 17, new object[]{globals}));
				break;
			// Closure 0 uses labels 0 to 8 and rebuilds through CastSymbol.
			case 0:
				matches = EvaluateListForm(args, env, globals);
				if(matches != KStream.theEmptyStream)
					if(exp != OperatorSymbols.CallXOperatorSymbol)
						result = ApplyListCombination(env.adjoin((Frame)(object) matches.getHead()), globals);
					else
						result = matches.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
				break;
			}
			// No split was found. A CallXOperatorSymbol request reports failure with the empty
			// stream, a symbol atom is returned unchanged, and anything else, including null,
			// raises UnknownErrorException. The exception carries the expression's text, or the
			// fixed message when exp is null.
			if(matches == KStream.theEmptyStream)
				if(exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
