/*
 * Rewrites an argument list by finding an element whose head is LogicalAndSymbol, either plainly
 * or wrapped in a typed expression, and rebuilding the list around it under an operator chosen by
 * closureid. The four method families are identical in shape and differ only in the promise and
 * continuation labels they pass and the operator symbol their Apply*Rule looks up: Subtract, Add,
 * ShiftRight or ShiftLeft. In each family, Collect* walks the split points of the list, and the
 * per-element methods bind Slot1, FunctionTwoSymbol, Slot3 and Slot2 into a frame. Apply*Rule then
 * reads those four bindings back from an environment adjoined with that frame. Lazy continuations
 * return through call, keyed by the integer labels stored in GenericPromise and
 * GenericInternalFunction.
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
	/// Numeric labels tie every deferred step to a case in call, so a label used in a family method
	/// must keep matching its case there.
	/// </summary>
	public class QueryClosure22 : ClosureAtom
	{
		/// <summary>
		/// Starts the Subtract family's search with an empty frame and with the list start as both
		/// the scan position and the prefix start.
		/// </summary>
		public Flowable EvaluateQuery(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return this.EvaluateDisjunction(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Scans the list from exp and returns at the first position whose element matches. That
		/// stream is interleaved with a promise that restarts the scan one element further on, so
		/// later matches are produced lazily rather than found up front.
		/// </summary>
		public Flowable EvaluateDisjunction(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the caller's frame, without Slot1, for the promise; the resumed scan binds its
			// own fresh prefix segment.
			Frame frame = cframe;
			Flowable flowable = null;
			// The prefix segment runs from iseg up to the current position and is mutable, so the
			// one binding added below follows setEnd as the scan advances.
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.EvaluateConjunction(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					// Label 10 resumes through call at exp.cdr with the same iseg, which makes the
					// next prefix one element longer.
					return flowable.interleave(new GenericPromise(this, 10, state));
				}
				// On no match here, this moves both the scan position and the prefix end past the
				// failed element.
				segmentAtom.setEnd(exp = exp.cdr);
			}
			// Reached only when exp is nil, and EvaluateConjunction returns the empty stream for
			// nil, so a list with no match yields no frames.
			return this.EvaluateConjunction(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches a single element, exp.car, then uses label 9 so that each resulting frame also
		/// gets the remaining tail bound as Slot2.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowable = this.EvaluateElement(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return flowable.flatmap(new GenericInternalFunction(this, 9, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 9; arg arrives as a frame that already holds Slot1,
		/// FunctionTwoSymbol and Slot3.
		/// </summary>
		public Flowable EvaluateConjunctionFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot2 is the suffix after the matched element, running to the end of the list; the
			// extended frame itself is returned as the result stream.
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Any element for which wfeCheckExpression returns null fails the match with the empty
		/// stream; a non-null result is cast to Compound.
		/// </summary>
		public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sexp;
			if ((sexp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateAssertion((Compound)sexp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Fails on an empty compound or on a head that is not LogicalAndSymbol. The head may also
		/// be a typed expression whose underlying expression is that symbol.
		/// </summary>
		public Flowable EvaluateAssertion(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				// The head is bound exactly as written, typed wrapper included, so the rebuild
				// applies the same object that matched.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Slot3 receives the element's arguments after its head.
			return this.BindTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rebuilds as Subtract applied to Slot1 ++ (Paren(FunctionTwo(Slot3)) :: Slot2). For args
		/// (a (L x y) b), with L being LogicalAndSymbol, Slot1=(a), FunctionTwo=L, Slot3=(x y) and
		/// Slot2=(b). Applying L to (x y) gives r, Paren applied to (r) gives p, and Subtract
		/// receives (a p b).
		/// </summary>
		public Flowable ApplyCompoundRule(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Add family entry; it has the same matching steps as EvaluateQuery but uses labels 7, 6
		/// and 8.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return this.CollectAlternatives(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Same scan as EvaluateDisjunction; label 7 resumes at the next element.
		/// </summary>
		public Flowable CollectAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.EvaluateFirstAlternative(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable.interleave(new GenericPromise(this, 7, state));
				}
				segmentAtom.setEnd(exp = exp.cdr);
			}
			return this.EvaluateFirstAlternative(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 6 binds Slot2 for each frame the element match produces.
		/// </summary>
		public Flowable EvaluateFirstAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowable = this.EvaluateGoal(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return flowable.flatmap(new GenericInternalFunction(this, 6, state));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Shares its validity check with EvaluateElement, so a change to the matching rule must be
		/// made in all four families.
		/// </summary>
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sexp;
			if ((sexp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateGoalExpression((Compound)sexp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds FunctionTwoSymbol to the head and passes the remaining arguments on as Slot3.
		/// </summary>
		public Flowable EvaluateGoalExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindTailAlternative(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailAlternative(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same rebuild as ApplyCompoundRule, with Add as the outer operator.
		/// </summary>
		public Flowable ApplyDisjunctiveRule(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.AddSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// ShiftRight family entry, using labels 4, 3 and 5.
		/// </summary>
		public Flowable EvaluateNegatedQuery(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return this.CollectNegated(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Label 4 resumes the scan past the current match.
		/// </summary>
		public Flowable CollectNegated(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.EvaluateNegatedFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable.interleave(new GenericPromise(this, 4, state));
				}
				segmentAtom.setEnd(exp = exp.cdr);
			}
			return this.EvaluateNegatedFirst(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 3 adds the Slot2 tail to each frame the element match produces.
		/// </summary>
		public Flowable EvaluateNegatedFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowable = this.EvaluateNegatedGoal(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return flowable.flatmap(new GenericInternalFunction(this, 3, state));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindNegatedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNegatedSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegatedSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateNegatedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sexp;
			if ((sexp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateNegatedExpression((Compound)sexp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the empty stream for an empty compound or a head that does not match.
		/// </summary>
		public Flowable EvaluateNegatedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindNegatedTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegatedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same rebuild, with ShiftRight as the outer operator.
		/// </summary>
		public Flowable ApplyNegatedRule(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftRightSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// ShiftLeft family entry, using labels 1, 0 and 2.
		/// </summary>
		public Flowable EvaluateUniqueQuery(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return this.CollectUnique(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Label 1 resumes the scan past the current match.
		/// </summary>
		public Flowable CollectUnique(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.EvaluateUniqueFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable.interleave(new GenericPromise(this, 1, state));
				}
				segmentAtom.setEnd(exp = exp.cdr);
			}
			return this.EvaluateUniqueFirst(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 0 adds the Slot2 tail to each frame the element match produces.
		/// </summary>
		public Flowable EvaluateUniqueFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowable = this.EvaluateUniqueGoal(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return flowable.flatmap(new GenericInternalFunction(this, 0, state));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindUniqueSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindUniqueSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindUniqueSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateUniqueGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sexp;
			if ((sexp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateUniqueExpression((Compound)sexp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same head test as the other families, so all four accept exactly the same elements.
		/// </summary>
		public Flowable EvaluateUniqueExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindUniqueTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindUniqueTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same rebuild, with ShiftLeft as the outer operator.
		/// </summary>
		public Flowable ApplyUniqueRule(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftLeftSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Dispatches deferred steps. Labels 0, 3, 6 and 9 bind Slot2 using state {tail, env,
		/// globals}. Labels 1, 4, 7 and 10 resume a scan using state {exp, iseg, frame, env,
		/// globals}. Labels 2, 5, 8 and 11 rebuild using state {globals}.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 0:
				result = this.BindUniqueSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Passes the cdr of the stored position, so the resumed scan never retries the element
			// that just matched.
			case 1:
				result = this.CollectUnique(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// The frame is taken from arg's head and adjoined to this closure's own env.
			// InternalFunction.addjoinresult is overwritten on every such call, so nothing may
			// rely on it keeping an earlier value.
			case 2:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = this.ApplyUniqueRule(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 3:
				result = this.BindNegatedSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				result = this.CollectNegated(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = this.ApplyNegatedRule(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 6:
				result = this.BindSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 7:
				result = this.CollectAlternatives(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 8:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = this.ApplyDisjunctiveRule(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 9:
				result = this.EvaluateConjunctionFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 10:
				result = this.EvaluateDisjunction(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 11 is set only by apply for closureid 3 and rebuilds with Subtract for each
			// frame.
			case 11:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = this.ApplyCompoundRule(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects the family in apply: 0 ShiftLeft, 1 ShiftRight, 2 Add, 3 Subtract.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Only env goes to the base closure; closureid is stored for apply to switch on.
		/// </summary>
		public QueryClosure22(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the family's match on args. When exp is CallXOperatorSymbol, every matching frame
		/// is rebuilt; otherwise only the first frame is. An id outside 0–3 leaves both locals null
		/// and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flowable = null;
			object[] state;
			switch (this.closureid)
			{
			case 0:
				if ((flowable = this.EvaluateUniqueQuery(args, env, globals)) != KStream.theEmptyStream)
				{
					// Without CallXOperatorSymbol, only the head frame is used, so later matches
					// held in the lazy stream are never forced.
					if (exp != OperatorSymbols.CallXOperatorSymbol)
					{
						result = this.ApplyUniqueRule(env.adjoin((Frame)flowable.getHead()), globals);
					}
					else
					{
						// With CallXOperatorSymbol, label 2 rebuilds once for each frame, giving a
						// stream of results.
						state = new object[1];
						state[0] = globals;
						result = flowable.flatmap(new GenericInternalFunction(this, 2, state));
					}
				}
				break;
			case 1:
				if ((flowable = this.EvaluateNegatedQuery(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != OperatorSymbols.CallXOperatorSymbol)
					{
						result = this.ApplyNegatedRule(env.adjoin((Frame)flowable.getHead()), globals);
					}
					else
					{
						state = new object[1];
						state[0] = globals;
						result = flowable.flatmap(new GenericInternalFunction(this, 5, state));
					}
				}
				break;
			case 2:
				if ((flowable = this.EvaluateAlternatives(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != OperatorSymbols.CallXOperatorSymbol)
					{
						result = this.ApplyDisjunctiveRule(env.adjoin((Frame)flowable.getHead()), globals);
					}
					else
					{
						state = new object[1];
						state[0] = globals;
						result = flowable.flatmap(new GenericInternalFunction(this, 8, state));
					}
				}
				break;
			case 3:
				if ((flowable = this.EvaluateQuery(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != OperatorSymbols.CallXOperatorSymbol)
					{
						result = this.ApplyCompoundRule(env.adjoin((Frame)flowable.getHead()), globals);
					}
					else
					{
						state = new object[1];
						state[0] = globals;
						result = flowable.flatmap(new GenericInternalFunction(this, 11, state));
					}
				}
				break;
			}
			// No position matched. What is returned depends on exp rather than on args.
			if (flowable == KStream.theEmptyStream)
			{
				// With CallXOperatorSymbol, a failed match produces no results instead of an
				// error.
				if (exp == OperatorSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
					return result;
				}
				// A null or non-symbol exp raises UnknownErrorException. The message is a fixed
				// text for null and exp's string form otherwise.
				if (!(exp is SymbolAtom))
				{
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
				}
				// A symbol exp is passed back unchanged as the result.
				result = exp;
			}
			return result;
		}
	}
}
