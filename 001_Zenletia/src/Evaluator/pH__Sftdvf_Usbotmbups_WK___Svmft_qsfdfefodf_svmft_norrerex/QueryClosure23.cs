/*
 * Rewrites an operand list that contains an operand headed by LogicalAndSymbol, either plain or
 * inside a typed expression. The search scans the list, and for each such operand it builds a
 * Frame that binds Slot1 to the elements before it, FunctionTwo to its head, Slot3 to its own
 * operands and Slot2 to the elements after it. The frame is adjoined onto the closure's
 * environment, and one of four operators (Multiply, Divide, Modulo or Not) is applied to the
 * rebuilt list. apply picks the pipeline by closureid, and each runs From, First, Expression,
 * MatchHead and BindRest, then Begin and BindSegment, then Apply. Lazy steps resume through
 * GenericPromise and GenericInternalFunction objects, which carry a label and a state array back
 * into call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Closure that holds the pipeline selector; env comes in through the base constructor, and it
	/// is the environment every result frame is adjoined onto and the one that Start methods
	/// receive.
	/// </summary>
	public class QueryClosure23 : ClosureAtom {
		/// <summary>
		/// Chooses the pipeline in apply: 0 alternation, 1 exclusion, 2 intersection, 3 deduction.
		/// </summary>
		private int closureid = 0;
		public QueryClosure23(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for the promise and function objects built below. label picks the
		/// step and state holds the values captured when the object was made, in the order each
		/// case casts them. Labels come in threes: 0 to 2 alternation, 3 to 5 exclusion, 6 to 8
		/// intersection, 9 to 11 deduction. The first of each three gets a matched frame as arg,
		/// the second resumes the scan and the third applies the rewrite.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = default(Flowable);
			switch (label) {
			// State is {the elements after the matched operand, env, globals} from AlternateFirst,
			// and arg is a frame from the operand match, which now gets its trailing segment
			// bound.
			case 0:
				retval = BeginAlternation((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// State is {the position where a match was found, the list start, the frame from
			// before Slot1 was bound, env, globals}. Scanning restarts one element further on, so
			// a later LogicalAndSymbol operand in the same list yields more frames.
			case 1:
				retval = AlternateFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			// Stream mode from apply: arg's head is one result frame. The environment adjoined
			// with it is parked in the static addjoinresult, which each label of this kind writes,
			// and is then read back for ApplyAlternation.
			case 2:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				retval = ApplyAlternation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// Cases 3 to 11 repeat these three roles for exclusion, intersection and deduction,
			// with the same state layouts.
			case 3:
				retval = BeginExclusion((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 4:
				retval = ExcludeFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 5:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				retval = ApplyExclusion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 6:
				retval = BeginIntersection((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 7:
				retval = IntersectFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 8:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				retval = ApplyIntersection(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 9:
				retval = BeginDeduction((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 10:
				retval = DeduceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 11:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				retval = ApplyDeduction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			}
			return retval;
		}

		/// <summary>
		/// args is the operand list, and exp picks the result mode. When exp is
		/// CallXOperatorSymbol, every match is rewritten and a stream comes back; otherwise only
		/// the first match is rewritten. With no match, a SymbolAtom exp is returned as it stands.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = default(Flowable);
			Flowable state = default(Flowable);
			switch (closureid) {
			// Deduction ends in a call of the value bound to NotSymbol; the other three cases
			// differ only in their Start method and flatmap label.
			case 3:
				state = StartDeduction(args, env, globals);
				if (state != KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol) {
						retval = ApplyDeduction(env.adjoin((Frame) state.getHead()), globals);
					} else {
						// Stream mode: label 11 repeats the adjoin-and-apply step for each frame,
						// so a list with two LogicalAndSymbol operands gives two rewritten
						// results.
						retval = state.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
					}
				break;
			case 2:
				state = StartIntersection(args, env, globals);
				if (state != KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol) {
						retval = ApplyIntersection(env.adjoin((Frame) state.getHead()), globals);
					} else {
						retval = state.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
					}
				break;
			case 1:
				state = StartExclusion(args, env, globals);
				if (state != KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol) {
						retval = ApplyExclusion(env.adjoin((Frame) state.getHead()), globals);
					} else {
						retval = state.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					}
				break;
			case 0:
				state = StartAlternation(args, env, globals);
				if (state != KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol) {
						retval = ApplyAlternation(env.adjoin((Frame) state.getHead()), globals);
					} else {
						retval = state.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					}
				break;
			}
			// No match. In stream mode the empty stream is passed on. Otherwise a SymbolAtom exp
			// is the fallback result, and any other exp, null included, raises
			// UnknownErrorException with its text or a set message.
			if (state == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol) {
					retval = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					retval = exp;
				} else {
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			return retval;
		}

/// <summary>
/// The scan starts at the head of exp with an empty frame; exp is both the start of the Slot1
/// prefix and the first position tried.
/// </summary>
public Flowable StartDeduction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return DeduceFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans from exp for the first element that matches, while iseg stays the list start so
		/// that Slot1 spans from there to the element under test. On a match, the frames found are
		/// joined by interleave with a label 10 promise that resumes after that element, so later
		/// matches are computed only when asked for.
		/// </summary>
		public Flowable DeduceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// This is the frame from before Slot1 is bound. The resume promise gets it, so the
			// resumed scan binds a new Slot1 rather than adding a second one.
			Frame schemeSavedcFrameVariables = cframe;
			Flowable schemeSavedResultVariables = null;
			// The segment starts empty because its start and end are both exp. A new one is made
			// on each call, so setEnd below never moves a segment held by frames that an earlier
			// call returned.
			SegmentAtom newSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, newSegment));
			while (exp != Compound.nil) {
				// Example: for (a (and b c) d), a gives no frames, exp advances and Slot1 grows to
				// (a). At (and b c), frames come back and the promise holds that position so the
				// scan can continue from d.
				if ((schemeSavedResultVariables = DeduceFirst(exp,cframe, env, globals)) != KStream.theEmptyStream)
					return schemeSavedResultVariables.interleave(new GenericPromise(this, 10, new object[]{exp,iseg,schemeSavedcFrameVariables, env, globals}));
				exp = exp.cdr;
				// Changes the segment already bound in cframe, so the next DeduceFirst sees the
				// prefix extended by the element just passed over.
				newSegment.setEnd(exp);
			}

			// Reached only when the loop ran to the end; exp is nil here, so this returns the
			// empty stream.
			return DeduceFirst(exp,cframe, env, globals);
		}

		/// <summary>
		/// Tries the element at the head of exp, and each frame it yields goes with the remaining
		/// elements to label 9, which binds them as Slot2. A nil exp gives the empty stream.
		/// </summary>
		public Flowable DeduceFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Compound.nil) {
				return DeduceExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 9 continuation: exp is the list after the matched element, and cframe is a frame
		/// from the operand match.
		/// </summary>
		public Flowable BeginDeduction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindDeductionSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Returns cframe extended with Slot2 bound to the tail from exp to the end of the list;
		/// the extended frame itself is the result.
		/// </summary>
		public Flowable BindDeductionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Only an expression that wfeCheckExpression returns non-null reaches the head match, and
		/// the returned value, not the original, is cast to Compound.
		/// </summary>
		public Flowable DeduceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchDeductionHead((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a non-empty compound whose head is LogicalAndSymbol, either directly or as the
		/// expression inside a typed expression. FunctionTwo keeps the head as written, typed
		/// wrapper included, so the rebuilt call reuses it.
		/// </summary>
		public Flowable MatchDeductionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Compound.nil) {
				// The typed test runs only when the plain comparison fails, and typedExpressionp
				// is checked before getExpression is called.
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = ((Compound) exp.cdr);
			} else
				return KStream.theEmptyStream;
			// The operands after the head become Slot3; for example, (and b c) leaves Slot3 as (b
			// c).
			return BindDeductionRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns cframe with Slot3 bound to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindDeductionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Slot3 is crossed with appendFunc and nil and passed to the FunctionTwo value. That
		/// result is crossed with consFunc and nil for the ParenSymbol value, its result is crossed
		/// with consFunc onto Slot2, and Slot1 is crossed with appendFunc in front. The NotSymbol
		/// value is then applied. For Slot1 (a), FunctionTwo and, Slot3 (b c) and Slot2 (d), this
		/// gives Not over a, the Paren value of and over b c, and d.
		/// </summary>
		public Flowable ApplyDeduction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Compound.appendFunc), env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);

		/// <summary>
		/// Same scan start as StartDeduction, feeding the intersection continuations, labels 6 to
		/// 8.
		/// </summary>
		public Flowable StartIntersection(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return IntersectFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Follows DeduceFrom step for step; its resume promise uses label 7, which restarts after
		/// a match with the saved frame.
		/// </summary>
		public Flowable IntersectFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame schemeSavedcFrameVariables = cframe;
			Flowable schemeSavedResultVariables = null;
			// An empty prefix is made per call and grown in place by setEnd only while no frames
			// have been returned.
			SegmentAtom newSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, newSegment));
			while (exp != Compound.nil) {
				// The first position that yields frames ends the loop, and the rest of the list is
				// left to the promise.
				if ((schemeSavedResultVariables = IntersectFirst(exp,cframe, env, globals)) != KStream.theEmptyStream)
					return schemeSavedResultVariables.interleave(new GenericPromise(this, 7, new object[]{exp,iseg,schemeSavedcFrameVariables, env, globals}));
				exp = exp.cdr;
				newSegment.setEnd(exp);
			}

			// Always the empty stream, since the loop ends only when exp is nil.
			return IntersectFirst(exp,cframe, env, globals);
		}

		/// <summary>
		/// Label 6 continues each frame by binding the elements after exp.car as Slot2.
		/// </summary>
		public Flowable IntersectFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Compound.nil) {
				return IntersectExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}

		public Flowable BeginIntersection(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindIntersectionSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Slot2 covers the rest of the list after the matched operand.
		/// </summary>
		public Flowable BindIntersectionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// A non-null result of wfeCheckExpression is treated as a compound and matched on its
		/// head.
		/// </summary>
		public Flowable IntersectExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchIntersectionHead((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same head rule as MatchDeductionHead: the intersection pipeline also looks for
		/// a LogicalAndSymbol operand, and only ApplyIntersection's operator differs.
		/// </summary>
		public Flowable MatchIntersectionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Compound.nil) {
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = ((Compound) exp.cdr);
			} else
				return KStream.theEmptyStream;
			return BindIntersectionRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Slot3 gets the operands that follow the head.
		/// </summary>
		public Flowable BindIntersectionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Same construction as ApplyDeduction, but the value bound to ModuloSymbol is applied to
		/// Slot1, the Paren result and Slot2.
		/// </summary>
		public Flowable ApplyIntersection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Compound.appendFunc), env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);

		/// <summary>
		/// Starts the exclusion scan with an empty frame at the first element; its continuations
		/// use labels 3 to 5.
		/// </summary>
		public Flowable StartExclusion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExcludeFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as DeduceFrom; the label 4 promise resumes at the element after a match, with
		/// the Slot1 prefix still starting at iseg.
		/// </summary>
		public Flowable ExcludeFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame schemeSavedcFrameVariables = cframe;
			Flowable schemeSavedResultVariables = null;
			// The prefix begins empty at the current position and is extended by setEnd as
			// elements are passed over.
			SegmentAtom newSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, newSegment));
			while (exp != Compound.nil) {
				// The saved frame, not cframe, goes into the promise, so the resumed call starts
				// without this call's Slot1.
				if ((schemeSavedResultVariables = ExcludeFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return schemeSavedResultVariables.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, schemeSavedcFrameVariables, env, globals}));
				exp = exp.cdr;
				newSegment.setEnd(exp);
			}

			// exp is nil here, so this yields the empty stream.
			return ExcludeFirst(exp, cframe, env, globals);
		}

		/// <summary>
		/// Frames from matching exp.car are handed with exp.cdr to label 3, which binds the
		/// trailing segment.
		/// </summary>
		public Flowable ExcludeFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Compound.nil) {
				return ExcludeExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}

		public Flowable BeginExclusion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindExclusionSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Returns the frame with Slot2 bound from exp to the end of the list.
		/// </summary>
		public Flowable BindExclusionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// A null check result means no frames for this element, and the scan moves on.
		/// </summary>
		public Flowable ExcludeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchExclusionHead((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head must be LogicalAndSymbol, plain or typed; a nil compound or any other head
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchExclusionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Compound.nil) {
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = ((Compound) exp.cdr);
			} else
				return KStream.theEmptyStream;
			return BindExclusionRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Slot3 gets the operands after the head, from exp to the end.
		/// </summary>
		public Flowable BindExclusionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Same construction as ApplyDeduction, but the value bound to DivideSymbol is applied to
		/// the rebuilt list.
		/// </summary>
		public Flowable ApplyExclusion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable( OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Compound.appendFunc),env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),(Flowable)null,globals);

		/// <summary>
		/// Starts the alternation scan with an empty frame at the first element; its continuations
		/// use labels 0 to 2.
		/// </summary>
		public Flowable StartAlternation(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AlternateFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as DeduceFrom; the label 1 promise holds the matched position, the list start
		/// and the frame from before Slot1 was bound.
		/// </summary>
		public Flowable AlternateFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame schemeSavedcFrameVariables = cframe;
			Flowable schemeSavedResultVariables;
			// A new segment is made per call, so frames from an earlier match keep their own
			// prefix.
			SegmentAtom newSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,newSegment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// A non-empty stream ends the scan at this position, and later positions are
				// reached only through the promise.
				if ((schemeSavedResultVariables = AlternateFirst(exp,cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return schemeSavedResultVariables.interleave(new GenericPromise(this, 1, new object[]{exp,iseg,schemeSavedcFrameVariables,env,globals}));
				exp = exp.cdr;
				// Moves the prefix end to the new position, so Slot1 now includes the element that
				// was just skipped.
				newSegment.setEnd(exp);
			}

			// Always the empty stream, since exp is nil once the loop exits.
			return AlternateFirst(exp,cframe, env, globals);
		}

		/// <summary>
		/// Each frame matched at exp.car is continued by label 0 with exp.cdr, where Slot2 gets
		/// bound.
		/// </summary>
		public Flowable AlternateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return AlternateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr,env,globals}));
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 0 continuation: exp is the list after the matched operand, and cframe is one
		/// matched frame.
		/// </summary>
		public Flowable BeginAlternation(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindAlternationSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Returns the frame with Slot2 spanning exp to the end of the list.
		/// </summary>
		public Flowable BindAlternationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Only a non-null result of wfeCheckExpression is head-matched, and it is cast to
		/// Compound.
		/// </summary>
		public Flowable AlternateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchAlternationHead((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The same LogicalAndSymbol test as the other pipelines; FunctionTwo keeps the head as
		/// written.
		/// </summary>
		public Flowable MatchAlternationHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindAlternationRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame with Slot3 bound to the operands after the head.
		/// </summary>
		public Flowable BindAlternationRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Same construction as ApplyDeduction, but the value bound to MultiplySymbol is applied to
		/// Slot1, the Paren result and Slot2.
		/// </summary>
		public Flowable ApplyAlternation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable( OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc),env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);

	}
}
