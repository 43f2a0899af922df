/*
 * Rewrites an argument list by finding one element that is a compound headed by a chosen operator
 * symbol, then rebuilding the list around that element, with results produced as lazy streams of
 * binding frames. Each instance uses one of four families, picked by closureid in apply: the rule
 * and pairwise families look for BitAndSymbol, and the nested and basic families look for
 * BitXorSymbol. Within a family, a Start method seeds an empty frame and an Interleave method
 * walks each split position, binding Slot1Symbol to the prefix. The Sequence and Compound methods
 * then bind FunctionTwoSymbol, Slot3Symbol and Slot2Symbol, and an Expand method reads those
 * bindings back to build the output for a family-specific operator. Deferred steps are stored as
 * an integer label plus an object array of state, which the stream runtime hands back through
 * call, so the labels used when building GenericPromise and GenericInternalFunction objects must
 * stay in step with the cases in call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
		
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    
	/// <summary>
	/// The env used in apply and call is inherited from ClosureAtom; matched frames are adjoined
	/// onto it before a template is expanded.
	/// </summary>
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Entry point for the rule family (closureid 3). The search starts with an empty frame,
		/// and iseg is the whole list, so the first candidate has an empty Slot1Symbol prefix.
		/// </summary>
		public Flowable EvaluateTopLevel(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.EvaluateInterleaved(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of exp as the place of the matched element; iseg stays fixed at the
		/// list start. Example: for (a b (BitAndSymbol c d) e), if neither a nor b yields a frame,
		/// the loop advances twice and Slot1Symbol then spans a b. The third element then matches,
		/// binding FunctionTwoSymbol to the BitAndSymbol atom, Slot3Symbol to (c d) and Slot2Symbol
		/// to (e).
		/// </summary>
		public Flowable EvaluateInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept so that the continuation can bind Slot1Symbol afresh on a frame that lacks this
			// call's prefix binding.
			Frame prevframe = cframe;
			Flowable result = null;
			// A segment from iseg up to exp. Both ends start at the same cell, so the prefix is
			// empty at first. This one object is bound once and then widened in place by setEnd
			// after each failed position.
			SegmentAtom inner_map = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, inner_map));
			while (true)
			{
				if (exp != Compound.nil)
				{
					// A non-empty stream means this position matched, and later positions are not
					// searched now.
					if ((result = this.EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						Flowable resultCopy = result;
						StreamClosure tempVar = this;
						int ___label = 10;
						// Label 10 comes back through call as EvaluateInterleaved on the cdr of
						// this exp, with prevframe, so the remaining split points are produced
						// only when the interleaved stream asks for them. That call builds a fresh
						// SegmentAtom, and the one bound here is no longer widened, so frames
						// already produced keep their prefix.
						object[] ___state = new object[]{exp, iseg, prevframe, env, globals};
						return resultCopy.interleave(new GenericPromise(tempVar, ___label, ___state));
					}
					// No match at this position: step forward and stretch the bound prefix over
					// the element just rejected.
					exp = exp.cdr;
					inner_map.setEnd(exp);
					continue;
				}
				// Reached only when exp is nil. EvaluateSequence returns the empty stream for nil,
				// so an exhausted or empty list yields no frames.
				return this.EvaluateSequence(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches the head element of exp and, for each frame that match yields, binds the rest of
		/// the list after it. An empty list gives the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable s = this.EvaluateExpression(exp.car, cframe, env, globals);
				StreamClosure tempVar = this;
				int ___label = 9;
				object[] ___state = new object[]{exp.cdr, env, globals};
				// Label 9 sends each frame from s through call to EvaluateInFrame with exp.cdr.
				Flowable ret_4307 = s.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
				return ret_4307;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 9. Here exp is the list after the matched element, and BindSegmentRest
		/// binds it as Slot2Symbol on the incoming frame. The extended frame itself is returned as
		/// the Flowable result.
		/// </summary>
		public Flowable EvaluateInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Only expressions that WfeHelper.wfeCheckExpression accepts are tried as compounds. A
		/// null from it means no match and the empty stream.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateCompound((Compound) (object) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a compound whose head is BitAndSymbol, either directly or as the expression
		/// inside a typed expression. Any other head, or an empty compound, gives the empty stream.
		/// </summary>
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitAndSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol)))
				{
					return KStream.theEmptyStream;
				}
				
				// The original head is bound, typed wrapper included, and the template later
				// applies this bound value as the operator.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the head is dropped, exp holds only the operands.
			return this.BindBodyRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3Symbol to the operands, from exp to the end of the list, and returns the
		/// extended frame.
		/// </summary>
		public Flowable BindBodyRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Works from the inside out. The value of FunctionTwoSymbol is applied to the Slot3Symbol
		/// operands, that result is wrapped as a one-element list and passed to the ParenSymbol
		/// value, and the outcome is consed onto the Slot2Symbol suffix. The Slot1Symbol prefix is
		/// appended in front, and the whole list goes to the value of NotEqualSymbol. The frame
		/// supplies only the four slot bindings, so ParenSymbol and NotEqualSymbol must resolve
		/// through env.
		/// </summary>
		public Flowable ExpandRuleTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Pairwise family (closureid 2): the same search as EvaluateTopLevel, continuing through
		/// labels 6 and 7.
		/// </summary>
		public Flowable StartPairwise(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.InterleavePairwise(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same split-point search as EvaluateInterleaved; its continuation is label 7.
		/// </summary>
		public Flowable InterleavePairwise(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame prevframe = cframe;
			Flowable result = null;
			SegmentAtom inner_map = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, inner_map));
			while (true)
			{
				if (exp != Compound.nil)
				{
					if ((result = this.SequencePairwise(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						Flowable resultCopy = result;
						StreamClosure tempVar = this;
						int ___label = 7;
						object[] ___state = new object[]{exp, iseg, prevframe, env, globals};
						return resultCopy.interleave(new GenericPromise(tempVar, ___label, ___state));
					}
					exp = exp.cdr;
					inner_map.setEnd(exp);
					continue;
				}
				return this.SequencePairwise(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Same as EvaluateSequence, with label 6 adding the Slot2Symbol suffix.
		/// </summary>
		public Flowable SequencePairwise(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable s = this.EvaluatePairwiseExpression(exp.car, cframe, env, globals);
				StreamClosure tempVar = this;
				int ___label = 6;
				object[] ___state = new object[]{exp.cdr, env, globals};
				Flowable ret_4394 = s.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
				return ret_4394;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 6: binds the rest after the matched element as Slot2Symbol.
		/// </summary>
		public Flowable BindPairwiseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindPairwiseSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindPairwiseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The same acceptance check as EvaluateExpression, leading to the pairwise compound match.
		/// </summary>
		public Flowable EvaluatePairwiseExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluatePairwiseCompound((Compound) (object) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The same BitAndSymbol head match as EvaluateCompound. The pairwise family differs from
		/// the rule family only in the operator its template ends with.
		/// </summary>
		public Flowable EvaluatePairwiseCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitAndSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol)))
				{
					return KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindPairwiseBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the operands as Slot3Symbol and returns the frame.
		/// </summary>
		public Flowable BindPairwiseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The same shape as ExpandRuleTemplate, but the list is handed to the value of
		/// EqualSymbol.
		/// </summary>
		public Flowable ExpandPairwiseTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.EqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Nested family (closureid 1), continuing through labels 3 and 4.
		/// </summary>
		public Flowable StartNested(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.InterleaveNested(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search as in EvaluateInterleaved; its continuation is label 4.
		/// </summary>
		public Flowable InterleaveNested(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame prevframe = cframe;
			Flowable result = null;
			SegmentAtom inner_map = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, inner_map));
			while (true)
			{
				if (exp != Compound.nil)
				{
					if ((result = this.SequenceNested(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						Flowable resultCopy = result;
						StreamClosure tempVar = this;
						int ___label = 4;
						object[] ___state = new object[]{exp, iseg, prevframe, env, globals};
						return resultCopy.interleave(new GenericPromise(tempVar, ___label, ___state));
					}
					exp = exp.cdr;
					inner_map.setEnd(exp);
					continue;
				}
				return this.SequenceNested(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches the head element; label 3 adds the Slot2Symbol suffix to each resulting frame.
		/// </summary>
		public Flowable SequenceNested(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable s = this.EvaluateNestedExpression(exp.car, cframe, env, globals);
				StreamClosure tempVar = this;
				int ___label = 3;
				object[] ___state = new object[]{exp.cdr, env, globals};
				Flowable ret_4436 = s.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
				return ret_4436;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 3: binds the rest after the matched element as Slot2Symbol.
		/// </summary>
		public Flowable BindNestedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNestedSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Acceptance check before the nested compound match.
		/// </summary>
		public Flowable EvaluateNestedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateNestedCompound((Compound) (object) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches BitXorSymbol instead of BitAndSymbol, either directly or inside a typed
		/// expression. Otherwise it binds FunctionTwoSymbol and Slot3Symbol exactly as
		/// EvaluateCompound does.
		/// </summary>
		public Flowable EvaluateNestedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitXorSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
				{
					return KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindNestedBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the operands as Slot3Symbol and returns the frame.
		/// </summary>
		public Flowable BindNestedBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The same shape as ExpandRuleTemplate, but the list is handed to the value of
		/// PostDecrementSymbol.
		/// </summary>
		public Flowable ExpandNestedTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Basic family (closureid 0), continuing through labels 0 and 1.
		/// </summary>
		public Flowable StartBasic(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.InterleaveBasic(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search as in EvaluateInterleaved; its continuation is label 1.
		/// </summary>
		public Flowable InterleaveBasic(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame prevframe = cframe;
			Flowable result = null;
			SegmentAtom inner_map = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, inner_map));
			while (true)
			{
				if (exp != Compound.nil)
				{
					if ((result = this.SequenceBasic(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						Flowable resultCopy = result;
						StreamClosure tempVar = this;
						int ___label = 1;
						object[] ___state = new object[]{exp, iseg, prevframe, env, globals};
						return resultCopy.interleave(new GenericPromise(tempVar, ___label, ___state));
					}
					exp = exp.cdr;
					inner_map.setEnd(exp);
					continue;
				}
				return this.SequenceBasic(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches the head element; label 0 adds the Slot2Symbol suffix to each resulting frame.
		/// </summary>
		public Flowable SequenceBasic(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable s = this.EvaluateBasicExpression(exp.car, cframe, env, globals);
				StreamClosure tempVar = this;
				int ___label = 0;
				object[] ___state = new object[]{exp.cdr, env, globals};
				Flowable ret_4458 = s.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
				return ret_4458;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 0: binds the rest after the matched element as Slot2Symbol.
		/// </summary>
		public Flowable BindBasicRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindBasicSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBasicSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Acceptance check before the basic compound match.
		/// </summary>
		public Flowable EvaluateBasicExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateBasicCompound((Compound) (object) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The same BitXorSymbol head match as EvaluateNestedCompound; the basic and nested
		/// families differ only in their template.
		/// </summary>
		public Flowable EvaluateBasicCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitXorSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
				{
					return KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindBasicBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the operands as Slot3Symbol and returns the frame.
		/// </summary>
		public Flowable BindBasicBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The same shape as ExpandRuleTemplate, but the list is handed to the value of
		/// PostIncrementSymbol.
		/// </summary>
		public Flowable ExpandBasicTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Selects the family in apply: 0 basic, 1 nested, 2 pairwise, 3 rule. It is set only by
		/// the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Resumes a deferred step that this instance created. The labels form four families of
		/// three: 0–2 basic, 3–5 nested, 6–8 pairwise and 9–11 rule. In each family, the first
		/// label binds the suffix on the frame passed as arg, and the second resumes the split
		/// search one position later and ignores arg. The third adjoins the frame taken from the
		/// head of arg and expands the template. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret_value = null;
			switch (label)
			{				
				case 0: 
				{
					ret_value = this.BindBasicRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 1: 
				{
					// state holds exp, iseg, prevframe, env and globals in that order, and taking
					// the cdr moves to the next split position.
					ret_value = this.InterleaveBasic(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 2: 
				{
					// Adjoins onto this closure's own env rather than an environment from state.
					// The static InternalFunction.addjoinresult is overwritten on each expansion
					// and keeps the last adjoined environment.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_value = this.ExpandBasicTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 3: 
				{
					ret_value = this.BindNestedRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 4: 
				{
					ret_value = this.InterleaveNested(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 5: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_value = this.ExpandNestedTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 6: 
				{
					ret_value = this.BindPairwiseRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 7: 
				{
					ret_value = this.InterleavePairwise(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 8: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_value = this.ExpandPairwiseTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 9: 
				{
					ret_value = this.EvaluateInFrame((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 10: 
				{
					ret_value = this.EvaluateInterleaved(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 11: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_value = this.ExpandRuleTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				default: 
				{
					break;
				}
				
			}
			return ret_value;
		}
		
		/// <summary>
		/// cid is stored for apply; only env is passed to the base.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Matches args using the family chosen by closureid, then rewrites it. When exp is
		/// CallXOperatorSymbol, every match is expanded lazily through flatmap; otherwise only the
		/// first frame of the match stream is expanded. If nothing matches, the result depends on
		/// exp: the empty stream for CallXOperatorSymbol, exp itself if it is a SymbolAtom, and
		/// otherwise an UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret_value = null;
			Flowable temp = null;
			switch (this.closureid)
			{				
				case 3: 
				{
					// The inherited env is the base both for the search and for adjoining the
					// matched frame.
					if ((temp = this.EvaluateTopLevel(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							// Only the head frame is used here, so later split positions from the
							// interleaved search are not used.
							ret_value = this.ExpandRuleTemplate(env.adjoin((Frame) (object) temp.getHead()), globals);
						}
						else
						{
							Flowable tempCopy = temp;
							StreamClosure tempVar = this;
							// In call, label 11 adjoins each frame and runs ExpandRuleTemplate on
							// it.
							int ___label = 11;
							object[] ___state = new object[]{globals};
							ret_value = tempCopy.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
						}
					}
					break;
				}
				
				case 2: 
				{
					if ((temp = this.StartPairwise(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							// First match only, expanded with the pairwise template.
							ret_value = this.ExpandPairwiseTemplate(env.adjoin((Frame) (object) temp.getHead()), globals);
						}
						else
						{
							Flowable tempCopy = temp;
							StreamClosure tempVar = this;
							int ___label = 8;
							object[] ___state = new object[]{globals};
							// Label 8 expands every pairwise match.
							ret_value = tempCopy.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
						}
					}
					break;
				}
				
				case 1: 
				{
					if ((temp = this.StartNested(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							// First match only, expanded with the nested template.
							ret_value = this.ExpandNestedTemplate(env.adjoin((Frame) (object) temp.getHead()), globals);
						}
						else
						{
							Flowable tempCopy = temp;
							StreamClosure tempVar = this;
							int ___label = 5;
							object[] ___state = new object[]{globals};
							// Label 5 expands every nested match.
							ret_value = tempCopy.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
						}
					}
					break;
				}
				
				case 0: 
				{
					if ((temp = this.StartBasic(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							// First match only, expanded with the basic template.
							ret_value = this.ExpandBasicTemplate(env.adjoin((Frame) (object) temp.getHead()), globals);
						}
						else
						{
							Flowable tempCopy = temp;
							StreamClosure tempVar = this;
							int ___label = 2;
							object[] ___state = new object[]{globals};
							// Label 2 expands every basic match.
							ret_value = tempCopy.flatmap(new GenericInternalFunction(tempVar, ___label, ___state));
						}
					}
					break;
				}
				
				// An unknown closureid leaves temp null. That skips the fallback below, so null is
				// returned.
				default: 
				{
					break;
				}
				
			}
			// Fallback for the case where the search produced no frames.
			if (temp == KStream.theEmptyStream)
			{
				if (exp == OperatorSymbols.CallXOperatorSymbol)
				{
					ret_value = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// With no match, a symbol passed as exp is returned as the result.
					ret_value = exp;
				}
				else
				{
					// The message is exp's text, or the fixed text when exp is null.
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}
			return ret_value;
		}
    }
}
