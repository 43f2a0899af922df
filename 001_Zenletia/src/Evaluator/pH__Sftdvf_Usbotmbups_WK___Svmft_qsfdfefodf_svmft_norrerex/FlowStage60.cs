/*
 * Rewrites an argument list by finding an element whose head is the BitXor symbol and rebuilding
 * the call with that element passed through the Paren operator. There are four rules (Subtract,
 * Add, ShiftRight, ShiftLeft), and apply picks one by closureid. Each rule runs the same chain:
 * Match starts from an empty frame, and Scan walks the list, binding the prefix before each
 * position to Slot1. The Element, Check and Operand steps test the element there, binding its head
 * to FunctionTwoSymbol and its arguments to Slot3, and Rest binds the tail after it to Slot2.
 * Matches come back as a lazy stream of frames, since GenericPromise and GenericInternalFunction
 * carry numbered labels that call dispatches back into these methods. Build then reads the
 * bindings from an environment adjoined with one frame and applies the rule's own operator to the
 * reassembled list.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	public class FlowStage60 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts the Subtract rule from the empty PairFrame, so each resulting frame holds only
		/// the bindings this chain adds.
		/// </summary>
		public Flowable MatchSubtract(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ScanSubtract(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of exp in turn as the place of the matched element. iseg stays the
		/// start of the list, so Slot1's segment always begins there. Example: for (a b (X x y) c),
		/// with X the BitXor symbol, positions a and b fail and the third position matches with
		/// Slot1 covering a b.
		/// </summary>
		public Flowable ScanSubtract(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before the Slot1 binding is kept for the deferred rescan, which
			// builds its own prefix segment instead of reusing this one.
			Frame oframe = cframe;
			Flowable result = null;
			// The segment starts empty, with start and end both at exp. The loop moves its end
			// forward in place with setEnd, so the frame bound below sees the longer prefix
			// without being rebuilt.
			SegmentAtom bsegatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, bsegatm));
			for (; exp != Compound.nil; exp = exp.cdr, bsegatm.setEnd(exp))
			{
				// The first position that yields a frame returns at once. The rest of the list is
				// searched only when the promise is forced (label 10, rescanning from exp.cdr),
				// and interleave merges those later frames with these.
				if ((result = MatchSubtractElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, oframe, env, globals}));
			}
			// Reached only once exp has become nil, where MatchSubtractElement returns the empty
			// stream, so a list with no match anywhere gives an empty result.
			return MatchSubtractElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks the element at the head of exp. For every frame that check yields, label 9
		/// carries exp.cdr to MatchSubtractRest, which binds the tail after the element.
		/// </summary>
		public Flowable MatchSubtractElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return CheckSubtractElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSubtractRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSubtractRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to everything after the matched element up to the end of the list and
		/// returns the frame itself as the stream result. In the example that is c; when the
		/// element is last, the segment is empty.
		/// </summary>
		public Flowable BindSubtractRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// An element is tried only when wfeCheckExpression returns non-null, and the cast assumes
		/// that result is a Compound.
		/// </summary>
		public Flowable CheckSubtractElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchSubtractOperand((Compound) exp, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs a non-empty list whose head is the BitXor symbol, either bare or as a typed
		/// expression wrapping it. An atom, an empty list or any other head yields the empty
		/// stream.
		/// </summary>
		public Flowable MatchSubtractOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
					if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
						return KStream.theEmptyStream;
				
				// The head is bound as found, typed wrapper included, so Build later applies that
				// same object.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindSubtractOperands(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the element's arguments (x y in the example) and returns the completed
		/// frame.
		/// </summary>
		public Flowable BindSubtractOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Reassembles the arguments from the adjoined bindings. FunctionTwo's value is applied to
		/// Slot3's segment, and that result is wrapped in a one-item list and passed to the Paren
		/// operator. The Paren result is consed onto Slot2's segment, Slot1's segment is appended
		/// in front, and the Subtract operator is applied to the whole list. In the example this
		/// gives a b, then the Paren result, then c.
		/// </summary>
		public Flowable BuildSubtract(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// The Add rule repeats the Subtract chain step for step. Only its labels (6, 7, 8) and the
		/// operator Build looks up differ.
		/// </summary>
		public Flowable MatchAdd(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ScanAdd(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix scan as ScanSubtract; forcing the label 7 promise resumes it from the next
		/// position with the saved frame.
		/// </summary>
		public Flowable ScanAdd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable result = null;
			SegmentAtom bsegatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, bsegatm));
			for (; exp != Compound.nil; exp = exp.cdr, bsegatm.setEnd(exp))
			{
				if ((result = MatchAddElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, oframe, env, globals}));
			}
			return MatchAddElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 6 hands each frame from the operand check to MatchAddRest together with the tail
		/// after the element.
		/// </summary>
		public Flowable MatchAddElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return CheckAddElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAddRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAddRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAddRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable CheckAddElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchAddOperand((Compound) exp, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAddOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
					if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
						return KStream.theEmptyStream;
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindAddOperands(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAddOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builds the same list layout as BuildSubtract, but applies the Add operator to it.
		/// </summary>
		public Flowable BuildAdd(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.AddSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// The ShiftRight rule mirrors the Subtract chain, using labels 3, 4 and 5.
		/// </summary>
		public Flowable MatchShiftRight(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ScanShiftRight(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix scan as ScanSubtract; label 4 resumes it after the matched position.
		/// </summary>
		public Flowable ScanShiftRight(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable result = null;
			SegmentAtom bsegatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, bsegatm));
			for (; exp != Compound.nil; exp = exp.cdr, bsegatm.setEnd(exp))
			{
				if ((result = MatchShiftRightElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, oframe, env, globals}));
			}
			return MatchShiftRightElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 3 routes each operand frame to MatchShiftRightRest for the Slot2 binding.
		/// </summary>
		public Flowable MatchShiftRightElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return CheckShiftRightElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchShiftRightRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindShiftRightRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindShiftRightRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable CheckShiftRightElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchShiftRightOperand((Compound) exp, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchShiftRightOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
					if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
						return KStream.theEmptyStream;
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindShiftRightOperands(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindShiftRightOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builds the same list layout as BuildSubtract, but applies the ShiftRight operator to it.
		/// </summary>
		public Flowable BuildShiftRight(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftRightSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// The ShiftLeft rule mirrors the Subtract chain, using labels 0, 1 and 2.
		/// </summary>
		public Flowable MatchShiftLeft(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ScanShiftLeft(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix scan as ScanSubtract; label 1 resumes it after the matched position.
		/// </summary>
		public Flowable ScanShiftLeft(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable result = null;
			SegmentAtom bsegatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, bsegatm));
			for (; exp != Compound.nil; exp = exp.cdr, bsegatm.setEnd(exp))
			{
				if ((result = MatchShiftLeftElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, oframe, env, globals}));
			}
			return MatchShiftLeftElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 0 routes each operand frame to MatchShiftLeftRest for the Slot2 binding.
		/// </summary>
		public Flowable MatchShiftLeftElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return CheckShiftLeftElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchShiftLeftRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindShiftLeftRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindShiftLeftRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable CheckShiftLeftElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchShiftLeftOperand((Compound) exp, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchShiftLeftOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
					if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
						return KStream.theEmptyStream;
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindShiftLeftOperands(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindShiftLeftOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builds the same list layout as BuildSubtract, but applies the ShiftLeft operator to it.
		/// </summary>
		public Flowable BuildShiftLeft(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftLeftSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Selects the rule apply runs: 0 ShiftLeft, 1 ShiftRight, 2 Add, 3 Subtract.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, which supplies the env field that apply and call
		/// adjoin frames to.
		/// </summary>
		public FlowStage60(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Dispatch target for the stream objects created above, with three labels per rule: 0-2
		/// ShiftLeft, 3-5 ShiftRight, 6-8 Add and 9-11 Subtract. The rest label gets the operand
		/// frame as arg, and the rescan label reads the position, list start and saved frame from
		/// state. The build label takes the frame at arg's head. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					result = MatchShiftLeftRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// state[0] is the position that already matched, so the rescan begins at its
					// cdr with the frame saved before Slot1 was bound.
					result = ScanShiftLeft(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult field, which other code can also reach, and
					// is then passed to Build.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildShiftLeft(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					// Same rest step as label 0, for the ShiftRight chain.
					result = MatchShiftRightRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					// Resumes the ShiftRight scan one position past the earlier match.
					result = ScanShiftRight(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					// Builds one ShiftRight result per frame when apply maps over all matches.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildShiftRight(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					// Same rest step as label 0, for the Add chain.
					result = MatchAddRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					// Resumes the Add scan one position past the earlier match.
					result = ScanAdd(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 8: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildAdd(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 9: 
					// Same rest step as label 0, for the Subtract chain.
					result = MatchSubtractRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					// Resumes the Subtract scan one position past the earlier match.
					result = ScanSubtract(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSubtract(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return result;
		}

		/// <summary>
		/// Runs the rule that closureid selects over args. For an ordinary call only the first
		/// frame is built, and eagerly. When exp is CallXOperatorSymbol, every frame is built
		/// lazily through the rule's build label. A closureid outside 0-3 matches no case, so
		/// eabduction stays null, the fallback below is skipped and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, eabduction = null;
			switch (closureid)
			{
				
				case 3: 
					eabduction = MatchSubtract(args, env, globals);
					// Compared by reference with the shared empty stream instance, as the rest of
					// the chain does, so any non-empty stream counts as a match.
					if (eabduction != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildSubtract(env.adjoin((Frame) eabduction.getHead()), globals);
						else
							result = eabduction.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
					break;
				
				case 2: 
					eabduction = MatchAdd(args, env, globals);
					if (eabduction != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildAdd(env.adjoin((Frame) eabduction.getHead()), globals);
						else
							result = eabduction.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
					break;
				
				case 1: 
					eabduction = MatchShiftRight(args, env, globals);
					if (eabduction != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildShiftRight(env.adjoin((Frame) eabduction.getHead()), globals);
						else
							result = eabduction.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					break;
				
				case 0: 
					eabduction = MatchShiftLeft(args, env, globals);
					if (eabduction != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildShiftLeft(env.adjoin((Frame) eabduction.getHead()), globals);
						else
							result = eabduction.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					break;
				
			}
			// On no match, CallX callers get the empty stream and a symbol passed as exp comes
			// back unchanged. Anything else, null included, raises UnknownErrorException carrying
			// exp's text, or the fixed message when exp is null.
			if (eabduction == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language" : (exp).ToString());

			return result;
		}
	}
}
