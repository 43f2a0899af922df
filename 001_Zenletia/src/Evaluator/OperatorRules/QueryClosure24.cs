/*
 * Rewrites an argument list by finding an element whose head is the LogicalAndSymbol, either bare
 * or inside a typed expression, and passing the split-up list to one of four rule functions chosen
 * by closureid. apply runs an Evaluate* search that walks the list and builds frames. Each frame
 * binds Slot1 to the elements before the match, FunctionTwoSymbol to the match's head, Slot3 to
 * the match's remaining items and Slot2 to the elements after it. The matching Apply* method reads
 * those bindings back from env adjoined with a frame and rebuilds the list. Results are lazy
 * streams: flatmap and interleave pass GenericInternalFunction and GenericPromise continuations
 * back to call by integer label, so every label must match its creation site.
 */
using System;
using Zenletia.Evaluator.OperatorRules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.OperatorRules
{
	/// <summary>
	/// A closure over env with four rule variants that share one search shape. They differ only in
	/// the function looked up in the final step: DotSymbol for closureid 3, CastSymbol for 2,
	/// PreDecrementSymbol for 1 and PreIncrementSymbol for 0.
	/// </summary>
	public class QueryClosure24:ClosureAtom
	{
		/// <summary>
		/// Selects the variant in apply; values other than 0 to 3 match no case.
		/// </summary>
		private int closureid = 0;
		public QueryClosure24(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// When the search yields frames and exp is not CallXOperatorSymbol, only the head frame is
		/// used, so there is a single rewrite. With CallXOperatorSymbol, every frame is flatmapped
		/// through the variant's apply label, giving all rewrites. env here is the closure's own
		/// environment, and the search results are adjoined onto it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, evaluated = null;
			switch (closureid)
			{
				case 3:
				evaluated = Evaluate(args, env, globals);
				// The nested ifs have no braces, so the else pairs with the inner CallX test. An
				// empty search leaves result unset here for the check after the switch.
				if (evaluated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp != OperatorSymbols.CallXOperatorSymbol)
				result = ApplyOperator(env.adjoin((Frame)evaluated.getHead()), globals);
				else
				result = evaluated.flatmap(new GenericInternalFunction(this, 11, new Object[] { globals }));
					break;
				case 2:
				evaluated = EvaluateAlternatives(args, env, globals);
				if (evaluated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp != OperatorSymbols.CallXOperatorSymbol)
				result = ApplyAlternatives(env.adjoin((Frame)evaluated.getHead()), globals);
				else
				result = evaluated.flatmap(new GenericInternalFunction(this, 8, new Object[] { globals }));
					break;
				case 1:
				evaluated = EvaluateConjunction(args, env, globals);
				if (evaluated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp != OperatorSymbols.CallXOperatorSymbol)
				result = ApplyConjunction(env.adjoin((Frame)evaluated.getHead()), globals);
				else
				result = evaluated.flatmap(new GenericInternalFunction(this, 5, new Object[] { globals }));
					break;
				case 0:
				evaluated = EvaluateDefinition(args, env, globals);
				if (evaluated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp != OperatorSymbols.CallXOperatorSymbol)
				result = ApplyDefinition(env.adjoin((Frame)evaluated.getHead()), globals);
				else
				result = evaluated.flatmap(new GenericInternalFunction(this, 2, new Object[] { globals }));
					break;
				// evaluated stays null here, which is not theEmptyStream, so the checks below are
				// skipped and null is returned.
				default:
					break;
			}
			
			// No match: a CallX request yields the empty stream, a symbol exp is returned
			// unchanged, and anything else raises UnknownErrorException. The message is the text
			// "Out of the language" when exp is null.
			if (evaluated == KStream.theEmptyStream)
			if (exp == OperatorSymbols.CallXOperatorSymbol)
			result = KStream.theEmptyStream;
			else
			if (exp is SymbolAtom)
			result = exp;
			else
			throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			return result;
		}


		/// <summary>
		/// Starts with an empty frame and the whole list as both the segment start and the current
		/// position, so Slot1 begins empty.
		/// </summary>
		public Flowable Evaluate(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// iseg stays fixed at the list start while exp advances. The first position whose element
		/// yields frames returns them at once, and the rest of the search is deferred.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Taken before Slot1 is added, so a resumed search binds a fresh Slot1 segment rather
			// than layering onto this one.
			Frame cframe2 = cframe;
			Flowable evaluated = null;
			// we have to remember where the expression starts and ends, so
			// we can add them later to the escended reference frame

			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			// setEnd runs after exp moves to its cdr, so the segment spans iseg up to, but not
			// including, the element being tested. Example for (a (H x) b), with H the
			// LogicalAndSymbol: a is tested with an empty prefix; if it yields nothing, (H x) is
			// tested with prefix a.
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				//we record the end of the expression to evaluate for the new binding's reference
				// we evaluate all the elements of the subexpressions, one at a time
				evaluated = EvaluateSequenceTail(exp, cframe, env, globals);
				// Promise label 10 resumes EvaluateSequence from exp.cdr with the same iseg and
				// cframe2. Later matching elements are therefore searched only when the stream is
				// forced past these results; in the example the search continues at b with prefix
				// a (H x).
				if (evaluated != KStream.theEmptyStream)
				{
					// we need to recompute this binding, that's why we return the tuple closure
					return evaluated.interleave(new GenericPromise(this, 10, new Object[] { exp, iseg, cframe2, env, globals }));
				}
			}
			// if we get here no binding was produced
			//recursive call with the extended context
			evaluated = EvaluateSequenceTail(exp, cframe, env, globals);
			// the normal return
			return evaluated;
		}


		/// <summary>
		/// Tests only the first element of exp. Each frame it yields goes through flatmap to label
		/// 9, which binds Slot2 to exp.cdr, the elements after the match. An empty list yields
		/// theEmptyStream.
		/// </summary>
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable evaluated = EvaluateExpression(exp.car, cframe, env, globals);
				//meets the relation; continue with the rest
				return evaluated.flatmap(new GenericInternalFunction(this, 9, new Object[] { exp.cdr, env, globals }));
			}
			else
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Target of label 9: arg is a frame produced for the tested element, and exp is the rest
		/// of the list after it.
		/// </summary>
		public Flowable EvaluateWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentArguments(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Slot2 is a segment from exp to the list end; iseg and env are not read. The extended
		/// frame itself is returned as the Flowable result.
		/// </summary>
		public Flowable BindSegmentArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, seg));
			return cframe;
		}


		/// <summary>
		/// A null result from wfeCheckExpression yields theEmptyStream. Otherwise its result is
		/// cast to Compound, so it must return a list for any element it accepts.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return EvaluateTaggedForm((Compound)exp, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Accepts the element only if its head equals LogicalAndSymbol, or is a typed expression
		/// whose inner expression equals it. FunctionTwoSymbol is bound to the head as written,
		/// typed wrapper included. For (H x y), FunctionTwo is H and Slot3 becomes x y.
		/// </summary>
		public Flowable EvaluateTaggedForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				//if we get an identifyer
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
				if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
				return KStream.theEmptyStream;
				// Drops the head so that Slot3 covers only the element's remaining items.
				exp = exp.cdr;
			}
			else
			// if no pattern is given, we return the empty list for no-wff expressions
			return KStream.theEmptyStream;
			return BindTagSegment(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Binds Slot3 to the segment from exp to the end of the element; as with Slot2, the
		/// extended frame is the result.
		/// </summary>
		public Flowable BindTagSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, seg));
			return cframe;
		}


		/// <summary>
		/// env must hold Slot1, Slot2, Slot3 and FunctionTwoSymbol from a search frame, plus
		/// DotSymbol and ParenSymbol. FunctionTwo's value is applied to the Slot3 items, and that
		/// result goes as a one-item list to Paren's value. This is consed onto the Slot2 items and
		/// appended after the Slot1 items, and the Dot function receives the whole list. For (a (H
		/// x y) c), that list is a, then Paren of H applied to x y, then c.
		/// </summary>
		public Flowable ApplyOperator(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.DotSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}


		/// <summary>
		/// Same search as EvaluateSequence, used by closureid 2, with continuation labels 6 to 8 in
		/// place of 9 to 11.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateAlternativesFrom(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Promise label 7 resumes from the element after each match, with iseg and cframe2
		/// unchanged.
		/// </summary>
		public Flowable EvaluateAlternativesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable evaluated = null;
			// we have to remember where the expression starts and ends, so
			// we can add them later to the escended reference frame

			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				//we record the end of the expression to evaluate for the new binding's reference
				// we evaluate all the elements of the subexpressions, one at a time
				evaluated = EvaluateAlternativeTail(exp, cframe, env, globals);
				if (evaluated != KStream.theEmptyStream)
				{
					// we need to recompute this binding, that's why we return the tuple closure
					return evaluated.interleave(new GenericPromise(this, 7, new Object[] { exp, iseg, cframe2, env, globals }));
				}
			}
			// if we get here no binding was produced
			//recursive call with the extended context
			evaluated = EvaluateAlternativeTail(exp, cframe, env, globals);
			// the normal return
			return evaluated;
		}


		/// <summary>
		/// Each frame for the first element goes to label 6, which binds Slot2 to the items after
		/// it.
		/// </summary>
		public Flowable EvaluateAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable evaluated = EvaluateAlternativeItem(exp.car, cframe, env, globals);
				//meets the relation; continue with the rest
				return evaluated.flatmap(new GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Target of label 6; binds Slot2 and returns the frame.
		/// </summary>
		public Flowable EvaluateAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, seg));
			return cframe;
		}


		/// <summary>
		/// Elements rejected by wfeCheckExpression yield theEmptyStream; accepted ones are cast to
		/// Compound.
		/// </summary>
		public Flowable EvaluateAlternativeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return EvaluateTaggedAlternative((Compound)exp, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Same head test as EvaluateTaggedForm: a bare or typed LogicalAndSymbol head is bound to
		/// FunctionTwoSymbol, and any other head ends this branch.
		/// </summary>
		public Flowable EvaluateTaggedAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				//if we get an identifyer
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
					if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
				return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
			return KStream.theEmptyStream;
			return BindTaggedAlternativeSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindTaggedAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, seg));
			return cframe;
		}


		/// <summary>
		/// Builds the same rewritten list as ApplyOperator but hands it to the function bound to
		/// CastSymbol.
		/// </summary>
		public Flowable ApplyAlternatives(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.CastSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}


		/// <summary>
		/// Search for closureid 1, using labels 3 to 5.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateConjunctionFrom(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Promise label 4 resumes from the element after each match, with iseg and cframe2
		/// unchanged.
		/// </summary>
		public Flowable EvaluateConjunctionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable evaluated = null;
			// we have to remember where the expression starts and ends, so
			// we can add them later to the escended reference frame

			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				//we record the end of the expression to evaluate for the new binding's reference
				// we evaluate all the elements of the subexpressions, one at a time
				evaluated = EvaluateConjunctionTail(exp, cframe, env, globals);
				if (evaluated != KStream.theEmptyStream)
				{
					// we need to recompute this binding, that's why we return the tuple closure
					return evaluated.interleave(new GenericPromise(this, 4, new Object[] { exp, iseg, cframe2, env, globals }));
				}
			}
			// if we get here no binding was produced
			//recursive call with the extended context
			evaluated = EvaluateConjunctionTail(exp, cframe, env, globals);
			// the normal return
			return evaluated;
		}


		/// <summary>
		/// Each frame for the first element goes to label 3, which binds Slot2 to the items after
		/// it.
		/// </summary>
		public Flowable EvaluateConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable evaluated = EvaluateConjunctionItem(exp.car, cframe, env, globals);
				//meets the relation; continue with the rest
				return evaluated.flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Target of label 3; binds Slot2 and returns the frame.
		/// </summary>
		public Flowable EvaluateConjunctionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConjunctionSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, seg));
			return cframe;
		}


		public Flowable EvaluateConjunctionItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return EvaluateTaggedConjunction((Compound)exp, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Same head test as the other variants; Slot3 is bound only after the head passes.
		/// </summary>
		public Flowable EvaluateTaggedConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				//if we get an identifyer
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
					if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
				return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
			return KStream.theEmptyStream;
			return BindTaggedConjunctionSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindTaggedConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, seg));
			return cframe;
		}


		/// <summary>
		/// Builds the same rewritten list as ApplyOperator but hands it to the function bound to
		/// PreDecrementSymbol.
		/// </summary>
		public Flowable ApplyConjunction(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.PreDecrementSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}


		/// <summary>
		/// Search for closureid 0, using labels 0 to 2.
		/// </summary>
		public Flowable EvaluateDefinition(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateDefinitionFrom(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Promise label 1 resumes from the element after each match, with iseg and cframe2
		/// unchanged.
		/// </summary>
		public Flowable EvaluateDefinitionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable evaluated = null;
			// we have to remember where the expression starts and ends, so
			// we can add them later to the escended reference frame

			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				//we record the end of the expression to evaluate for the new binding's reference
				// we evaluate all the elements of the subexpressions, one at a time
				evaluated = EvaluateDefinitionTail(exp, cframe, env, globals);
				if (evaluated != KStream.theEmptyStream)
				{
					// we need to recompute this binding, that's why we return the tuple closure
					return evaluated.interleave(new GenericPromise(this, 1, new Object[] { exp, iseg, cframe2, env, globals }));
				}
			}
			// if we get here no binding was produced
			//recursive call with the extended context
			evaluated = EvaluateDefinitionTail(exp, cframe, env, globals);
			// the normal return
			return evaluated;
		}


		/// <summary>
		/// Each frame for the first element goes to label 0, which binds Slot2 to the items after
		/// it.
		/// </summary>
		public Flowable EvaluateDefinitionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable evaluated = EvaluateDefinitionItem(exp.car, cframe, env, globals);
				//meets the relation; continue with the rest
				return evaluated.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Target of label 0; binds Slot2 and returns the frame.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDefinitionSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, seg));
			return cframe;
		}


		public Flowable EvaluateDefinitionItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return EvaluateTaggedDefinition((Compound)exp, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Same head test as the other variants; Slot3 is bound only after the head passes.
		/// </summary>
		public Flowable EvaluateTaggedDefinition(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
				//if we get an identifyer
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
					if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				else
				return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
			return KStream.theEmptyStream;
			return BindTaggedDefinitionSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindTaggedDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, seg));
			return cframe;
		}


		/// <summary>
		/// Builds the same rewritten list as ApplyOperator but hands it to the function bound to
		/// PreIncrementSymbol.
		/// </summary>
		public Flowable ApplyDefinition(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.PreIncrementSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}


		/// <summary>
		/// Continuation dispatcher for the streams built above. Each creation site stores its state
		/// array in a fixed order, and the casts here read it back in that order, so changing one
		/// side alone breaks the cast. Body labels receive the frame directly as arg; apply labels
		/// take it from arg.getHead().
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 0, 3, 6 and 9 come from the tail flatmaps: state is the rest of the list,
				// env and globals, and arg is the matched frame.
				case 0:
					result = EvaluateDefinitionBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Labels 1, 4, 7 and 10 come from the search promises: state is the matched
				// position, iseg, cframe2, env and globals. The search resumes from the position
				// after the match.
				case 1:
					result = EvaluateDefinitionFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					// Labels 2, 5, 8 and 11 come from apply's CallX branch, with state holding
					// only globals. The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, which keeps it after this call
					// returns.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyDefinition(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = EvaluateConjunctionBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = EvaluateConjunctionFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyConjunction(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = EvaluateAlternativeBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = EvaluateAlternativesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyAlternatives(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					result = EvaluateWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = EvaluateSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyOperator(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Unknown labels leave result null.
				default:
					break;
			}
			return result;
		}

	}
}
