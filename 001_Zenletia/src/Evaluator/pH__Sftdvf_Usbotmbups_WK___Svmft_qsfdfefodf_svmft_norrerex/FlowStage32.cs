/*
 * Rewrites a call's argument list by pattern matching for one of four operator rules, picked by
 * the closure id given at construction. Each rule splits the arguments into a prefix bound to
 * Slot1, then one list whose head is the BitOr symbol or a typed expression of it (head bound to
 * FunctionTwoSymbol, remainder to Slot3), then a suffix bound to Slot2. It then builds the rule's
 * operator applied to the prefix, a Paren-wrapped application of that head to Slot3, and the
 * suffix. Matching yields lazy streams of binding frames, and the internal functions and promises
 * it creates carry integer labels that come back through call. The four rules have the same shape
 * and differ only in their operator symbol and labels.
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
	/// Closure running one of four rules: id 3 uses MultiplySymbol (call labels 9 to 11), 0
	/// ShiftRightSymbol (0 to 2), 2 SubtractSymbol (6 to 8) and 1 AddSymbol (3 to 5); a label given
	/// to a function or promise here must match its case in call.
	/// </summary>
	public class FlowStage32 : ClosureAtom
	{
		/// <summary>
		/// Chooses the rule in apply; only ids 0 to 3 run a rule.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// globals is not kept; only env goes to the base and the id is stored.
		/// </summary>
		public FlowStage32(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// exp acts as a mode flag: CallXOperatorSymbol asks for every rewrite as a stream, while
		/// anything else asks for one rewrite or, when nothing matches, falls back on exp itself.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Flowable retval = null;
            Flowable tmp = null;
            switch (closureid)
            {
                case 3:
                    tmp = MatchMultiply(args, env, globals);
                    // An empty stream means no split of args fits the pattern, and the fallback
                    // below handles it.
                    if (tmp != KStream.theEmptyStream)
                    {
                        // Outside CallX mode only the first match frame is built, so later
                        // alternative splits are never forced; in CallX mode each frame is built
                        // through call with label 11.
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            retval = BuildMultiply(env.adjoin((Frame)tmp.getHead()), globals);
                        else 
                            retval = tmp.flatmap(new GenericInternalFunction(this, 11, globals));
                    } 
                    break;
                case 0:
                    tmp = MatchShiftRight(args, env, globals);
                    if (tmp != KStream.theEmptyStream)
                    {
                        // Label 2 sends each frame to BuildShiftRight through call.
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            retval = BuildShiftRight(env.adjoin((Frame)tmp.getHead()), globals);
                        else 
                            retval = tmp.flatmap(new GenericInternalFunction(this, 2, globals));
                    } 
                    break;
                case 2:
                    tmp = MatchSubtract(args, env, globals);
                    if (tmp != KStream.theEmptyStream)
                    {
                        // Label 8 sends each frame to BuildSubtract through call.
                        if (exp != OperatorSymbols.CallXOperatorSymbol)

                            retval = BuildSubtract(env.adjoin((Frame)tmp.getHead()), globals);
                        else retval = tmp.flatmap(new GenericInternalFunction(this, 8, globals));
                    } 
                    break;
                case 1:
                    tmp = MatchAdd(args, env, globals);
                    if (tmp != KStream.theEmptyStream)

                    {
                        // Label 5 sends each frame to BuildAdd through call.
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            retval = BuildAdd(env.adjoin((Frame)tmp.getHead()), globals);
                        else retval = tmp.flatmap(new GenericInternalFunction(this, 5, globals));
                    } 
                    break;
            }

			// With no match, CallX mode gets the empty stream, a SymbolAtom exp is returned
			// unchanged, and any other exp, null included, raises UnknownErrorException; a null
			// exp gives the message "Out of the language".
			if (tmp == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)

					retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retval = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return retval;
		}

        /// <summary>
        /// Matching starts from the empty frame, so every binding comes from this pattern alone.
        /// </summary>
        public Flowable MatchMultiply(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchMultiplyPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position of exp, left to right, as the operand; Slot1 covers the elements
        /// from iseg up to that position. Example: for (a b (| x y) c), where a and b are not such
        /// lists, the first hit is the third element, with Slot1 = (a b), FunctionTwoSymbol = |,
        /// Slot3 = (x y) and Slot2 = (c).
        /// </summary>
        public Flowable MatchMultiplyPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before Slot1 was added, so the resumed search binds a new,
            // longer Slot1 instead of stacking on this one.
            Frame args = cframe;
            Flowable res = null;
            // One mutable segment shared by every trial in the loop; it ends where exp points.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
            // exp moves first and setEnd then reads the new exp, so Slot1 always stops just before
            // the element being tried.
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((res = MatchMultiplyElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return res.interleave(
                        new GenericPromise(
                            this, 10, exp, iseg, args, env, globals));

            // Reached only when no position matched; exp is nil here, so this yields the empty
            // stream.
            return MatchMultiplyElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks one element as the operand and, for each frame it yields, binds the elements
        /// after it as Slot2 through label 9.
        /// </summary>
        public Flowable MatchMultiplyElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp = CheckMultiplyOperand(exp.car, cframe, env, globals);
                return tmp.flatmap(
                    new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the whole remainder of the argument list as Slot2; an empty remainder gives an
        /// empty segment.
        /// </summary>
        public Flowable MatchMultiplyRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMultiplyRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindMultiplyRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame itself is returned as the Flowable result.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// wfeCheckExpression returning null rejects the element; anything it returns is cast to
        /// Compound, so it has to be a list.
        /// </summary>
        public Flowable CheckMultiplyOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchMultiplyOperand((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on a non-empty list whose first item is BitOrSymbol, or a typed expression
        /// whose expression is BitOrSymbol; an empty list fails.
        /// </summary>
        public Flowable MatchMultiplyOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                        return KStream.theEmptyStream;
                // Binds the head as found, so a typed head keeps its typed form when it is applied
                // in the build step.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindMultiplyTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds everything after the head, up to the end of the operand list, as Slot3.
        /// </summary>
        public Flowable BindMultiplyTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Builds from the bindings: the Slot3 list goes to the FunctionTwoSymbol value, that
        /// result becomes a one-item list passed to the Paren value, and the Paren result is consed
        /// onto Slot2 and appended after Slot1. In the earlier example the MultiplySymbol value
        /// thus gets a b, then Paren of (| applied to (x y)), then c.
        /// </summary>
        public Flowable BuildMultiply(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
					Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
								Compound.appendFunc, Compound.nil), null, globals).cross(
							Compound.consFunc, Compound.nil), null, globals).cross(
						Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
							Compound.appendFunc, Compound.nil))), null, globals);
		}

        /// <summary>
        /// Same matching scheme as MatchMultiply, with call labels 0 and 1 in place of 9 and 10.
        /// </summary>
        public Flowable MatchShiftRight(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchShiftRightPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Restarts through label 1 from the element after the first hit, reusing the frame from
        /// before Slot1.
        /// </summary>
        public Flowable MatchShiftRightPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame args = cframe;
            Flowable res = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((res = MatchShiftRightElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return res.interleave(
                        new GenericPromise(
                            this, 1, exp, iseg, args, env, globals));

            return MatchShiftRightElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 0 binds the elements after the operand as Slot2.
        /// </summary>
        public Flowable MatchShiftRightElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp = CheckShiftRightOperand(exp.car, cframe, env, globals);
                return tmp.flatmap(
                    new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }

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

        /// <summary>
        /// A null from wfeCheckExpression rejects the element; anything else must be a list.
        /// </summary>
        public Flowable CheckShiftRightOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchShiftRightOperand((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a BitOr head, plain or typed, and binds it to FunctionTwoSymbol.
        /// </summary>
        public Flowable MatchShiftRightOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                        return KStream.theEmptyStream;
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindShiftRightTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindShiftRightTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Same layout as BuildMultiply, with ShiftRightSymbol as the applied operator.
        /// </summary>
        public Flowable BuildShiftRight(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftRightSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
					Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
								Compound.appendFunc, Compound.nil), null, globals).cross(
							Compound.consFunc, Compound.nil), null, globals).cross(
						Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
							Compound.appendFunc, Compound.nil))), null, globals);
		}

        /// <summary>
        /// Same matching scheme as MatchMultiply, with call labels 6 and 7.
        /// </summary>
        public Flowable MatchSubtract(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchSubtractPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Restarts through label 7 from the element after the first hit.
        /// </summary>
        public Flowable MatchSubtractPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame args = cframe;
            Flowable res = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((res = MatchSubtractElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return res.interleave(
                        new GenericPromise(
                            this, 7, exp, iseg, args, env, globals));

            return MatchSubtractElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 6 binds the elements after the operand as Slot2.
        /// </summary>
        public Flowable MatchSubtractElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp = CheckSubtractOperand(exp.car, cframe, env, globals);
                return tmp.flatmap(
                    new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchSubtractRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSubtractRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindSubtractRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable CheckSubtractOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchSubtractOperand((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head test as the other rules: a BitOr symbol, or a typed expression of it.
        /// </summary>
        public Flowable MatchSubtractOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                        return KStream.theEmptyStream;
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindSubtractTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindSubtractTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Same layout as BuildMultiply, with SubtractSymbol as the applied operator.
        /// </summary>
        public Flowable BuildSubtract(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
					Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
								Compound.appendFunc, Compound.nil), null, globals).cross(
							Compound.consFunc, Compound.nil), null, globals).cross(
						Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
							Compound.appendFunc, Compound.nil))), null, globals);
		}

        /// <summary>
        /// Same matching scheme as MatchMultiply, with call labels 3 and 4.
        /// </summary>
        public Flowable MatchAdd(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchAddPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Restarts through label 4 from the element after the first hit.
        /// </summary>
        public Flowable MatchAddPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame args = cframe;
            Flowable res = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((res = MatchAddElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return res.interleave(
                        new GenericPromise(
                            this, 4, exp, iseg, args, env, globals));

            return MatchAddElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 3 binds the elements after the operand as Slot2.
        /// </summary>
        public Flowable MatchAddElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp = CheckAddOperand(exp.car, cframe, env, globals);
                return tmp.flatmap(
                    new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }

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

        public Flowable CheckAddOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchAddOperand((Compound)exp, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head test as the other rules; an empty operand list fails.
        /// </summary>
        public Flowable MatchAddOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)))
                        return KStream.theEmptyStream;
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindAddTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindAddTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Same layout as BuildMultiply, with AddSymbol as the applied operator.
        /// </summary>
        public Flowable BuildAdd(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.AddSymbol).apply(
				env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
					Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
						env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
							env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(
								Compound.appendFunc, Compound.nil), null, globals).cross(
							Compound.consFunc, Compound.nil), null, globals).cross(
						Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
							Compound.appendFunc, Compound.nil))), null, globals);
		}

        /// <summary>
        /// Runs the step a label stands for. Rest labels (0, 3, 6, 9) get state as [remaining list,
        /// env, globals] and the frame in arg; prefix labels (1, 4, 7, 10) get [matched position,
        /// start of list, frame before Slot1, env, globals]; build labels (2, 5, 8, 11) get
        /// [globals] and a match in arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 0:
                    // arg is the frame from the operand check, and state[0] is the list after that
                    // operand.
                    retval = MatchShiftRightRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Moves one element past the previous hit, so the same split is never returned
                    // twice.
                    retval = MatchShiftRightPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    // Adjoins the head of arg to this closure's own env, not to any env in state,
                    // and keeps the result in the static InternalFunction.addjoinresult, which
                    // every instance shares.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildShiftRight(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    // Add rule: binds the rest of the list as Slot2.
                    retval = MatchAddRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    // Add rule: resumes the prefix search past the previous hit.
                    retval = MatchAddPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    // Add rule: builds one result per match frame, as in label 2.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildAdd(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    // Subtract rule: binds the rest of the list as Slot2.
                    retval = MatchSubtractRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    // Subtract rule: resumes the prefix search past the previous hit.
                    retval = MatchSubtractPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    // Subtract rule: builds one result per match frame, as in label 2.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildSubtract(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 9:
                    // Multiply rule: binds the rest of the list as Slot2.
                    retval = MatchMultiplyRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    // Multiply rule: resumes the prefix search past the previous hit.
                    retval = MatchMultiplyPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    // Multiply rule: builds one result per match frame, as in label 2.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildMultiply(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            // A label outside 0 to 11 returns null.
            return retval;
        }

    }

}
