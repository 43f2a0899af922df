/*
 * Rewrites a list of operands by finding, after a prefix of any length, an element that is a
 * well-formed compound headed by a shift-left or shift-right operator, and rebuilding the list
 * around it. The rebuilt list goes to one of four rule symbols chosen by closureid: cast, dot,
 * post-increment or post-decrement. Matching runs as a chain of lazy streams. The segment search
 * hands each candidate element to operand, operator and shift checks, and each check adds one
 * binding to a frame through GenericInternalFunction or GenericPromise continuations that carry an
 * integer tag and a state array back into call. apply runs the chosen matcher, then gives the
 * resulting frame or frames to the matching Build method, which reads the bindings back through
 * the adjoined environment. The tag numbers written in each matcher must agree with the case
 * labels in call.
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
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;

	/// <summary>
	/// Each instance serves one rule, fixed at construction by closureid. The four rule groups
	/// below are identical apart from their names, the rule symbol their Build applies, and their
	/// continuation tags: Cast uses 0–5, Dot 6–11, PostIncrement 12–17 and PostDecrement 18–23.
	/// </summary>
	public class FlowStage08 : ClosureAtom
	{

		/// <summary>
		/// Entry point for the post-decrement rule: it starts from an empty frame, with the prefix
		/// segment beginning at the first element of exp.
		/// </summary>
		public Flowable MatchPostDecrement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchPostDecrementSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for the split point lazily. seg covers iseg up to, but not including, exp, and
		/// is bound as Slot1 before any operand test. For args (p q (op r) s) it first tries p with
		/// an empty prefix. Each failure moves exp one step and stretches seg in place, so q is
		/// tried with prefix (p), then (op r) with prefix (p q).
		/// </summary>
		public Flowable MatchPostDecrementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before Slot1 was added, so a resumed search binds its own,
			// longer prefix instead of stacking a second Slot1 binding.
			var nframe = cframe;
			Flowable l = null;
			var seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			while (exp != Compound.nil)
			{
				// On the first element that yields matches, those matches are returned at once,
				// interleaved with a promise (tag 22) that restarts this search one element
				// further on. Later split points are explored only when the stream is forced. The
				// frame holding seg leaves only here, after which this call never grows seg again;
				// the resumed call builds its own SegmentAtom.
				if ((l = MatchPostDecrementOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable l1 = l;
					FlowStage08 c = this;
					int tag = 22;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = nframe;
					state[3] = env;
					state[4] = globals;
					return l1.interleave(new GenericPromise(c, tag, state));
				}
				else
				{
					// No match at this element, so the prefix is extended to include it.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// Reached only when exp is nil, so this returns the empty stream: a list with no
			// qualifying element yields no matches.
			return MatchPostDecrementOperand(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests a single candidate, exp.car. Every frame it yields goes through tag 21, which
		/// binds Slot2 to the elements after the candidate.
		/// </summary>
		public Flowable MatchPostDecrementOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = CheckPostDecrementOperand(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 21;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Slot2 to the rest of the outer list after the matched element, which may be empty.
		/// The assignment in the segment form only yields the extended frame, returned as a
		/// one-frame result.
		/// </summary>
		public Flowable BindPostDecrementRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindPostDecrementRestSegment(exp, exp, cframe, env, globals);

		public Flowable BindPostDecrementRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// wfeCheckExpression decides whether the element qualifies. A non-null result is cast to
		/// Compound and matched as an operator followed by operands; a null result rejects the
		/// element.
		/// </summary>
		public Flowable CheckPostDecrementOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchPostDecrementOperandList((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An empty compound holds no operator and yields no matches. Otherwise the head is tested
		/// as the operator, and each resulting frame goes through tag 20, which binds the remaining
		/// elements.
		/// </summary>
		public Flowable MatchPostDecrementOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchPostDecrementOperator(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 20;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Slot3 to the operands that follow the operator inside the matched compound.
		/// </summary>
		public Flowable BindPostDecrementHead(Compound exp, Frame cframe, Environment env, Globals globals) => BindPostDecrementHeadSegment(exp, exp, cframe, env, globals);

		public Flowable BindPostDecrementHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Each frame in which the head passes the shift test goes through tag 19, which records
		/// the head itself as FunctionTwo.
		/// </summary>
		public Flowable MatchPostDecrementOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg = null;
			arg = MatchPostDecrementShift(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this;
			int tag = 19;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return v.flatmap(new GenericInternalFunction(c, tag, state));
		}

		/// <summary>
		/// Binds the operator exactly as written, including any typed-expression wrapper, not only
		/// the bare symbol.
		/// </summary>
		public Flowable BindPostDecrementFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}

		/// <summary>
		/// Yields the shift-left result first and interleaves the shift-right test (tag 18) behind
		/// it. Both tests receive the same incoming frame, saved as n2env.
		/// </summary>
		public Flowable MatchPostDecrementShift(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame n2env = cframe;
			Flowable arg = null;
			arg = IsPostDecrementShiftLeft(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this; return v.interleave(new GenericPromise(c, 18, new object[4] { exp, n2env, env, globals }));
		}

		public Flowable IsPostDecrementShiftRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the bare shift-right symbol, or a typed expression whose inner expression
			// equals it. Anything else gives the empty stream; a match passes cframe through
			// unchanged as a one-frame result.
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable IsPostDecrementShiftLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as the shift-right check, against the shift-left symbol.
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Reassembles the list from the bindings. FunctionTwo's value is applied to the Slot3
		/// operands, wrapped in a one-element list and passed to Paren. The Paren result is consed
		/// onto the Slot2 rest, and Slot1 is appended in front. The whole list goes to the
		/// post-decrement rule's value. For (p (op r) s) that gives prefix (p), then Paren of op
		/// applied to (r), then s. Every apply here passes null as the second argument.
		/// </summary>
		public Flowable BuildPostDecrement(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

		/// <summary>
		/// Same search as the post-decrement rule. Its continuations are tag 16 (resume), 15
		/// (Slot2), 14 (Slot3), 13 (FunctionTwo) and 12 (shift-right test).
		/// </summary>
		public Flowable MatchPostIncrement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchPostIncrementSegment(exp, exp, cframe, env, globals);
		}

		public Flowable MatchPostIncrementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var nframe = cframe;
			Flowable l = null;
			var seg = new SegmentAtom(iseg, exp);
			// Slot1 is bound before the loop and then grown in place by setEnd while elements
			// fail.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			while (exp != Compound.nil)
			{
				// Matches at the first qualifying element are returned immediately; tag 16 resumes
				// the search one element later, starting from nframe.
				if ((l = MatchPostIncrementOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable l1 = l;
					FlowStage08 c = this;
					int tag = 16;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = nframe;
					state[3] = env;
					state[4] = globals;
					return l1.interleave(new GenericPromise(c, tag, state));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// exp is nil here, so the result is the empty stream.
			return MatchPostIncrementOperand(exp, cframe, env, globals);
		}

		public Flowable MatchPostIncrementOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = CheckPostIncrementOperand(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 15;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPostIncrementRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindPostIncrementRestSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot2 gets the outer remainder after the matched element.
		/// </summary>
		public Flowable BindPostIncrementRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// A null from wfeCheckExpression rejects the element; otherwise its contents are matched
		/// as operator plus operands.
		/// </summary>
		public Flowable CheckPostIncrementOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchPostIncrementOperandList((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPostIncrementOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchPostIncrementOperator(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 14;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPostIncrementHead(Compound exp, Frame cframe, Environment env, Globals globals) => BindPostIncrementHeadSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot3 gets the operands inside the matched compound.
		/// </summary>
		public Flowable BindPostIncrementHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		public Flowable MatchPostIncrementOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg = null;
			arg = MatchPostIncrementShift(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this;
			int tag = 13;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return v.flatmap(new GenericInternalFunction(c, tag, state));
		}

		public Flowable BindPostIncrementFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}

		public Flowable MatchPostIncrementShift(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame n2env = cframe;
			Flowable arg = null;
			// Shift-left result first, then the deferred shift-right test through tag 12 with the
			// same frame.
			arg = IsPostIncrementShiftLeft(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this; return v.interleave(new GenericPromise(c, 12, new object[4] { exp, n2env, env, globals }));
		}

		public Flowable IsPostIncrementShiftRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable IsPostIncrementShiftLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Same reassembly as BuildPostDecrement, but the list is handed to the post-increment
		/// rule's value.
		/// </summary>
		public Flowable BuildPostIncrement(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

		/// <summary>
		/// Dot rule entry: the same split search, with tags 10 (resume), 9 (Slot2), 8 (Slot3), 7
		/// (FunctionTwo) and 6 (shift-right test).
		/// </summary>
		public Flowable MatchDot(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchDotSegment(exp, exp, cframe, env, globals);
		}

		public Flowable MatchDotSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var nframe = cframe;
			Flowable l = null;
			var seg = new SegmentAtom(iseg, exp);
			// The prefix segment is bound first and stretched in place as candidates fail.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			while (exp != Compound.nil)
			{
				// Returns the first element's matches, with the tag 10 promise for later split
				// points.
				if ((l = MatchDotOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable l1 = l;
					FlowStage08 c = this;
					int tag = 10;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = nframe;
					state[3] = env;
					state[4] = globals;
					return l1.interleave(new GenericPromise(c, tag, state));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			return MatchDotOperand(exp, cframe, env, globals);
		}

		public Flowable MatchDotOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = CheckDotOperand(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 9;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindDotRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindDotRestSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot2 gets the outer remainder after the matched element.
		/// </summary>
		public Flowable BindDotRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		public Flowable CheckDotOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only elements accepted by wfeCheckExpression are opened as operator-plus-operands
			// compounds.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDotOperandList((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDotOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchDotOperator(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 8;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindDotHead(Compound exp, Frame cframe, Environment env, Globals globals) => BindDotHeadSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot3 gets the operands inside the matched compound.
		/// </summary>
		public Flowable BindDotHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		public Flowable MatchDotOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg = null;
			arg = MatchDotShift(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this;
			int tag = 7;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return v.flatmap(new GenericInternalFunction(c, tag, state));
		}

		public Flowable BindDotFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}

		public Flowable MatchDotShift(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame n2env = cframe;
			Flowable arg = null;
			// Shift-left first; shift-right is deferred through tag 6.
			arg = IsDotShiftLeft(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this; return v.interleave(new GenericPromise(c, 6, new object[4] { exp, n2env, env, globals }));
		}

		public Flowable IsDotShiftRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable IsDotShiftLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Same reassembly as the other Build methods, handed to the dot rule's value.
		/// </summary>
		public Flowable BuildDot(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

		/// <summary>
		/// Cast rule entry: the same split search, with tags 4 (resume), 3 (Slot2), 2 (Slot3), 1
		/// (FunctionTwo) and 0 (shift-right test).
		/// </summary>
		public Flowable MatchCast(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchCastSegment(exp, exp, cframe, env, globals);
		}

		public Flowable MatchCastSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var nframe = cframe;
			Flowable l = null;
			var seg = new SegmentAtom(iseg, exp);
			// The prefix segment is bound first and stretched in place as candidates fail.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			while (exp != Compound.nil)
			{
				// Returns the first element's matches, with the tag 4 promise for later split
				// points.
				if ((l = MatchCastOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable l1 = l;
					FlowStage08 c = this;
					int tag = 4;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = nframe;
					state[3] = env;
					state[4] = globals;
					return l1.interleave(new GenericPromise(c, tag, state));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// exp is nil here, so the result is the empty stream.
			return MatchCastOperand(exp, cframe, env, globals);
		}

		public Flowable MatchCastOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = CheckCastOperand(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindCastRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindCastRestSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot2 gets the outer remainder after the matched element.
		/// </summary>
		public Flowable BindCastRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		public Flowable CheckCastOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only elements accepted by wfeCheckExpression are opened as operator-plus-operands
			// compounds.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCastOperandList((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCastOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchCastOperator(exp.car, cframe, env, globals);
				FlowStage08 c = this;
				int tag = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return v.flatmap(new GenericInternalFunction(c, tag, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindCastHead(Compound exp, Frame cframe, Environment env, Globals globals) => BindCastHeadSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot3 gets the operands inside the matched compound.
		/// </summary>
		public Flowable BindCastHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		public Flowable MatchCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg = null;
			arg = MatchCastShift(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this;
			int tag = 1;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return v.flatmap(new GenericInternalFunction(c, tag, state));
		}

		public Flowable BindCastFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}

		public Flowable MatchCastShift(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame n2env = cframe;
			Flowable arg = null;
			// Shift-left first; shift-right is deferred through tag 0.
			arg = IsCastShiftLeft(exp, cframe, env, globals);
			Flowable v = arg;
			FlowStage08 c = this; return v.interleave(new GenericPromise(c, 0, new object[4] { exp, n2env, env, globals }));
		}

		public Flowable IsCastShiftRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable IsCastShiftLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Same reassembly as the other Build methods, handed to the cast rule's value.
		/// </summary>
		public Flowable BuildCast(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

		/// <summary>
		/// Continuation dispatcher. label is the tag stored by the matcher that created the
		/// continuation, and state is that matcher's array, unpacked in the same order. In flatmap
		/// continuations arg is the frame from the previous step. Promise continuations (0, 4, 6,
		/// 10, 12, 16, 18, 22) use only state. An unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable v = null;
			switch (label)
			{
				case 0:
					// Deferred half of the cast shift test, run against the frame MatchCastShift
					// saw.
					v = IsCastShiftRight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					// arg is a frame from the operator test; the operator is bound into it.
					v = BindCastFunction((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					v = BindCastHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					v = BindCastRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					// Resumes the cast search one element past the previous split, from the frame
					// without Slot1.
					v = MatchCastSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					// Build step used when apply was called with the CallX symbol. The head of arg
					// is adjoined to the closure's environment so Build can look up the bindings;
					// the result is also stored in the shared InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					v = BuildCast(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					// Deferred shift-right test for the dot rule.
					v = IsDotShiftRight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					v = BindDotFunction((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					v = BindDotHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					v = BindDotRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					// Resumes the dot search one element further on.
					v = MatchDotSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					// Dot build for one match, through the shared addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					v = BuildDot(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 12:
					// Deferred shift-right test for the post-increment rule.
					v = IsPostIncrementShiftRight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					v = BindPostIncrementFunction((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					v = BindPostIncrementHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					v = BindPostIncrementRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					// Resumes the post-increment search one element further on.
					v = MatchPostIncrementSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					// Post-increment build for one match.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					v = BuildPostIncrement(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 18:
					// Deferred shift-right test for the post-decrement rule.
					v = IsPostDecrementShiftRight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 19:
					v = BindPostDecrementFunction((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20:
					v = BindPostDecrementHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					v = BindPostDecrementRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					// Resumes the post-decrement search one element further on.
					v = MatchPostDecrementSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 23:
					// Post-decrement build for one match.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					v = BuildPostDecrement(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return v;
		}

		/// <summary>
		/// Selects the rule apply runs: 0 cast, 1 dot, 2 post-increment, 3 post-decrement.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Passes env to ClosureAtom; apply hands that env to the matchers and Build, and cid picks
		/// the rule.
		/// </summary>
		public FlowStage08(int cid, Environment env, Globals globals) : base(env) => closureid = cid;

		/// <summary>
		/// Matches args against the selected rule. When exp is not the CallX symbol, only the first
		/// match is built, from val.getHead(). When it is, every match is built lazily through that
		/// rule's build continuation.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable val = null;
			switch (closureid)
			{
				case 3:
					val = MatchPostDecrement(args, env, globals);
					// A non-empty result is built either from its head alone or, under CallX, from
					// each frame through tag 23.
					if (val != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = BuildPostDecrement(env.adjoin((Frame)(object)val.getHead()), globals);
						else
						{
							Flowable v = val;
							FlowStage08 c = this;
							int tag = 23;
							object[] state = new object[1];
							state[0] = globals;
							res = v.flatmap(new GenericInternalFunction(c, tag, state));
						}
					break;
				case 2:
					val = MatchPostIncrement(args, env, globals);
					// Same choice for post-increment, with tag 17 for the CallX path.
					if (val != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = BuildPostIncrement(env.adjoin((Frame)(object)val.getHead()), globals);
						else
						{
							Flowable v = val;
							FlowStage08 c = this;
							int tag = 17;
							object[] state = new object[1];
							state[0] = globals;
							res = v.flatmap(new GenericInternalFunction(c, tag, state));
						}
					break;
				case 1:
					val = MatchDot(args, env, globals);
					// Same choice for dot, with tag 11.
					if (val != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = BuildDot(env.adjoin((Frame)(object)val.getHead()), globals);
						else
						{
							Flowable v = val;
							FlowStage08 c = this;
							int tag = 11;
							object[] state = new object[1];
							state[0] = globals;
							res = v.flatmap(new GenericInternalFunction(c, tag, state));
						}
					break;
				case 0:
					val = MatchCast(args, env, globals);
					// Same choice for cast, with tag 5.
					if (val != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = BuildCast(env.adjoin((Frame)(object)val.getHead()), globals);
						else
						{
							Flowable v = val;
							FlowStage08 c = this;
							int tag = 5;
							object[] state = new object[1];
							state[0] = globals;
							res = v.flatmap(new GenericInternalFunction(c, tag, state));
						}
					break;
			}
			// Runs only when the chosen matcher found nothing. CallX gets the empty stream, a
			// SymbolAtom exp is returned as is, and any other exp raises UnknownErrorException
			// with its text, or "Out of the language" when exp is null. For a closureid outside
			// 0–3, val stays null, this test fails and null is returned.
			if (val == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return res;
		}
	}
}
