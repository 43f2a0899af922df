/*
 * Rewrites an argument list by finding an element that is a compound headed by a logical-and
 * symbol (evaluate and expand groups) or a logical-or symbol (reduce and select groups), then
 * rebuilding the list around that element. Each group scans positions from left to right. For a
 * matching element it binds four things into a frame: the prefix before it, its operator, its own
 * arguments and the suffix after it. Matches at later positions are produced through
 * GenericPromise and GenericInternalFunction callbacks, which re-enter call with a numeric label.
 * apply picks the group from the constructor's closure id and turns either the first match or
 * every match into a rewritten form, depending on whether the caller passed CallXOperatorSymbol.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// Closure handler, based on the ClosureAtom class and represents a program's closure in the program's evaluation.
	/// </summary>
	
	public class StreamQueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Starts the evaluate-group search (closure id 3) with an empty frame and with iseg equal
		/// to the whole argument list, so the prefix bound later always begins at the first
		/// argument.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			{
				return EvaluateBodyFrom(exp, exp, cframe, env, globals);
			}
		}
		
		
		
		
		/// <summary>
		/// Scans exp position by position while iseg stays fixed at the list start. At the first
		/// position where EvaluateRemaining yields a non-empty stream, returns those matches
		/// interleaved with a label 10 promise that resumes the scan one position further, so later
		/// positions are handled through the promise rather than here.
		/// </summary>
		public Flowable EvaluateBodyFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// Keeps the frame without the Slot1Symbol binding, so the resumed scan adds its own
			// fresh prefix segment instead of stacking on this one.
			Frame cframe_1 = cframe;
			Flowable aflow2 = null;
			// The frame and the loop share this one segment, and setEnd moves its end. It starts
			// empty because exp equals iseg. Example: for args (a (and b) c), when the second
			// position is tried the segment ends at ((and b) c), so it covers a.
			SegmentAtom iso7 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iso7));
			// The increment moves exp first and then the segment end, so the segment always ends
			// at the element being tried.
			for (; !System.Object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, iso7.setEnd(exp))
			{
				if (!System.Object.ReferenceEquals((aflow2 = EvaluateRemaining(exp, cframe, env, globals)), KStream.theEmptyStream))
					return aflow2.interleave(new GenericPromise(this, 10, exp, iseg, cframe_1, env, globals));
			}
			// Reached only with exp at nil, where EvaluateRemaining gives the empty stream.
			return EvaluateRemaining(exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Tries the element at the head of exp. Each frame it yields goes through label 9 to
		/// EvaluateSegmentFrom with the list after that element, which binds the suffix. An empty
		/// exp gives the empty stream.
		/// </summary>
		public Flowable EvaluateRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe_2 = cframe;
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
				return EvaluateOperand(exp.car, cframe_2, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Label 9 continuation: arg is the frame from the element match, and exp is the rest of
		/// the outer list after that element.
		/// </summary>
		public Flowable EvaluateSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return BindSegmentFrame(exp, exp, cframe, env, globals); }
		
		
		
		
		/// <summary>
		/// Binds Slot2Symbol to everything from exp to the end and returns the extended frame
		/// itself as the result stream; iseg is not read.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		/// <summary>
		/// A null result from WfeHelper.wfeCheckExpression means no match. Otherwise the checked
		/// value is cast to Compound and tested for its head.
		/// </summary>
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals((exp = WfeHelper.wfeCheckExpression(exp)), null))
				return EvaluateTaggedForm((Compound) (object) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Accepts a non-empty compound whose head equals LogicalAndSymbol, either directly or as
		/// the expression inside a typed expression. Any other head, or nil, gives the empty
		/// stream. Example: for (and b c), FunctionTwoSymbol gets and and Slot3Symbol gets b c.
		/// </summary>
		public Flowable EvaluateTaggedForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol)))
					return KStream.theEmptyStream;
				
				// The head is bound as found, so a typed head keeps its type wrapper in the
				// rebuilt form.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds Slot3Symbol to the element's arguments, from exp to nil, and returns the frame;
		/// iseg is not read.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable ApplyAppendedStreams(Environment env, Globals globals)
		{
			// Builds the rewrite from looked-up bindings. FunctionTwoSymbol's value is applied to
			// the Slot3Symbol items and the result is wrapped as a one-item list for ParenSymbol's
			// value. That outcome is consed onto the Slot2Symbol items, the Slot1Symbol items are
			// appended in front, and BitXorSymbol's value is applied to the whole list. Example:
			// prefix a, operator and, arguments b c, suffix d give BitXor applied to (a,
			// Paren(and(b c)), d).
			return env.lookupVariable(OperatorSymbols.BitXorSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Same search as EvaluateBody, for the expand group (closure id 2).
		/// </summary>
		public Flowable ExpandCompoundEntry(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandCompoundFrom(exp, exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Same scan as EvaluateBodyFrom; its resume promise uses label 7.
		/// </summary>
		public Flowable ExpandCompoundFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// Frame without the prefix binding, handed to the label 7 promise.
			Frame cframe_3 = cframe;
			Flowable aflow4 = null;
			SegmentAtom iso6 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iso6));
			// The segment end follows exp, so the prefix covers iseg up to the element being
			// tried.
			for (; !System.Object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, iso6.setEnd(exp))
			{
				if (!System.Object.ReferenceEquals((aflow4 = ExpandOperand(exp, cframe, env, globals)), KStream.theEmptyStream))
					return aflow4.interleave(new GenericPromise(this, 7, exp, iseg, cframe_3, env, globals));
			}
			return ExpandOperand(exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Passes matches through label 6 to ExpandCompoundTail with the list after the element.
		/// </summary>
		public Flowable ExpandOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe_4 = cframe;
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
				return ExpandElement(exp.car, cframe_4, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable ExpandCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return BindTailCompound(exp, exp, cframe, env, globals); }
		
		
		/// <summary>
		/// Binds Slot2Symbol to the suffix after the matched element.
		/// </summary>
		public Flowable BindTailCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable ExpandElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals((exp = WfeHelper.wfeCheckExpression(exp)), null))
				return ExpandTaggedCompound((Compound) (object) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Same head test as EvaluateTaggedForm, with LogicalAndSymbol.
		/// </summary>
		public Flowable ExpandTaggedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol)))
					return KStream.theEmptyStream;
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindExpandedTail(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds Slot3Symbol to the matched element's arguments.
		/// </summary>
		public Flowable BindExpandedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable ExpandAppendedStreams(Environment env, Globals globals)
		{
			// Same construction as ApplyAppendedStreams, but BitOrSymbol's value is applied to the
			// final list.
			return env.lookupVariable(OperatorSymbols.BitOrSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Same search as EvaluateBody, for the reduce group (closure id 1).
		/// </summary>
		public Flowable ReduceEntry(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ReduceFrom(exp, exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Same scan as EvaluateBodyFrom; its resume promise uses label 4.
		/// </summary>
		public Flowable ReduceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe_5 = cframe;
			Flowable aflow8 = null;
			SegmentAtom iso10 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iso10));
			for (; !System.Object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, iso10.setEnd(exp))
			{
				if (!System.Object.ReferenceEquals((aflow8 = ReduceOperand(exp, cframe, env, globals)), KStream.theEmptyStream))
					return aflow8.interleave(new GenericPromise(this, 4, exp, iseg, cframe_5, env, globals));
			}
			return ReduceOperand(exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Passes matches through label 3 to ReduceCompoundTail with the list after the element.
		/// </summary>
		public Flowable ReduceOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe_6 = cframe;
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
				return ReduceElement(exp.car, cframe_6, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable ReduceCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return BindReduceTail(exp, exp, cframe, env, globals); }
		
		
		public Flowable BindReduceTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable ReduceElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals((exp = WfeHelper.wfeCheckExpression(exp)), null))
				return ReduceTaggedCompound((Compound) (object) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Differs from the and-groups: the element's head must equal LogicalOrSymbol, directly or
		/// inside a typed expression.
		/// </summary>
		public Flowable ReduceTaggedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)))
					return KStream.theEmptyStream;
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindReduceRest(exp, exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Binds Slot3Symbol to the arguments of the or-headed element.
		/// </summary>
		public Flowable BindReduceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable ReduceAppendedStreams(Environment env, Globals globals)
		{
			// Same construction as ApplyAppendedStreams, but PostDecrementSymbol's value is
			// applied to the final list.
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Same search as EvaluateBody, for the select group (closure id 0).
		/// </summary>
		public Flowable SelectEntry(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return SelectFrom(exp, exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Same scan as EvaluateBodyFrom; its resume promise uses label 1.
		/// </summary>
		public Flowable SelectFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe_7 = cframe;
			Flowable aflow16 = null;
			SegmentAtom iso18 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iso18));
			for (; !System.Object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, iso18.setEnd(exp))
			{
				if (!System.Object.ReferenceEquals((aflow16 = SelectOperand(exp, cframe, env, globals)), KStream.theEmptyStream))
					return aflow16.interleave(new GenericPromise(this, 1, exp, iseg, cframe_7, env, globals));
			}
			return SelectOperand(exp, cframe, env, globals);
		}
		
		
		
		
		/// <summary>
		/// Passes matches through label 0 to SelectCompoundTail with the list after the element.
		/// </summary>
		public Flowable SelectOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe_8 = cframe;
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
				return SelectElement(exp.car, cframe_8, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable SelectCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return BindSelectTail(exp, exp, cframe, env, globals); }
		
		
		public Flowable BindSelectTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable SelectElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals((exp = WfeHelper.wfeCheckExpression(exp)), null))
				return SelectTaggedCompound((Compound) (object) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Same LogicalOrSymbol head test as ReduceTaggedCompound.
		/// </summary>
		public Flowable SelectTaggedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)))
					return KStream.theEmptyStream;
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSelectRest(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindSelectRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		
		public Flowable SelectAppendedStreams(Environment env, Globals globals)
		{
			// Same construction as ApplyAppendedStreams, but PostIncrementSymbol's value is
			// applied to the final list.
			return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Runs the callbacks this closure hands to GenericInternalFunction and GenericPromise. The
		/// label picks the step, and state holds the captured values in the order they were passed.
		/// Labels 0, 3, 6 and 9 bind a suffix, taking the frame from arg. Labels 1, 4, 7 and 10
		/// resume a scan, and 2, 5, 8 and 11 build one rewrite per match. An unknown label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				case 0: 
					ret = SelectCompoundTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				
				
				case 1: 
					// state[0] is the position that matched, so cdr resumes one step further. iseg
					// keeps the prefix starting at the list start, and state[2] is the frame with
					// no prefix binding.
					ret = SelectFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				
				
				case 2: 
					// Adjoins the head of this match to the closure's own env, not a captured one.
					// The result is kept in the static InternalFunction.addjoinresult and read
					// back on the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret = SelectAppendedStreams(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				
				
				case 3: 
					ret = ReduceCompoundTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				
				
				case 4: 
					ret = ReduceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret = ReduceAppendedStreams(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				
				
				case 6: 
					ret = ExpandCompoundTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				
				case 7: 
					ret = ExpandCompoundFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret = ExpandAppendedStreams(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				
				
				case 9: 
					ret = EvaluateSegmentFrom((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				
				case 10: 
					ret = EvaluateBodyFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				
				
				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret = ApplyAppendedStreams(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				
				
				default: 
					break;
				
			}
			return ret;
		}
		
		
		/// <summary>
		/// Selects the group apply runs: 3 evaluate, 2 expand, 1 reduce, 0 select.
		/// </summary>
		private int closureid = 0;
		
		
		/// <summary>
		/// env goes to the base ClosureAtom; globals is not kept.
		/// </summary>
		public StreamQueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Runs the group chosen by closureid on args. When there are matches and exp is not
		/// CallXOperatorSymbol, only the first match is rewritten; otherwise every match is
		/// rewritten through the group's label 11, 8, 5 or 2 callback. A closureid outside 0 to 3
		/// leaves aresult and res null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable aresult = null;
			switch (closureid)
			{
				case 3:
					aresult = EvaluateBody(args, env, globals);
					if (!System.Object.ReferenceEquals(aresult, KStream.theEmptyStream))
					{
						// The comparison is by reference, so only the CallXOperatorSymbol instance
						// itself selects the rewrite-every-match path.
						if (!System.Object.ReferenceEquals(exp, OperatorSymbols.CallXOperatorSymbol))
							res = ApplyAppendedStreams(env.adjoin((Frame) (object) aresult.getHead()), globals);
						else
							res = aresult.flatmap(new GenericInternalFunction(this, 11, globals));
					}
					break;
				
				case 2:
					aresult = ExpandCompoundEntry(args, env, globals);
					if (!System.Object.ReferenceEquals(aresult, KStream.theEmptyStream))
					{
						if (!System.Object.ReferenceEquals(exp, OperatorSymbols.CallXOperatorSymbol))
							res = ExpandAppendedStreams(env.adjoin((Frame) (object) aresult.getHead()), globals);
						else
							res = aresult.flatmap(new GenericInternalFunction(this, 8, globals));
					}
					break;
				
				case 1:
					aresult = ReduceEntry(args, env, globals);
					if (!System.Object.ReferenceEquals(aresult, KStream.theEmptyStream))
					{
						if (!System.Object.ReferenceEquals(exp, OperatorSymbols.CallXOperatorSymbol))
							res = ReduceAppendedStreams(env.adjoin((Frame) (object) aresult.getHead()), globals);
						else
							res = aresult.flatmap(new GenericInternalFunction(this, 5, globals));
					}
					break;
				
				case 0:
					aresult = SelectEntry(args, env, globals);
					if (!System.Object.ReferenceEquals(aresult, KStream.theEmptyStream))
					{
						if (!System.Object.ReferenceEquals(exp, OperatorSymbols.CallXOperatorSymbol))
							res = SelectAppendedStreams(env.adjoin((Frame) (object) aresult.getHead()), globals);
						else
							res = aresult.flatmap(new GenericInternalFunction(this, 2, globals));
					}
					break;
			}
			// Sits after the switch so all four groups share one no-match rule.
			if (System.Object.ReferenceEquals(aresult, KStream.theEmptyStream))
			{
				// With no match, CallXOperatorSymbol gives the empty stream, a SymbolAtom exp is
				// returned unchanged, and anything else throws; a null exp gives the message Out
				// of the language.
				if (System.Object.ReferenceEquals(exp, OperatorSymbols.CallXOperatorSymbol))
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new UnknownErrorException(System.Object.ReferenceEquals(exp, null) ? "Out of the language" : exp.ToString());
			}
			return res;
		}
	}
}
