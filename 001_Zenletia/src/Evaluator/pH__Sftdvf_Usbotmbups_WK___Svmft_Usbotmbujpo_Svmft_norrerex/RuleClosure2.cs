/*
 * Implements a pattern-matching closure. Its apply picks one of four rule bodies by closureid, and
 * each body is guarded by a matcher chain that turns the argument list into a binding frame or the
 * empty stream. The matchers pass a Frame down through small methods, each checking one piece and
 * adding a binding. Alternative operators are tried by interleaving streams, and later steps run
 * per frame through flatmap. Deferred steps are GenericPromise or GenericInternalFunction objects
 * carrying a numeric label and captured state, which come back into call, where the label picks
 * the continuation. A matched frame is adjoined to the closure's environment before a body reads
 * bindings by symbol, and a failed match falls back to the call expression, an empty stream or an
 * exception.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;

using System;

/// <summary>
/// Each instance serves one closureid, fixed at construction; the environment given to the
/// constructor goes to the base class and is the env that matched frames are later adjoined to.
/// </summary>
public class RuleClosure2: ClosureAtom
{

	/// <summary>
	/// Matcher for closureid 3: the argument list must hold exactly one element, else the empty
	/// stream. Matching starts from the empty frame PairFrame.nil.
	/// </summary>
	public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		return MatchSingleExpression(exp.car, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Accepts the element only if WfeHelper recognises it as a functor expression headed by
	/// ArrayAmpersand; exp is reassigned to the checked result, whose cdr holds the operands.
	/// </summary>
	public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayAmpersand)) != null)
		return BindRemainingArguments(((Compound) exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// The first operand is bound to TypeKeyword, and having no operands gives the empty stream.
	/// Whatever follows it, possibly nothing, goes to BindSegmentTail.
	/// </summary>
	public Flowable BindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, ((Flowable) exp.car)));
			exp = exp.cdr;
		}
		else
		return KStream.theEmptyStream;
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Binds Rest to a segment over all remaining operands, so for operands (t a b) TypeKeyword is
	/// t and Rest covers (a b). The returned frame is the successful match.
	/// </summary>
	public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable) new SegmentAtom(exp, Compound.nil))));
		return cframe;
	}

	/// <summary>
	/// Body for closureid 3: looks up the function bound to GetBasicType and applies it to a
	/// one-element list holding the TypeKeyword value, so env must already carry the matched frame.
	/// </summary>
	public Flowable ApplyListConstructor(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.GetBasicType).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).cross(Compound.consFunc, Compound.nil), null, globals);
	}

	/// <summary>
	/// Matcher for closureid 2: exactly one argument, bound to NonArrayType; any other count yields
	/// the empty stream.
	/// </summary>
	public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NonArrayType, ((Flowable) exp.car)));
			return cframe;
		}
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Body for closureid 2: returns the matched argument as bound.
	/// </summary>
	public Flowable LookupBoundVariable(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.NonArrayType);
	}

	/// <summary>
	/// Matcher for closureid 1: the first argument is skipped without any check and exactly one
	/// more must follow, so for (p q) matching goes on with q, and any count other than two gives
	/// the empty stream.
	/// </summary>
	public Flowable MatchTwoArgumentForm(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil)
		exp = exp.cdr;
		else
		return KStream.theEmptyStream;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		return MatchSingleFunctorExpression(exp.car, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// The argument must be a functor expression headed by AssignOperator; its operands go on to
	/// MatchBindingPair.
	/// </summary>
	public Flowable MatchSingleFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignOperator)) != null)
		return MatchBindingPair(((Compound) exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// The first operand becomes LeftSideSymbol, and exactly one operand must follow it; that
	/// second operand is the expression tested for an operator form.
	/// </summary>
	public Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSideSymbol, ((Flowable) exp.car)));
			exp = exp.cdr;
		}
		else
		return KStream.theEmptyStream;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		return MatchCheckedExpression(exp.car, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// The right-hand operand must pass wfeCheckExpression; its result is then read as a list whose
	/// car is the operator and whose cdr holds the two operands.
	/// </summary>
	public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
		return FlatmapArguments(((Compound) exp), cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Tries the operator alternatives on the car, then for each surviving frame runs continuation
	/// 14, which is MatchAssertionForm on the operands. An empty list gives the empty stream.
	/// </summary>
	public Flowable FlatmapArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable s = EvaluateAndFlatmap(exp.car, cframe, env, globals);RuleClosure2 self = this;
			return s.flatmap(new GenericInternalFunction(self, 14, exp.cdr, env, globals));
		}
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Needs exactly two operands, the first equalp to the value already bound as LeftSideSymbol,
	/// and binds the second as RightSide. Example: for (AssignOperator v (PlusOperator v w)) the
	/// frame ends with LeftSideSymbol v, OperatorKeyword PlusOperator and RightSide w; with u in
	/// place of the inner v, the match gives the empty stream unless u equalp v.
	/// </summary>
	public Flowable MatchAssertionForm(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		if (!cframe.getBinding(SymbolCatalog.LeftSideSymbol).firstValue().equalp(exp.car))
		return KStream.theEmptyStream;
		else
		{
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSide, ((Flowable) exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Runs the operator alternatives, then continuation 13 binds the operator expression into each
	/// successful frame.
	/// </summary>
	public Flowable EvaluateAndFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable result = null;
		result = InterleaveWithPromise(exp, cframe, env, globals);
		Flowable s = result;RuleClosure2 self = this;
		return s.flatmap(new GenericInternalFunction(self, 13, exp, env, globals));
	}

	/// <summary>
	/// Stores the operator exactly as written, including any typed wrapper, under OperatorKeyword,
	/// where ApplyQueryRule reads it back.
	/// </summary>
	public Flowable BindExpressionToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.OperatorKeyword, ((Flowable) exp)));
		return cframe;
	}

	/// <summary>
	/// Starts the alternative chain for closureid 1: PlusOperator is tested now and the label 12
	/// promise defers the rest, so through labels 12, 11, 10 and 9 the tested symbols are
	/// PlusOperator, MinusOperator, MulOperator, DivideOperator and DivOperator. interleave merges
	/// the frames from all alternatives into one stream; the promise captures the incoming frame.
	/// </summary>
	public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame __Frame = cframe;Flowable result = null;
		result = ExpectKeywordFive(exp, cframe, env, globals);
		Flowable s = result;RuleClosure2 self = this;
		return s.interleave(new GenericPromise(self, 12, exp, __Frame, env, globals));
	}

	/// <summary>
	/// Each ExpectKeyword method passes the frame through when exp is the given operator symbol
	/// itself or a typed expression whose inner expression is that symbol, and yields the empty
	/// stream otherwise; the two nested ifs together make that either-or test.
	/// </summary>
	public Flowable ExpectKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.DivOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DivOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.DivideOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DivideOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordThree(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.MulOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.MulOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordFour(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.MinusOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.MinusOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	/// <summary>
	/// First alternative of the closureid 1 chain, tested directly rather than through a promise.
	/// </summary>
	public Flowable ExpectKeywordFive(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.PlusOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.PlusOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	/// <summary>
	/// Body for closureid 1: takes the operator bound as OperatorKeyword as a string, appends the
	/// EqualsSign atom, makes a symbol of that, applies the symbol to the list (LeftSideSymbol
	/// RightSide), and passes that result with env.optimize() to the function bound as Eval. Every
	/// lookup needs the matched frame adjoined to env.
	/// </summary>
	public Flowable ApplyQueryRule(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.StringToSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolToString).apply(env.lookupVariable(SymbolCatalog.OperatorKeyword).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, VisualBasicAtoms.EqualsSign.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.LeftSideSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RightSide).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.optimize().cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	/// <summary>
	/// Matcher for closureid 0: the first argument must be CSharpTarget, bare or inside a typed
	/// expression, and exactly one more argument must follow. After that the shape matches
	/// closureid 1, with a different set of operators.
	/// </summary>
	public Flowable MatchRuleHead(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil)
		{
			if (!exp.car.equalp(SymbolCatalog.CSharpTarget))if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(SymbolCatalog.CSharpTarget))
			return KStream.theEmptyStream;
			exp = exp.cdr;
		}
		else
		return KStream.theEmptyStream;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		return MatchRuleBody(exp.car, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Same AssignOperator check as MatchSingleFunctorExpression.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignOperator)) != null)
		return MatchRuleTail(((Compound) exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds LeftSideSymbol and requires exactly one remaining operand.
	/// </summary>
	public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSideSymbol, ((Flowable) exp.car)));
			exp = exp.cdr;
		}
		else
		return KStream.theEmptyStream;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		return MatchRuleCheck(exp.car, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	public Flowable MatchRuleCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Same check as MatchCheckedExpression, continuing into the closureid 0 operator chain.
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
		return FlatmapRuleClauses(((Compound) exp), cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Continuation 7 is BindFrameMatch on the operands, run once for each frame the operator
	/// alternatives produce.
	/// </summary>
	public Flowable FlatmapRuleClauses(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable s = EvaluateRuleWithPromise(exp.car, cframe, env, globals);RuleClosure2 self = this;
			return s.flatmap(new GenericInternalFunction(self, 7, exp.cdr, env, globals));
		}
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same rule as MatchAssertionForm: two operands, the first equalp to the LeftSideSymbol value,
	/// the second bound as RightSide.
	/// </summary>
	public Flowable BindFrameMatch(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		if (!cframe.getBinding(SymbolCatalog.LeftSideSymbol).firstValue().equalp(exp.car))
		return KStream.theEmptyStream;
		else
		{
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSide, ((Flowable) exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Continuation 6 binds the operator into each surviving frame.
	/// </summary>
	public Flowable EvaluateRuleWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable result = null;
		result = EvaluateInterleaved(exp, cframe, env, globals);
		Flowable s = result;RuleClosure2 self = this;
		return s.flatmap(new GenericInternalFunction(self, 6, exp, env, globals));
	}

	public Flowable BindSymbolAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.OperatorKeyword, ((Flowable) exp)));
		return cframe;
	}

	/// <summary>
	/// Starts the alternative chain for closureid 0: ModOperator now, then through labels 5 down to
	/// 0 ShiftLeftOperator, ShiftRightOperator, UnsignedShiftRightOperator, BitAndOperator,
	/// BitOrOperator and BitXorOperator, all interleaved into one stream.
	/// </summary>
	public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame __Frame = cframe;Flowable result = null;
		result = ExpectKeywordTwelve(exp, cframe, env, globals);
		Flowable s = result;RuleClosure2 self = this;
		return s.interleave(new GenericPromise(self, 5, exp, __Frame, env, globals));
	}

	/// <summary>
	/// Last alternative of the closureid 0 chain; reached through label 0, it adds no further
	/// promise.
	/// </summary>
	public Flowable ExpectKeywordSix(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.BitXorOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitXorOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.BitOrOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitOrOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordEight(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.BitAndOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitAndOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordNine(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.UnsignedShiftRightOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.UnsignedShiftRightOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordTen(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.ShiftRightOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ShiftRightOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordEleven(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.ShiftLeftOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ShiftLeftOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	public Flowable ExpectKeywordTwelve(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.ModOperator))if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ModOperator))
		return KStream.theEmptyStream;
		return cframe;
	}

	/// <summary>
	/// Body for closureid 0; it builds and evaluates the same call as ApplyQueryRule from the same
	/// three bindings.
	/// </summary>
	public Flowable ApplyQueryOperation(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.StringToSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolToString).apply(env.lookupVariable(SymbolCatalog.OperatorKeyword).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, VisualBasicAtoms.EqualsSign.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.LeftSideSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RightSide).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.optimize().cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	/// <summary>
	/// Continuation dispatcher for the promises and functions created above. For promises, state
	/// holds exp, frame, environment and globals in that order, and arg is not read. For flatmap
	/// functions, arg is the frame being extended and state holds the captured expression,
	/// environment and globals.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		// Labels 0 to 5 walk the closureid 0 operator chain; each tests one operator and, except
		// label 0, interleaves the promise for the next lower label.
		case 0:
		result = ExpectKeywordSix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
		break;
		case 1:
		{
			Flowable s = ExpectKeywordSeven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 0, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		case 2:
		{
			Flowable s = ExpectKeywordEight((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 1, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		case 3:
		{
			Flowable s = ExpectKeywordNine((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 2, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		case 4:
		{
			Flowable s = ExpectKeywordTen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 3, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		case 5:
		{
			Flowable s = ExpectKeywordEleven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 4, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		// Labels 6 and 7 extend each frame coming out of the closureid 0 chain.
		case 6:
		result = BindSymbolAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		break;
		case 7:
		result = BindFrameMatch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		break;
		// Labels 8, 15 and 16 run a body once per matched frame when apply got CallXOperator, with
		// state[0] holding globals. The adjoined environment passes through the static
		// InternalFunction.addjoinresult, which is set and then read at once.
		case 8:
		InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		result = ApplyQueryOperation(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
		// Labels 9 to 12 are the closureid 1 operator chain, ending at label 9 with no further
		// promise.
		case 9:
		result = ExpectKeywordOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
		break;
		case 10:
		{
			Flowable s = ExpectKeywordTwo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 9, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		case 11:
		{
			Flowable s = ExpectKeywordThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 10, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		case 12:
		{
			Flowable s = ExpectKeywordFour((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);RuleClosure2 self = this;
			result = s.interleave(new GenericPromise(self, 11, ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])));
			break;
		}

		// Labels 13 and 14 extend each frame coming out of the closureid 1 chain.
		case 13:
		result = BindExpressionToFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		break;
		case 14:
		result = MatchAssertionForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		break;
		case 15:
		InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		result = ApplyQueryRule(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
		case 16:
		InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		result = ApplyListConstructor(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
		}
		// A label outside 0 to 16 matches no case and returns null.
		return result;
	}

	/// <summary>
	/// Runs the matcher chosen by closureid on args. On a match with an exp other than
	/// CallXOperator, only the first frame is adjoined and the body runs once; with CallXOperator
	/// the body is flatmapped over every frame through label 16, 15 or 8.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable matched = null;
		switch (closureid)
		{
		case 3:
		matched = EvaluateSingleArgument(args, env, globals);
		if (matched != KStream.theEmptyStream)
		if (exp != SymbolCatalog.CallXOperator)
		result = ApplyListConstructor(env.adjoin((Frame) matched.getHead()), globals);
		else
		{
			Flowable s = matched;RuleClosure2 self = this;
			result = s.flatmap(new GenericInternalFunction(self, 16, globals));
		}

		break;
		// Closureid 2 has no CallXOperator branch; it always uses only the first frame.
		case 2:
		matched = BindSingleVariable(args, env, globals);
		if (matched != KStream.theEmptyStream)
		result = LookupBoundVariable(env.adjoin((Frame) matched.getHead()), globals);
		break;
		case 1:
		matched = MatchTwoArgumentForm(args, env, globals);
		if (matched != KStream.theEmptyStream)
		if (exp != SymbolCatalog.CallXOperator)
		result = ApplyQueryRule(env.adjoin((Frame) matched.getHead()), globals);
		else
		{
			Flowable s = matched;RuleClosure2 self = this;
			result = s.flatmap(new GenericInternalFunction(self, 15, globals));
		}

		break;
		case 0:
		matched = MatchRuleHead(args, env, globals);
		if (matched != KStream.theEmptyStream)
		if (exp != SymbolCatalog.CallXOperator)
		result = ApplyQueryOperation(env.adjoin((Frame) matched.getHead()), globals);
		else
		{
			Flowable s = matched;RuleClosure2 self = this;
			result = s.flatmap(new GenericInternalFunction(self, 8, globals));
		}

		break;
		}
		// On a failed match, CallXOperator gets the empty stream, a SymbolAtom exp is returned as
		// it is, and anything else, null included, throws UnknownErrorException with the exp text
		// or "Out of the language". The test compares by reference with KStream.theEmptyStream; an
		// id outside 0 to 3 leaves matched null, so this fallback is skipped and null is returned.
		if (matched == KStream.theEmptyStream)
		if (exp == SymbolCatalog.CallXOperator)
		result = KStream.theEmptyStream;
		else if (exp is SymbolAtom)
		result = exp;
		else
		throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		return result;
	}

	/// <summary>
	/// Chooses the matcher and body in apply; set only by the constructor.
	/// </summary>
	int closureid;
	/// <summary>
	/// The globals argument is not stored.
	/// </summary>
	public RuleClosure2(int cid, Environment env, Globals globals): base(env)
	{
		closureid = cid;
	}
}
}
