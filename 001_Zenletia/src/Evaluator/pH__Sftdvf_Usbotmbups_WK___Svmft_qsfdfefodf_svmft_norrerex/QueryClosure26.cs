/*
 * Matches an argument list against a shape with a prefix, one inner list headed by the BitOr
 * symbol, and a suffix. It then rebuilds the list and passes it to a head operator. The
 * constructor's id picks one of four identical method families, which differ only in the head
 * operator looked up and in their continuation labels: 3 uses PreDecrement, 2 PreIncrement, 1 Not
 * and 0 Modulo. Each family goes Sequence, Chain, Expression, Match, then the rest-segment and
 * suffix binders, and yields a stream of frames holding Slot1, FunctionTwo, Slot3 and Slot2. apply
 * adjoins one or all of those frames to the closure's environment and runs the family's template.
 * Lazy steps return through call with an integer label and a state array, so labels and array
 * layouts must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// Each search method returns the shared empty-stream object on failure, and callers test for
    /// it by reference, so a different empty stream would be taken as a match.
    /// </summary>
    public class QueryClosure26 : ClosureAtom
	{
		/// <summary>
		/// Starts the PreDecrement family's search from an empty frame, with the prefix beginning
		/// at the first argument.
		/// </summary>
		public Flowable Evaluate(Compound exp, Environment env, Globals globals)
		{
			// PairFrame.nil is the starting frame; each binding below extends it and returns a new
			// frame to use, which is why every result is reassigned to cframe.
			Frame cframe = PairFrame.nil;
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Tries each position of exp as the spot of the BitOr inner list and returns the first
		/// position that matches, with the rest of the search deferred. iseg stays fixed as the
		/// start of the whole list, so Slot1 always covers iseg up to the position being tried.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame as it was before Slot1 is added; the deferred retry needs it so that each
			// later position binds its own Slot1 afresh.
			Frame bindinglist = cframe;
			Flowable rez = null;
			// The prefix segment starts empty (from iseg to exp), and the loop moves its end
			// forward as positions fail.
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
			// After each failed position, the loop steps exp one cell and moves the segment end to
			// match, so Slot1 grows by one element. For (a b (| x y) c), assuming a and b do not
			// match, Slot1 is empty, then a, then a b when the inner list is reached.
			for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
			{
				// The comparison is by reference with the shared empty stream; any other result
				// counts as a match.
				if ((rez = EvaluateChain(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 10 resumes at exp.cdr with the saved frame. A new SegmentAtom is made
					// there, so the one held in the returned frame keeps its end, because this
					// method does not touch it again after returning.
					return rez.interleave(new GenericPromise(this, 10, new Object[]{exp, iseg, bindinglist, env, globals}));
				}
			}
			
			// The loop only ends with exp at nil, so this call returns the empty stream, meaning
			// no position matched.
			return EvaluateChain(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Matches the element at exp, then, for each resulting frame, binds the elements after it
		/// as the suffix through label 9.
		/// </summary>
		public Flowable EvaluateChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// exp.cdr is captured now so that the suffix begins just after the matched inner
				// list.
				return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Entry point for label 9, where the frame comes from the flatmap argument.
		/// </summary>
		public Flowable EvaluateWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds Slot2 to every element from exp to the end of the list; iseg plays no part in the
		/// segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			// The extended frame itself is returned as the one-result Flowable.
			return cframe;
		}
		
		
		/// <summary>
		/// A null from WfeHelper.wfeCheckExpression makes the match fail; any other result is cast
		/// to Compound, so it must be a list.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateMatch(((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Matches an inner list whose head is the BitOr symbol, or a typed expression wrapping it.
		/// An empty list fails.
		/// </summary>
		public Flowable EvaluateMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The plain symbol is tried first; otherwise the head must be a typed expression
				// whose inner expression is BitOr. Any other head gives the empty stream.
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				// FunctionTwo is bound to the head as written, so a typed head stays typed in the
				// template.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The head has been dropped, so Slot3 receives the inner list's arguments only; for (|
			// x y) that is x y.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 runs from the first argument to the end of the inner list.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Rebuilds the list from one adjoined frame and passes it to the PreDecrement operator.
		/// </summary>
		public Flowable ApplyTemplate(Environment env, Globals globals)
		{
			// Read from the inside out: FunctionTwo is applied to Slot3's elements, and that
			// single result is consed onto nil and given to Paren. Paren's result is consed onto
			// Slot2's elements, Slot1's elements are appended in front, and PreDecrement is
			// applied to the whole. For (a b (| x y) c), that is PreDecrement over a, b, Paren of
			// the | result, and c.
			return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Same search as Evaluate, for the PreIncrement family, with labels 6 and 7.
		/// </summary>
		public Flowable EvaluateTopLevel(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateSequenceDeferred(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Mirrors EvaluateSequence step for step; label 7 resumes it at the next position.
		/// </summary>
		public Flowable EvaluateSequenceDeferred(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bindinglist = cframe;
			Flowable rez = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
			for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
			{
				if ((rez = EvaluateChainDeferred(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return rez.interleave(new GenericPromise(this, 7, new Object[]{exp, iseg, bindinglist, env, globals}));
				}
			}
			
			return EvaluateChainDeferred(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateChainDeferred(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 6 binds the suffix after each frame from the match.
				return EvaluateExpressionDeferred(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Only forwards to the suffix binder, with exp also as the unused segment start.
		/// </summary>
		public Flowable BindSegmentDeferred(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentDeferred(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindTailSegmentDeferred(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		public Flowable EvaluateExpressionDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateMatchDeferred(((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Same acceptance rule as EvaluateMatch: a BitOr head, plain or typed, with nil failing.
		/// </summary>
		public Flowable EvaluateMatchDeferred(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestSegmentDeferred(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindRestSegmentDeferred(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Same construction as ApplyTemplate, but the outer operator is PreIncrement.
		/// </summary>
		public Flowable ApplyJoinTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Starts the Not family's search; labels 3 and 4 continue it.
		/// </summary>
		public Flowable EvaluateAll(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateAllSequence(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateAllSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bindinglist = cframe;
			Flowable rez = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
			for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
			{
				if ((rez = EvaluateAllChain(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 4 retries from the next position with the unextended frame.
					return rez.interleave(new GenericPromise(this, 4, new Object[]{exp, iseg, bindinglist, env, globals}));
				}
			}
			
			return EvaluateAllChain(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateAllChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 3 binds Slot2 from the elements after the matched inner list.
				return EvaluateAllExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable EvaluateAllWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAllSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindAllSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		public Flowable EvaluateAllExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateAllMatch(((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable EvaluateAllMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindAllRestSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindAllRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Same construction as ApplyTemplate, with Not as the outer operator.
		/// </summary>
		public Flowable ApplyFilterTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Starts the Modulo family's search; labels 0 and 1 continue it.
		/// </summary>
		public Flowable EvaluateFlat(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateFlatSequence(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateFlatSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bindinglist = cframe;
			Flowable rez = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
			for (; exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
			{
				if ((rez = EvaluateFlatChain(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 1 retries from the next position with the unextended frame.
					return rez.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, bindinglist, env, globals}));
				}
			}
			
			return EvaluateFlatChain(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateFlatChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 0 binds Slot2 from the elements after the matched inner list.
				return EvaluateFlatExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable EvaluateFlatWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFlatSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindFlatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		public Flowable EvaluateFlatExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateFlatMatch(((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable EvaluateFlatMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindFlatRestSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindFlatRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Same construction as ApplyTemplate, with Modulo as the outer operator.
		/// </summary>
		public Flowable ApplyMapTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		#region .NET InvocationSupport Machinery
		
		
		/// <summary>
		/// Set once by the constructor and read only by apply to pick the family; 0 to 3 are
		/// handled.
		/// </summary>
		private int closureid = 0;

		

		/// <summary>
		/// The globals argument is not stored; the base class receives env, which the template
		/// labels use.
		/// </summary>
		public QueryClosure26(int cid, Environment env , Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Resumes a deferred step. Labels 0, 3, 6 and 9 take state {rest, env, globals} and a
		/// frame in arg. Labels 1, 4, 7 and 10 take {exp, iseg, frame, env, globals} and ignore
		/// arg. Labels 2, 5, 8 and 11 take {globals} and read the frame from arg's head.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				
				// Binds the suffix for the Modulo family.
				case 0: 
					retval = EvaluateFlatWithFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Steps past the stored position (cdr) so the same split is not tried twice.
				case 1: 
					retval = EvaluateFlatSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				// Labels 2, 5, 8 and 11 adjoin the frame to the closure's own env, not to an env
				// held in state.
				case 2: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult just before use, so nothing may run between
					// the write and the read.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					retval = ApplyMapTemplate(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 3: 
					retval = EvaluateAllWithFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 4: 
					retval = EvaluateAllSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					retval = ApplyFilterTemplate(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 6: 
					retval = BindSegmentDeferred(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 7: 
					retval = EvaluateSequenceDeferred(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					retval = ApplyJoinTemplate(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 9: 
					retval = EvaluateWithFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 10: 
					retval = EvaluateSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 11: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					retval = ApplyTemplate(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				}
			return retval;
		}
		#endregion
		
		
		/// <summary>
		/// Runs the family chosen by closureid. exp is compared with CallXOperatorSymbol to choose
		/// between all matches and the first. An id outside 0 to 3 leaves both locals null and
		/// returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable environment = null;
			
			
			// Each case below has the same shape: search, then build from the first frame, or from
			// every frame under CallX.
			switch (closureid)
			{
				
				// Without CallX, only the first frame from getHead is used; with CallX, label 11
				// builds a result for every frame lazily, and the method returns at once.
				case 3: 
					environment = Evaluate(args, env, globals);
					// A non-empty stream always sets result or returns, so the fallback below
					// applies only after a failed search.
					if (environment != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyTemplate(env.adjoin(((Frame) environment.getHead())), globals);
						else
                        { return environment.flatmap(new GenericInternalFunction(this, 11, new Object[]{globals})); }
					// Break leads to the shared fallback, which acts only when the search found
					// nothing.
					break;
				
				case 2: 
					environment = EvaluateTopLevel(args, env, globals);
					if (environment != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyJoinTemplate(env.adjoin(((Frame) environment.getHead())), globals);
						else
                        { return environment.flatmap(new GenericInternalFunction(this, 8, new Object[]{globals})); }
					break;
				
				case 1: 
					environment = EvaluateAll(args, env, globals);
					if (environment != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyFilterTemplate(env.adjoin(((Frame) environment.getHead())), globals);
						else
                        { return environment.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals})); }
					break;
				
				case 0: 
					environment = EvaluateFlat(args, env, globals);
					if (environment != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyMapTemplate(env.adjoin(((Frame) environment.getHead())), globals);
						else
                        { return environment.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals})); }
					break;
				}
			
			// When nothing matched, CallX gives the empty stream, a symbol exp is returned
			// unchanged, and anything else throws with exp's text, or with "Out of the language"
			// when exp is null.
			if (environment == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			// Reached with the built template result, or with the fallback value after a failed
			// search.
			return result;
		}
	}
}
