/*
 * Rewrites a list expression around an element headed by the BitOr operator symbol, which may be
 * bare or wrapped in a typed expression. apply picks one of four variants from closureid, and the
 * variants differ only in the outer operator they apply to the rebuilt list and in their
 * continuation labels. Each variant searches the argument list split by split, starting from
 * PairFrame.nil. A matching split leaves one frame holding Slot1Symbol (elements before the
 * split), FunctionTwoSymbol and Slot3Symbol (the split element's head and operands) and
 * Slot2Symbol (elements after it). Later splits and per-frame steps are wrapped in GenericPromise
 * and GenericInternalFunction objects that re-enter this instance through call with a label and a
 * state array. Each producer of a label must therefore pack its state in the order that label's
 * case in call unpacks it.
 */
namespace Zenletia.Evaluator.Closures
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using System;
	
	/// <summary>
	/// The environment given to the constructor is handed to the base ClosureAtom and read back as
	/// env; apply and call both search against it and adjoin result frames onto it.
	/// </summary>
	public class  QueryClosure7:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Variant selector read by apply: 0 joins on LessOrEqualSymbol, 1 on GreaterOrEqualSymbol,
		/// 2 on IsSymbol and 3 on ShiftLeftSymbol.
		/// </summary>
		private int closureid;
		public  QueryClosure7(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Re-entry point for every deferred step this class creates; the meaning of arg and state
		/// depends on the label. Tail labels (0, 3, 6, 9) receive a clause frame in arg. Resume
		/// labels (1, 4, 7, 10) ignore arg and take the split position from state. Join labels (2,
		/// 5, 8, 11) take a result frame from arg's head.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
			switch (label)
			{
				// Tail step packed by PlainConjunction: state is {list after the split element,
				// env, globals}, and arg is the frame that already binds Slot1Symbol,
				// FunctionTwoSymbol and Slot3Symbol.
				case 0:  returnFlowable = PlainTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);break;
				// Resume step forced from PlainDisjunction's promise: state[0] is the position
				// that already matched, so taking its cdr restarts the search one element later,
				// from the saved frame in state[2].
				case 1:  returnFlowable = PlainDisjunction(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) state[2], (Kablok.Runtime.evaluator.environments.Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);break;
				// Per-frame join for apply's CallX mode: the frame is adjoined to this closure's
				// env and the rebuilt list is evaluated there. addjoinresult is a static field of
				// InternalFunction, so every instance shares it and each join step overwrites it
				// just before reading it back.
				case 2:  Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());returnFlowable = JoinPlainFrames(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);break;
				// Labels 3–5, 6–8 and 9–11 repeat the tail, resume and join roles of labels 0–2,
				// with the same state layouts, for the GreaterOrEqualSymbol, IsSymbol and
				// ShiftLeftSymbol variants.
				case 3:  returnFlowable = NegatedTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);break;
				case 4:  returnFlowable = NegatedDisjunction(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) state[2], (Kablok.Runtime.evaluator.environments.Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);break;
				case 5:  Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());returnFlowable = JoinNegatedFrames(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);break;
				case 6:  returnFlowable = GroupedTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);break;
				case 7:  returnFlowable = GroupedDisjunction(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) state[2], (Kablok.Runtime.evaluator.environments.Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);break;
				case 8:  Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());returnFlowable = JoinGroupedFrames(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);break;
				case 9:  returnFlowable = SortedTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);break;
				case 10:  returnFlowable = SortedDisjunction(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) state[2], (Kablok.Runtime.evaluator.environments.Environment) state[3], (Kablok.Runtime.evaluator.Globals) state[4]);break;
				case 11:  Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());returnFlowable = JoinSortedFrames(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);break;
			}
			// A label outside 0–11 matches no case and leaves returnFlowable null.
			return returnFlowable;
		}

		/// <summary>
		/// exp serves both as a mode flag and as the fallback value. When exp is
		/// CallXOperatorSymbol, every result frame is joined lazily through flatmap; otherwise only
		/// the head of the result, the first split that matched, is joined. When the search yields
		/// nothing, CallX mode returns the empty stream and a SymbolAtom exp is returned unchanged.
		/// Any other exp, null included, raises UnknownErrorException.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
			Kablok.Runtime.evaluator.streams.Flowable evaluatedargs = null;
			switch (closureid)
			{
				case 3:
					// The nested ifs have no braces, so the else below pairs with the exp test,
					// not the emptiness test; an empty result skips both branches and falls
					// through to the check after the switch.
					evaluatedargs = RunSortedQuery(args, env, globals);if (evaluatedargs != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != OperatorSymbols.CallXOperatorSymbol)returnFlowable = JoinSortedFrames(env.adjoin(evaluatedargs.getHead()), globals);
					else
					{
 					Kablok.Runtime.evaluator.streams.Flowable temp_flowable = evaluatedargs;
					QueryClosure7 temp_callinterface = this;
					int temp_closureid = 11;
					// Only globals travels in the state, because label 11 takes env from the
					// closure itself and the frame from the flatmapped element.
					object[] temp_state = new object[]{globals};
					returnFlowable = temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
					}

					break;
				case 2:
					// closureid 2 has the same shape as case 3, with the IsSymbol join and flatmap
					// label 8.
					evaluatedargs = RunGroupedQuery(args, env, globals);if (evaluatedargs != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != OperatorSymbols.CallXOperatorSymbol)returnFlowable = JoinGroupedFrames(env.adjoin(evaluatedargs.getHead()), globals);
					else
					{
 					Kablok.Runtime.evaluator.streams.Flowable temp_flowable = evaluatedargs;
					QueryClosure7 temp_callinterface = this;
					int temp_closureid = 8;
					object[] temp_state = new object[]{globals};
					returnFlowable = temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
					}

					break;
				case 1:
					// closureid 1 has the same shape, with the GreaterOrEqualSymbol join and
					// flatmap label 5.
					evaluatedargs = RunNegatedQuery(args, env, globals);if (evaluatedargs != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != OperatorSymbols.CallXOperatorSymbol)returnFlowable = JoinNegatedFrames(env.adjoin(evaluatedargs.getHead()), globals);
					else
					{
 					Kablok.Runtime.evaluator.streams.Flowable temp_flowable = evaluatedargs;
					QueryClosure7 temp_callinterface = this;
					int temp_closureid = 5;
					object[] temp_state = new object[]{globals};
					returnFlowable = temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
					}

					break;
				case 0:
					// closureid 0 has the same shape, with the LessOrEqualSymbol join and flatmap
					// label 2.
					evaluatedargs = RunPlainQuery(args, env, globals);if (evaluatedargs != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != OperatorSymbols.CallXOperatorSymbol)returnFlowable = JoinPlainFrames(env.adjoin(evaluatedargs.getHead()), globals);
					else
					{
 					Kablok.Runtime.evaluator.streams.Flowable temp_flowable = evaluatedargs;
					QueryClosure7 temp_callinterface = this;
					int temp_closureid = 2;
					object[] temp_state = new object[]{globals};
					returnFlowable = temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
					}

					break;
			}

			// This check sits after the switch so that all four variants share the fallback. Its
			// else chain also pairs with the inner if, so it acts only when the search result is
			// theEmptyStream.
			if (evaluatedargs == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp == OperatorSymbols.CallXOperatorSymbol)
				returnFlowable = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				returnFlowable = exp;
			else
				throw new Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());

			return returnFlowable;
		}

		/// <summary>
		/// Starts the split search with the whole list as both the current position and the segment
		/// start, over PairFrame.nil, so each run begins from that same frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSortedQuery(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return SortedDisjunction(exp, exp, iframe, env, globals);
		}

		/// <summary>
		/// Tries each element of exp in turn as the split element, left to right. iseg stays fixed
		/// at the list's start, and seg spans iseg up to the current position. The first split
		/// whose conjunction is non-empty is returned interleaved with a label 10 GenericPromise
		/// that resumes one element later. Example: for (p (| q r) s), if p fails, exp moves to ((|
		/// q r) s), seg's end follows it, and Slot1Symbol then covers (p).
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SortedDisjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = cframe; //saves the cframe to pass to the promise
			Kablok.Runtime.evaluator.streams.Flowable firsteval = null;
			// The binding below holds this same seg object, so setEnd in the loop widens the
			// prefix it exposes without rebinding. After a match the method returns, so seg never
			// moves under frames already produced.
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol,seg));

			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Matching is judged only by whether the conjunction returned theEmptyStream; an
				// element that fails the operator check gives that value and the loop advances.
				if ((firsteval = SortedConjunction(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = firsteval;
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 10;
				// Order read by call's label 10 case: position, list start, the frame without
				// Slot1Symbol, env and globals. Resuming from iframe lets the next search add its
				// own fresh segment binding.
				object[] temp_state = new object[]{exp, iseg, iframe, env, globals};
				return temp_flowable.interleave(new Kablok.Runtime.utils.GenericPromise(temp_callinterface, temp_closureid, temp_state));
				}

				exp = exp.cdr;
				// Keeps the Slot1Symbol prefix in step with the next split position.
				seg.setEnd(exp);
			}

			// Reached only when every position failed, including an empty input list; with exp now
			// nil, SortedConjunction returns theEmptyStream.
			return SortedConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the element at exp as the split element and, for each frame that produces, binds
		/// the list after it through label 9; a nil position gives the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SortedConjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = SortedClauseExpression(exp.car, cframe, env, globals);
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 9;
				// Layout for call's label 9 case: the elements after the split element, then env
				// and globals.
				object[] temp_state = new object[]{exp.cdr, env, globals};
				return temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
			}

			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs as the label 9 continuation; cframe comes from the clause match and exp is the list
		/// after the split element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SortedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSortedTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the segment from exp to the list's end. The Frame itself is
		/// returned as the Flowable for this element of the flatmap.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSortedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null result from WfeHelper.wfeCheckExpression gives the empty stream. Any other result
		/// is cast to Compound, so a non-null non-Compound result would throw InvalidCastException.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SortedClauseExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return SortedSimpleClause((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the element only when its head equals BitOrSymbol, either directly or as the
		/// expression inside a typed expression; any other head, or a nil element, gives the empty
		/// stream. Example: (| q r) binds FunctionTwoSymbol to the | head and passes (q r) on for
		/// Slot3Symbol.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SortedSimpleClause(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The two accepting branches are empty and fall through to the binding below; only
				// the final else rejects.
				if ((exp.car.equalp(OperatorSymbols.BitOrSymbol)))
				{
				}
				else if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
				{
				}
				else
					return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				// exp.car is bound as written, not its unwrapped expression, so a typed head keeps
				// its typed-expression wrapper in the frame.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


			return BindSortedClauseBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the split element's operands, from exp to their end; an element
		/// with no operands gets a segment that starts at nil.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSortedClauseBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Evaluates the rebuilt list, so env must resolve all four slot symbols plus ParenSymbol
		/// and ShiftLeftSymbol. From the inside out: FunctionTwoSymbol is applied to Slot3Symbol's
		/// operands, and the result is consed into a one-element list passed to ParenSymbol. That
		/// value is consed onto Slot2Symbol's suffix, Slot1Symbol's prefix is appended in front,
		/// and ShiftLeftSymbol is applied to the whole list. For (p (| q r) s) this gives roughly
		/// ShiftLeft over (p Paren(|(q r)) s).
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable JoinSortedFrames(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftLeftSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

		/// <summary>
		/// Entry for closureid 2; the search matches RunSortedQuery's but feeds the IsSymbol join,
		/// with continuation labels 6 and 7.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunGroupedQuery(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return GroupedDisjunction(exp, exp, iframe, env, globals);
		}

		/// <summary>
		/// Same split search as SortedDisjunction, except that its resume promise uses label 7; seg
		/// again widens through setEnd until a split matches.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable GroupedDisjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = cframe; //saves the cframe to pass to the promise
			Kablok.Runtime.evaluator.streams.Flowable firsteval = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol,seg));

			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// As in the other variants, only the non-empty test decides whether this split
				// matched.
				if ((firsteval = GroupedConjunction(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = firsteval;
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 7;
				// Order read by call's label 7 case: position, list start, the frame without
				// Slot1Symbol, env and globals.
				object[] temp_state = new object[]{exp, iseg, iframe, env, globals};
				return temp_flowable.interleave(new Kablok.Runtime.utils.GenericPromise(temp_callinterface, temp_closureid, temp_state));
				}

				exp = exp.cdr;
				seg.setEnd(exp);
			}

			// Every position failed, or the list was empty; a nil exp makes GroupedConjunction
			// return theEmptyStream.
			return GroupedConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// Evaluates the element at exp as the split element and flatmaps its frames through label
		/// 6 to bind the suffix.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable GroupedConjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = GroupedClauseExpression(exp.car, cframe, env, globals);
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 6;
				object[] temp_state = new object[]{exp.cdr, env, globals};
				return temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
			}

			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 6 continuation; exp is the list after the split element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable GroupedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGroupedTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the suffix segment running from exp to nil.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindGroupedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null check result gives the empty stream; otherwise the result is cast to Compound
		/// before the head test.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable GroupedClauseExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return GroupedSimpleClause((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Head test identical to SortedSimpleClause: a bare or typed BitOrSymbol head is accepted;
		/// anything else, or nil, gives the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable GroupedSimpleClause(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((exp.car.equalp(OperatorSymbols.BitOrSymbol)))
				{
				}
				else if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
				{
				}
				else
					return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				// Keeps the head as written, typed wrapper included.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


			return BindGroupedClauseBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the operands that follow the accepted head.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindGroupedClauseBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds the same list as JoinSortedFrames, but applies the operator bound to IsSymbol to
		/// it.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable JoinGroupedFrames(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.IsSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

		/// <summary>
		/// Entry for closureid 1; it feeds the GreaterOrEqualSymbol join, with continuation labels
		/// 3 and 4.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunNegatedQuery(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return NegatedDisjunction(exp, exp, iframe, env, globals);
		}

		/// <summary>
		/// Same split search again, resuming through label 4; later splits wait behind the
		/// GenericPromise until it is forced.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NegatedDisjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = cframe; //saves the cframe to pass to the promise
			Kablok.Runtime.evaluator.streams.Flowable firsteval = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// This seg object is shared with the frame binding, so later setEnd calls move the
			// prefix Slot1Symbol exposes.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol,seg));

			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((firsteval = NegatedConjunction(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = firsteval;
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 4;
				// Order read by call's label 4 case: position, list start, the frame without
				// Slot1Symbol, env and globals.
				object[] temp_state = new object[]{exp, iseg, iframe, env, globals};
				return temp_flowable.interleave(new Kablok.Runtime.utils.GenericPromise(temp_callinterface, temp_closureid, temp_state));
				}

				exp = exp.cdr;
				seg.setEnd(exp);
			}

			// With exp nil, NegatedConjunction returns theEmptyStream.
			return NegatedConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// The split element's frames are flatmapped through label 3, which binds the elements
		/// after it.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NegatedConjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = NegatedClauseExpression(exp.car, cframe, env, globals);
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 3;
				// Layout for call's label 3 case: the list after the split element, env, globals.
				object[] temp_state = new object[]{exp.cdr, env, globals};
				return temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
			}

			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 3 continuation; exp is the remainder after the split element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NegatedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNegatedTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the suffix segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindNegatedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null check result rejects the element; a non-null one is cast to Compound.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NegatedClauseExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return NegatedSimpleClause((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a bare or typed BitOrSymbol head; other heads or a nil element give the
		/// empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NegatedSimpleClause(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((exp.car.equalp(OperatorSymbols.BitOrSymbol)))
				{
				}
				else if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
				{
				}
				else
					return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				// The head is stored as written, typed wrapper included.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


			return BindNegatedClauseBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the accepted element's operands.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindNegatedClauseBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds the same list as JoinSortedFrames, but applies the operator bound to
		/// GreaterOrEqualSymbol to it.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable JoinNegatedFrames(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

		/// <summary>
		/// Entry for closureid 0; it feeds the LessOrEqualSymbol join, with continuation labels 0
		/// and 1.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunPlainQuery(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return PlainDisjunction(exp, exp, iframe, env, globals);
		}

		/// <summary>
		/// Same split search, resuming through label 1; call restarts it at state[0].cdr with the
		/// saved frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable PlainDisjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame iframe = cframe; //saves the cframe to pass to the promise
			Kablok.Runtime.evaluator.streams.Flowable firsteval = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// Shares seg with the frame binding, so the loop's setEnd widens the prefix in place.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol,seg));

			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((firsteval = PlainConjunction(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = firsteval;
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 1;
				// Order read by call's label 1 case: position, list start, the frame without
				// Slot1Symbol, env and globals.
				object[] temp_state = new object[]{exp, iseg, iframe, env, globals};
				return temp_flowable.interleave(new Kablok.Runtime.utils.GenericPromise(temp_callinterface, temp_closureid, temp_state));
				}

				exp = exp.cdr;
				seg.setEnd(exp);
			}

			// With exp nil, PlainConjunction returns theEmptyStream, also for an empty input list.
			return PlainConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// The split element's frames are flatmapped through label 0 to bind the suffix.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable PlainConjunction(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
 				Kablok.Runtime.evaluator.streams.Flowable temp_flowable = PlainClauseExpression(exp.car, cframe, env, globals);
				QueryClosure7 temp_callinterface = this;
				int temp_closureid = 0;
				// Layout for call's label 0 case: the list after the split element, env, globals.
				object[] temp_state = new object[]{exp.cdr, env, globals};
				return temp_flowable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(temp_callinterface, temp_closureid, temp_state));
			}

			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 0 continuation; cframe comes from the clause match.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable PlainTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPlainTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the elements from exp to the list's end.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindPlainTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null check result rejects the element; a non-null one must be a Compound, since it is
		/// cast to one.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable PlainClauseExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return PlainSimpleClause((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a bare or typed BitOrSymbol head; other heads or a nil element give the
		/// empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable PlainSimpleClause(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((exp.car.equalp(OperatorSymbols.BitOrSymbol)))
				{
				}
				else if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
				{
				}
				else
					return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				// The head is stored as written, so a typed head keeps its wrapper.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


			return BindPlainClauseBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the accepted element's operands, which may be empty.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindPlainClauseBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol,new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds the same list as JoinSortedFrames, but applies the operator bound to
		/// LessOrEqualSymbol to it. env must resolve every slot symbol, ParenSymbol and
		/// LessOrEqualSymbol.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable JoinPlainFrames(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
	}
}
