/*
 * Matches an argument list against a pattern and rewrites each match into a call of one of four
 * outer operators. The pattern is a prefix segment, then an inner list headed by one of ten
 * operator symbols (AssignSymbol, AddAssignSymbol and the like), then a suffix segment; these are
 * recorded in a Frame as Slot1, FunctionTwo with Slot3, and Slot2. apply picks one of four
 * variants by closureid, runs that variant's matcher to get a stream of frames built with flatmap
 * and interleave, and then expands the template in the environment extended with a frame. The
 * continuations are GenericPromise and GenericInternalFunction objects that carry only this, a
 * label and an argument array, and call maps each label back to the method it stands for.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{    
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
/// <summary>
/// Each instance serves one variant chosen by closureid. It is also the target of every
/// continuation it creates, because each GenericPromise and GenericInternalFunction is built with
/// this and a label.
/// </summary>
public class FlowStage49 : ClosureAtom
{
	/// <summary>
	/// Entry for variant 1. It begins from the empty PairFrame and passes args both as the current
	/// position and as iseg, the start of the prefix segment, so the first prefix it tries is
	/// empty.
	/// </summary>
	public Flowable StartMatchVariant1(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		return MatchSegmentsVariant1(exp, exp, frame, env, globals);
	}
	/// <summary>
	/// Scans positions left to right for the keyword-headed element, with Slot1 bound to everything
	/// from iseg up to that position. It returns at the first position that yields frames and
	/// leaves the later positions to label 54, which restarts this method one element further on.
	/// </summary>
	public Flowable MatchSegmentsVariant1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// start is the frame before Slot1 is added. Label 54 resumes from it, so a later attempt
		// binds its own Slot1 instead of adding a second one on top.
		Frame start = cframe;
		Flowable matches = null;
		// The segment starts empty, with both ends at iseg, and setEnd moves its end after each
		// position that fails.
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, (Flowable)segment));
		// The step moves exp first and then sets the segment end to the new exp, so at each test
		// Slot1 covers exactly the elements before exp. For (a b (k x) c), if a and b fail, the
		// test at (k x) runs with Slot1 covering a b.
		for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			if ((matches = MatchElementsVariant1(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return matches.interleave(new GenericPromise(this, 54, new object[]{exp, iseg, start, env, globals}));
		// Reached only when no position matched. By then exp is nil, so this call returns the
		// empty stream.
		return MatchElementsVariant1(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at exp.car; for each frame that succeeds, label 53 binds Slot2 to the
	/// list after that element. A nil position has no element and yields the empty stream.
	/// </summary>
	public Flowable MatchElementsVariant1(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchElementVariant1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 53, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Target of label 53; it passes exp for both list arguments of the core method.
	/// </summary>
	public Flowable BindSegmentEntryVariant1(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentCoreVariant1(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot2 to a segment running from exp to nil, which is every remaining outer element,
	/// possibly none. The extended frame is itself the single result. For (a b (k x) c), Slot2
	/// covers c.
	/// </summary>
	public Flowable BindSegmentCoreVariant1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// The element is matched further only when wfeCheckExpression returns non-null. That result is
	/// cast to Compound, so it must be a list; a null result makes this position fail with the
	/// empty stream.
	/// </summary>
	public Flowable MatchElementVariant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementListVariant1((Compound)exp, cframe, env, globals); else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The inner list must not be empty. Its head is tested against the keywords and, for each
	/// success, label 52 binds Slot3 to the items after the head. An empty inner list fails.
	/// </summary>
	public Flowable MatchElementListVariant1(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchSingleElementVariant1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 52, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Target of label 52; it passes exp for both list arguments of the core method.
	/// </summary>
	public Flowable BindEmptySegmentVariant1(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindEmptySegmentCoreVariant1(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot3 to the inner list's tail up to nil. For (k x y) it covers x y; for (k) it is
	/// empty, which still counts as a match.
	/// </summary>
	public Flowable BindEmptySegmentCoreVariant1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Runs the keyword checks on the head item and, for each frame they produce, label 51 binds
	/// FunctionTwo to that item.
	/// </summary>
	public Flowable MatchSingleElementVariant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchDatumVariant1(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 51, new object[]{exp, env, globals}));
	}
	/// <summary>
	/// FunctionTwo gets the head item as it was found, so a typed expression is bound with its
	/// wrapper and not only its inner symbol.
	/// </summary>
	public Flowable BindDatumVariant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable)exp));
		return cframe;
	}
	/// <summary>
	/// Starts the chain with CheckKeyword10 and joins it by interleave to label 50. Label 50 runs
	/// CheckKeyword9 and defers label 49, and so on down to label 42, which runs CheckKeyword1 with
	/// nothing after it. The promises hold only a label and its arguments, so each later check runs
	/// when call reaches that label.
	/// </summary>
	public Flowable MatchDatumVariant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckKeyword10Variant1(exp, cframe, env, globals).interleave(new GenericPromise(this, 50, new object[]{exp, cframe, env, globals}));
	}
	/// <summary>
	/// Succeeds when exp equals the symbol, or is a typed expression whose inner expression equals
	/// it. Success returns the frame unchanged as the one result; failure returns the empty stream.
	/// It is reached through label 42, the end of the chain.
	/// </summary>
	public Flowable CheckKeyword1Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// typedExpressionp is tested before getExpression, so getExpression runs only for typed
		// expressions and only after the direct comparison has failed.
		if (!exp.equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 43, which interleaves it with label 42.
	/// </summary>
	public Flowable CheckKeyword2Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 44, which interleaves it with label 43.
	/// </summary>
	public Flowable CheckKeyword3Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 45, which interleaves it with label 44.
	/// </summary>
	public Flowable CheckKeyword4Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 46, which interleaves it with label 45.
	/// </summary>
	public Flowable CheckKeyword5Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 47, which interleaves it with label 46.
	/// </summary>
	public Flowable CheckKeyword6Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 48, which interleaves it with label 47.
	/// </summary>
	public Flowable CheckKeyword7Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AddAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AddAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 49, which interleaves it with label 48.
	/// </summary>
	public Flowable CheckKeyword8Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Reached through label 50, which interleaves it with label 49.
	/// </summary>
	public Flowable CheckKeyword9Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Head of the variant-1 chain; MatchDatumVariant1 calls it directly rather than through a
	/// label.
	/// </summary>
	public Flowable CheckKeyword10Variant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Builds the first operator (BitOr here) applied to: Slot1, then a single list holding Paren applied to (FunctionTwo
	/// applied to Slot3), then Slot2. The value bound to FunctionTwoSymbol, which is the matched
	/// keyword item, is itself applied as a function. Each value is looked up in the environment
	/// extended with the match frame.
	/// </summary>
	public Flowable ExpandTemplateVariant1(Environment env, Globals globals) {
		// Slot1 and Slot2 are spliced in with appendFunc, while the Paren result goes in as one
		// item with consFunc, and each list is closed with nil. With Slot1 = a b, FunctionTwo = k,
		// Slot3 = x and Slot2 = c, the outer function receives a, b, the Paren result and c, and
		// Paren receives the one result of k applied to x.
		return env.lookupVariable(Operators[0]).apply(
			env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
				env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
					env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
						env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil),
					(Flowable)null, globals).cross(Compound.consFunc,
						env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil))),
			(Flowable)null, globals);
	}
	/// <summary>
	/// Entry for variant 2. It works like variant 1 but uses its own labels, 28 to 41, and the
	/// outer function Operators[1].
	/// </summary>
	public Flowable StartMatchVariant2(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		return MatchSegmentsVariant2(exp, exp, frame, env, globals);
	}
	/// <summary>
	/// Prefix scan of variant 2; label 40 resumes it one element past a position that matched.
	/// </summary>
	public Flowable MatchSegmentsVariant2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Frame without Slot1, saved for the resume through label 40.
		Frame start = cframe;
		Flowable matches = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, (Flowable)segment));
		// Same stepping as variant 1: at each test, Slot1 covers the elements before exp.
		for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			if ((matches = MatchElementsVariant2(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return matches.interleave(new GenericPromise(this, 40, new object[]{exp, iseg, start, env, globals}));
		// Reached only with exp at nil, so it gives the empty stream.
		return MatchElementsVariant2(exp, cframe, env, globals);
	}
	/// <summary>
	/// Element match, followed by label 39, which binds Slot2 to the outer tail.
	/// </summary>
	public Flowable MatchElementsVariant2(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchElementVariant2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	public Flowable BindSegmentEntryVariant2(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentCoreVariant2(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot2 to every outer element after the matched one, possibly none.
	/// </summary>
	public Flowable BindSegmentCoreVariant2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// A position whose element wfeCheckExpression rejects with null fails here.
	/// </summary>
	public Flowable MatchElementVariant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementListVariant2((Compound)exp, cframe, env, globals); else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Checks the head keyword; label 38 then binds Slot3 to the inner tail. An empty inner list
	/// fails.
	/// </summary>
	public Flowable MatchElementListVariant2(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchSingleElementVariant2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	public Flowable BindEmptySegmentVariant2(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindEmptySegmentCoreVariant2(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot3 to the inner tail after the keyword, possibly empty.
	/// </summary>
	public Flowable BindEmptySegmentCoreVariant2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// After each successful check, label 37 binds FunctionTwo to the head item.
	/// </summary>
	public Flowable MatchSingleElementVariant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchDatumVariant2(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[]{exp, env, globals}));
	}
	public Flowable BindDatumVariant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable)exp));
		return cframe;
	}
	/// <summary>
	/// Chain start for variant 2. CheckKeyword10 runs here, then labels 36 down to 28 run
	/// CheckKeyword9 down to CheckKeyword1.
	/// </summary>
	public Flowable MatchDatumVariant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckKeyword10Variant2(exp, cframe, env, globals).interleave(new GenericPromise(this, 36, new object[]{exp, cframe, env, globals}));
	}
	/// <summary>
	/// Reached through label 28, the end of the variant-2 chain.
	/// </summary>
	public Flowable CheckKeyword1Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword2Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword3Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword4Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword5Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword6Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword7Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AddAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AddAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword8Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword9Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Called directly; the rest of the variant-2 chain hangs off label 36.
	/// </summary>
	public Flowable CheckKeyword10Variant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Same shape as variant 1, with the second operator (LogicalAnd here) as the outer function.
	/// </summary>
	public Flowable ExpandTemplateVariant2(Environment env, Globals globals) {
		// Same splice as variant 1; only the outer function differs.
		return env.lookupVariable(Operators[1]).apply(
			env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
				env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
					env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
						env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil),
					(Flowable)null, globals).cross(Compound.consFunc,
						env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil))),
			(Flowable)null, globals);
	}
	/// <summary>
	/// Entry for variant 3, with labels 14 to 27 and the outer function Operators[2].
	/// </summary>
	public Flowable StartMatchVariant3(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		return MatchSegmentsVariant3(exp, exp, frame, env, globals);
	}
	/// <summary>
	/// Prefix scan of variant 3; label 26 resumes it past a position that matched.
	/// </summary>
	public Flowable MatchSegmentsVariant3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Frame without Slot1, saved for the resume through label 26.
		Frame start = cframe;
		Flowable matches = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, (Flowable)segment));
		// Slot1 covers the elements before exp at each test, as in variant 1.
		for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			if ((matches = MatchElementsVariant3(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return matches.interleave(new GenericPromise(this, 26, new object[]{exp, iseg, start, env, globals}));
		// Reached only with exp at nil, so it gives the empty stream.
		return MatchElementsVariant3(exp, cframe, env, globals);
	}
	/// <summary>
	/// Element match, followed by label 25 for the Slot2 binding.
	/// </summary>
	public Flowable MatchElementsVariant3(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchElementVariant3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	public Flowable BindSegmentEntryVariant3(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentCoreVariant3(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot2 to the outer elements after the matched one.
	/// </summary>
	public Flowable BindSegmentCoreVariant3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// A null result from wfeCheckExpression fails this position.
	/// </summary>
	public Flowable MatchElementVariant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementListVariant3((Compound)exp, cframe, env, globals); else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Checks the head keyword, then label 24 binds Slot3; an empty inner list fails.
	/// </summary>
	public Flowable MatchElementListVariant3(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchSingleElementVariant3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	public Flowable BindEmptySegmentVariant3(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindEmptySegmentCoreVariant3(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot3 to the inner tail after the keyword, possibly empty.
	/// </summary>
	public Flowable BindEmptySegmentCoreVariant3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Label 23 binds FunctionTwo after each successful check.
	/// </summary>
	public Flowable MatchSingleElementVariant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchDatumVariant3(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[]{exp, env, globals}));
	}
	public Flowable BindDatumVariant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable)exp));
		return cframe;
	}
	/// <summary>
	/// Chain start for variant 3. CheckKeyword10 runs here, then labels 22 down to 14 run
	/// CheckKeyword9 down to CheckKeyword1.
	/// </summary>
	public Flowable MatchDatumVariant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckKeyword10Variant3(exp, cframe, env, globals).interleave(new GenericPromise(this, 22, new object[]{exp, cframe, env, globals}));
	}
	/// <summary>
	/// Reached through label 14, the end of the variant-3 chain.
	/// </summary>
	public Flowable CheckKeyword1Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword2Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword3Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword4Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword5Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword6Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword7Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AddAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AddAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword8Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword9Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Called directly; the rest of the variant-3 chain hangs off label 22.
	/// </summary>
	public Flowable CheckKeyword10Variant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Same shape as variant 1, with the third operator (LogicalOr here) as the outer function.
	/// </summary>
	public Flowable ExpandTemplateVariant3(Environment env, Globals globals) {
		// The outer symbol comes from the virtual Operators property, so a subclass that overrides
		// it changes which function is looked up here.
		return env.lookupVariable(Operators[2]).apply(
			env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
				env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
					env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
						env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil),
					(Flowable)null, globals).cross(Compound.consFunc,
						env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil))),
			(Flowable)null, globals);
	}
	/// <summary>
	/// Entry for variant 4, with labels 0 to 13 and the outer function Operators[3].
	/// </summary>
	public Flowable StartMatchVariant4(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		return MatchSegmentsVariant4(exp, exp, frame, env, globals);
	}
	/// <summary>
	/// Prefix scan of variant 4; label 12 resumes it past a position that matched.
	/// </summary>
	public Flowable MatchSegmentsVariant4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Frame without Slot1, saved for the resume through label 12.
		Frame start = cframe;
		Flowable matches = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, (Flowable)segment));
		// Slot1 covers the elements before exp at each test, as in variant 1.
		for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			if ((matches = MatchElementsVariant4(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return matches.interleave(new GenericPromise(this, 12, new object[]{exp, iseg, start, env, globals}));
		// Reached only with exp at nil, so it gives the empty stream.
		return MatchElementsVariant4(exp, cframe, env, globals);
	}
	/// <summary>
	/// Element match, followed by label 11 for the Slot2 binding.
	/// </summary>
	public Flowable MatchElementsVariant4(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchElementVariant4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	public Flowable BindSegmentEntryVariant4(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentCoreVariant4(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot2 to the outer elements after the matched one.
	/// </summary>
	public Flowable BindSegmentCoreVariant4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// A null result from wfeCheckExpression fails this position.
	/// </summary>
	public Flowable MatchElementVariant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementListVariant4((Compound)exp, cframe, env, globals); else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Checks the head keyword, then label 10 binds Slot3; an empty inner list fails.
	/// </summary>
	public Flowable MatchElementListVariant4(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil)
			return MatchSingleElementVariant4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
		else return KStream.theEmptyStream;
	}
	public Flowable BindEmptySegmentVariant4(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindEmptySegmentCoreVariant4(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Slot3 to the inner tail after the keyword, possibly empty.
	/// </summary>
	public Flowable BindEmptySegmentCoreVariant4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Label 9 binds FunctionTwo after each successful check.
	/// </summary>
	public Flowable MatchSingleElementVariant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchDatumVariant4(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
	}
	public Flowable BindDatumVariant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable)exp));
		return cframe;
	}
	/// <summary>
	/// Chain start for variant 4. CheckKeyword10 runs here, then labels 8 down to 0 run
	/// CheckKeyword9 down to CheckKeyword1.
	/// </summary>
	public Flowable MatchDatumVariant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckKeyword10Variant4(exp, cframe, env, globals).interleave(new GenericPromise(this, 8, new object[]{exp, cframe, env, globals}));
	}
	/// <summary>
	/// Reached through label 0, the end of the variant-4 chain.
	/// </summary>
	public Flowable CheckKeyword1Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitOrAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword2Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitXorAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword3Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.BitAndAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword4Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftRightAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword5Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.ShiftLeftAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword6Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.SubtractAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword7Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AddAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AddAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword8Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.DivideAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable CheckKeyword9Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.MultiplyAssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Called directly; the rest of the variant-4 chain hangs off label 8.
	/// </summary>
	public Flowable CheckKeyword10Variant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((Sexp)OperatorSymbols.AssignSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)OperatorSymbols.AssignSymbol)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Same shape as variant 1, with the fourth operator (Conditional here) as the outer function.
	/// </summary>
	public Flowable ExpandTemplateVariant4(Environment env, Globals globals) {
		// Same splice as variant 1, with Operators[3] as the outer function.
		return env.lookupVariable(Operators[3]).apply(
			env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
				env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
					env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
						env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil),
						(Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil),
					(Flowable)null, globals).cross(Compound.consFunc,
						env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, (Flowable)Compound.nil))),
			(Flowable)null, globals);
	}
	/// <summary>
	/// Maps every continuation label back to its method, in four blocks of fourteen: 0 to 13 for
	/// variant 4, 14 to 27 for variant 3, 28 to 41 for variant 2, and 42 to 55 for variant 1.
	/// Within a block, offset 0 runs CheckKeyword1 alone. Offsets 1 to 8 each run one check
	/// interleaved with a promise for the label below. Offset 9 binds FunctionTwo, 10 binds Slot3,
	/// 11 binds Slot2, 12 resumes the prefix scan and 13 expands the template.
	/// </summary>
	public override
	Flowable call(int label,object[] state, Sexp arg) {
		// The casts depend on each label's state layout. Check labels read item, frame, env and
		// globals. Bind labels read item, env and globals and take the frame from arg. Resume
		// labels read five entries, and expand labels read only globals.
		Flowable __r= null;
		// A label outside 0 to 55 matches no case and leaves __r null.
		switch (label) {
			 // End of the variant-4 keyword chain; CheckKeyword1 has no further alternative to
			 // defer.
			 case 0: __r= CheckKeyword1Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
			 // Each case from here to label 8 runs one check and interleaves it with a promise for
			 // the label just below, which keeps the chain order from CheckKeyword10 down to
			 // CheckKeyword1.
			 case 1: __r= CheckKeyword2Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 2: __r= CheckKeyword3Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 3: __r= CheckKeyword4Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 4: __r= CheckKeyword5Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 5: __r= CheckKeyword6Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,4,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 6: __r= CheckKeyword7Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,5,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 7: __r= CheckKeyword8Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,6,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 8: __r= CheckKeyword9Variant4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,7,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 // Flatmap targets take the frame from arg, the stream item being continued, and the
			 // list or item from state.
			 case 9: __r= BindDatumVariant4((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 10: __r= BindEmptySegmentVariant4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 11: __r= BindSegmentEntryVariant4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 // Resumes the variant-4 prefix scan one element past the position that already
			 // matched, from the saved frame without Slot1; this produces the later alternatives.
			 case 12: __r= MatchSegmentsVariant4((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
			 // The head of arg is taken as the frame. The environment extended with it is stored
			 // in InternalFunction.addjoinresult and then passed to the expander. env is the
			 // inherited member, since call has no env parameter.
			 case 13: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());__r= ExpandTemplateVariant4(InternalFunction.addjoinresult,(Globals)state[0]); break;
			 // The variant-3 block starts here, with the same layout as labels 0 to 13.
			 case 14: __r= CheckKeyword1Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
			 case 15: __r= CheckKeyword2Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,14,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 16: __r= CheckKeyword3Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,15,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 17: __r= CheckKeyword4Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,16,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 18: __r= CheckKeyword5Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,17,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 19: __r= CheckKeyword6Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,18,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 20: __r= CheckKeyword7Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,19,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 21: __r= CheckKeyword8Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,20,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 22: __r= CheckKeyword9Variant3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,21,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 23: __r= BindDatumVariant3((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 24: __r= BindEmptySegmentVariant3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 25: __r= BindSegmentEntryVariant3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 // Resumes the variant-3 prefix scan past the matched position.
			 case 26: __r= MatchSegmentsVariant3((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
			 // Expands variant 3 for one frame of the match stream.
			 case 27: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());__r= ExpandTemplateVariant3(InternalFunction.addjoinresult,(Globals)state[0]); break;
			 // The variant-2 block starts here, with the same layout.
			 case 28: __r= CheckKeyword1Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
			 case 29: __r= CheckKeyword2Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,28,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 30: __r= CheckKeyword3Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,29,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 31: __r= CheckKeyword4Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,30,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 32: __r= CheckKeyword5Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,31,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 33: __r= CheckKeyword6Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,32,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 34: __r= CheckKeyword7Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,33,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 35: __r= CheckKeyword8Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,34,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 36: __r= CheckKeyword9Variant2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,35,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 37: __r= BindDatumVariant2((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 38: __r= BindEmptySegmentVariant2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 39: __r= BindSegmentEntryVariant2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 // Resumes the variant-2 prefix scan past the matched position.
			 case 40: __r= MatchSegmentsVariant2((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
			 // Expands variant 2 for one frame of the match stream.
			 case 41: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());__r= ExpandTemplateVariant2(InternalFunction.addjoinresult,(Globals)state[0]); break;
			 // The variant-1 block starts here, with the same layout.
			 case 42: __r= CheckKeyword1Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
			 case 43: __r= CheckKeyword2Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,42,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 44: __r= CheckKeyword3Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,43,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 45: __r= CheckKeyword4Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,44,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 46: __r= CheckKeyword5Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,45,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 47: __r= CheckKeyword6Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,46,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 48: __r= CheckKeyword7Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,47,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 49: __r= CheckKeyword8Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,48,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 50: __r= CheckKeyword9Variant1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,49,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]})); break;
			 case 51: __r= BindDatumVariant1((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 52: __r= BindEmptySegmentVariant1((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 case 53: __r= BindSegmentEntryVariant1((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			 // Resumes the variant-1 prefix scan past the matched position.
			 case 54: __r= MatchSegmentsVariant1((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
			 // Expands variant 1 for one frame of the match stream.
			 case 55: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());__r= ExpandTemplateVariant1(InternalFunction.addjoinresult,(Globals)state[0]); break;
		}
		return __r;
	}
	/// <summary>
	/// Chooses the variant in apply: 3 is variant 1, 2 is variant 2, 1 is variant 3 and 0 is
	/// variant 4.
	/// </summary>
	private int closureid=0;
	/// <summary>
	/// The outer functions of variants 1 to 4. The stages of the other precedence levels
	/// (FlowStage50 to FlowStage52) are this stage with their own four operators.
	/// </summary>
	protected virtual SymbolAtom[] Operators { get { return new SymbolAtom[] { OperatorSymbols.BitOrSymbol, OperatorSymbols.LogicalAndSymbol, OperatorSymbols.LogicalOrSymbol, OperatorSymbols.ConditionalSymbol }; } }
	/// <summary>
	/// Passes env to the base class and keeps cid as closureid. globals is not stored, because
	/// apply and call receive it on each invocation.
	/// </summary>
	public FlowStage49(int cid,Environment env, Globals globals):base(env) {
		closureid=cid;
	}
    /// <summary>
    /// Matches args with the variant that closureid selects and turns the match into an expansion.
    /// exp selects the form of the result: CallXOperatorSymbol asks for a stream, and anything else
    /// asks for a single expansion or, when nothing matches, serves as the fallback value.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
	// For a closureid outside 0 to 3, mask stays null; neither the switch nor the final test then
	// sets result, and null is returned.
	Flowable mask= null;
	switch(closureid) {
		// Case 3 drives variant 1 with Operators[0]. The cases run from 3 down to 0 while the
		// variants run from 1 to 4.
		case  3:
		    mask = StartMatchVariant1(args, env, globals);
		    // On a match with any exp other than CallXOperatorSymbol, only the first frame, taken
		    // with getHead, is expanded, and later frames are not used. With CallXOperatorSymbol,
		    // the whole stream goes through flatmap with label 55, giving one expansion per frame.
		    if(mask!=KStream.theEmptyStream)
		      if(exp!=OperatorSymbols.CallXOperatorSymbol)
		        result = ExpandTemplateVariant1(env.adjoin((Frame)mask.getHead()), globals);
		      else
		        result = mask.flatmap(new GenericInternalFunction(this,55,new object[]{globals}));
		    break;
		// Variant 2, with outer function Operators[1] and expand label 41.
		case  2:
		    mask = StartMatchVariant2(args, env, globals);
		    if(mask!=KStream.theEmptyStream)
		      if(exp!=OperatorSymbols.CallXOperatorSymbol)
		        result = ExpandTemplateVariant2(env.adjoin((Frame)mask.getHead()), globals);
		      else
		        result = mask.flatmap(new GenericInternalFunction(this,41,new object[]{globals}));
		    break;
		// Variant 3, with outer function Operators[2] and expand label 27.
		case  1:
		    mask = StartMatchVariant3(args, env, globals);
		    if(mask!=KStream.theEmptyStream)
		      if(exp!=OperatorSymbols.CallXOperatorSymbol)
		        result = ExpandTemplateVariant3(env.adjoin((Frame)mask.getHead()), globals);
		      else
		        result = mask.flatmap(new GenericInternalFunction(this,27,new object[]{globals}));
		    break;
		// Variant 4, with outer function Operators[3] and expand label 13.
		case  0:
		    mask = StartMatchVariant4(args, env, globals);
		    if(mask!=KStream.theEmptyStream)
		      if(exp!=OperatorSymbols.CallXOperatorSymbol)
		        result = ExpandTemplateVariant4(env.adjoin((Frame)mask.getHead()), globals);
		      else
		        result = mask.flatmap(new GenericInternalFunction(this,13,new object[]{globals}));
		    break;
	}
	// When nothing matched, a CallXOperatorSymbol request gets the empty stream and a SymbolAtom
	// exp is returned unchanged. Anything else, including null, raises UnknownErrorException with
	// exp's text, or the fixed message when exp is null.
	if(mask==KStream.theEmptyStream) if(exp==OperatorSymbols.CallXOperatorSymbol) result = KStream.theEmptyStream; else if(exp is SymbolAtom) result = exp; else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
	// After a match, result holds either the single expansion or the flatmapped stream of
	// expansions.
	return result;
    }}
}
