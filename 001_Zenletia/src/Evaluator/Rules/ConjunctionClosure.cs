/*
 * Matches s-expression patterns against clause expressions and returns solution streams. Each
 * matcher returns either the extended Frame as one solution or KStream.theEmptyStream for no
 * match. Keyword checks go through WfeHelper.wfeFunctorCheckExpression; a non-null result is cast
 * to Compound, and its cdr goes to matchers that bind single elements and list segments into the
 * frame. Goal lists are chained with flatmap and a GenericInternalFunction that carries a call id
 * plus the remaining list, env and globals. Segment searches try split points in order and pass
 * later ones to interleave through a GenericPromise, while DefineAndSolveRules defines environment
 * variables in a fixed order.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	
	public partial class ConjunctionClosure:ClosureAtom
	{		
		public Flowable EvaluateGuardedFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The assignment reuses exp, so after a successful check it holds the checked form and
			// its cdr is the argument list; a failed check yields the empty stream rather than an
			// error.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				
				return EvaluateClauseTail(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes exp twice; the second copy becomes iseg, but BindWholeClause builds its
			// segment from exp.
			return BindWholeClause(exp, exp, cframe, env, globals);
		}

		public Flowable BindWholeClause(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to the segment from exp up to nil, covering every remaining element; for
			// (a b) Rest spans a and b, and for nil it is an empty segment, so this step has no
			// failing case of its own.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable EvaluateGuardedAltClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WhileKeyword)) != null)
				
				return BindFirstThenFlatMapRest(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		public Flowable BindFirstThenFlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The first element is bound to Expression through a cast to Flowable, so an element
			// that is not a Flowable throws InvalidCastException.
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			// A second element is required; for (x) the match fails with the empty stream and the
			// frame holding Expression is dropped.
			if(exp != Compound.nil)
			{
				// Each frame produced by the SeqKeyword head goal is handed to callId 15, which
				// receives the elements after the second through callArgs.
				Flowable headSolutions = EvaluateGuardedHeadGoal(exp.car, cframe, env, globals);
				ConjunctionClosure target = this;
				int callId = 15;
				object[] callArgs = new object[]{exp.cdr, env, globals};
				Flowable result = headSolutions.flatmap(new GenericInternalFunction(target, callId, callArgs));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentPairClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentPairClause(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentPairClause(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable EvaluateGuardedHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				
				return EvaluateHeadGoalTail(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateHeadGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveGoalSegment(exp, exp, cframe, env, globals);
		}

		public Flowable InterleaveGoalSegment(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable solutions = null;
			// The segment runs from iseg to exp and is bound as Slot1 once; later setEnd calls
			// change the same object, so the bound value follows the current split point without
			// rebinding.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segment));
			
			// Split points are tried left to right: for (a b c), Slot1 covers nothing, then a,
			// then a b, while the goals are matched against (a b c), (b c) and (c).
			while(exp != Compound.nil)
			{
				// Stops at the first split that gives solutions; the promise keeps the current
				// exp, iseg and originalFrame, which lacks the Slot1 binding, for callId 14 to
				// continue from.
				if((solutions = FlatMapGoalSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = solutions;
					ConjunctionClosure target = this;
					int callId = 14;
					object[] promiseArgs = new object[5];
					promiseArgs[0] = exp;
					promiseArgs[1] = iseg;
					promiseArgs[2] = originalFrame;
					promiseArgs[3] = env;
					promiseArgs[4] = globals;
					object[] callArgs = promiseArgs;
					Flowable result = stream.interleave(new GenericPromise(target, callId, callArgs));
					return result;
				}
				
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// Reached only when every earlier split failed; with exp now nil, FlatMapGoalSequence
			// returns the empty stream, so Slot1 spanning the whole list produces nothing.
			return FlatMapGoalSequence(exp, cframe, env, globals);
		}

		public Flowable FlatMapGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp != Compound.nil)
			{
				// Each element must be a TempBlockUpdate form; its solutions are chained through
				// callId 13 with the remaining elements.
				Flowable headSolutions = EvaluateNotFormGoal(exp.car, cframe, env, globals);
				ConjunctionClosure target = this;
				int callId = 13;
				object[] callArgs = new object[]{exp.cdr, env, globals};
				Flowable result = headSolutions.flatmap(new GenericInternalFunction(target, callId, callArgs));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateNegatedGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveNegatedGoals(exp, exp, cframe, env, globals);
		}

		public Flowable InterleaveNegatedGoals(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable solutions = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// Same split search as InterleaveGoalSegment, but binding Inits and resuming through
			// callId 12.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Inits, segment));
			
			while(exp != Compound.nil)
			{
				if((solutions = EvaluateNegatedGoalTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = solutions;
					ConjunctionClosure target = this;
					int callId = 12;
					object[] promiseArgs = new object[5];
					promiseArgs[0] = exp;
					promiseArgs[1] = iseg;
					promiseArgs[2] = originalFrame;
					promiseArgs[3] = env;
					promiseArgs[4] = globals;
					object[] callArgs = promiseArgs;
					Flowable result = stream.interleave(new GenericPromise(target, callId, callArgs));
					return result;
				}
				
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// With exp nil the tail matcher binds Slot2 to an empty segment, so Inits spanning the
			// whole list can still yield a frame here.
			return EvaluateNegatedGoalTail(exp, cframe, env, globals);
		}

		public Flowable EvaluateNegatedGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNegatedGoalSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindNegatedGoalSegment(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable EvaluateNotFormGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlockUpdate)) != null)
				
				return ReturnFrameIfEmpty(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Succeeds only for a TempBlockUpdate form with no arguments; any argument makes the
			// match fail.
			if(exp == Compound.nil)
				return cframe;
			
			return KStream.theEmptyStream;

		}

		public Flowable EvaluateAssertedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoKeyword)) != null)
				
				return FlatMapAssertedGoals(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		public Flowable FlatMapAssertedGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp != Compound.nil)
			{
				// The head must be a SeqKeyword form matched by EvaluateAssertedHead; callId 11
				// continues with the remaining elements.
				Flowable headSolutions = EvaluateAssertedHead(exp.car, cframe, env, globals);
				ConjunctionClosure target = this;
				int callId = 11;
				object[] callArgs = new object[]{exp.cdr, env, globals};
				Flowable result = headSolutions.flatmap(new GenericInternalFunction(target, callId, callArgs));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindFirstAssertedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// An empty list fails; otherwise the first element goes to Expression and the rest,
			// even when empty, to EmbComments.
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindAssertedGoalSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindAssertedGoalSegment(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable EvaluateAssertedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				
				return EvaluateAssertedTail(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateAssertedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssertedSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindAssertedSegment(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable DefineAndSolveRules(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ResultCode, MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName, Compound.nil), env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Code).cross(Compound.consFunc, Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.TempLabelWithEwi, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogLabelMoved).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// Runs after ResultCode and TempLabelWithEwi are defined. It applies the AddPreStats
			// operation that MUtils.theexecuting selects on StatementsControl to a one-element
			// list holding the PrintWarning result, and it forces all solutions before TempResult
			// is defined.
			MUtils.theexecuting(new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogLabelMoved).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.TempResult, ExpandSyntax(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.LabelStatement).apply(env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempResult).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil)))), (Flowable) null, globals))).forceAllSolutions();
			// Result is read back from env after its definition: LabelStatement was applied to L1
			// appended to L2 appended to the list (TempResult EmbeddedComments), so TempResult had
			// to be defined first.
			return env.lookupVariable(SymbolCatalog.Result);
		}
	}
}
