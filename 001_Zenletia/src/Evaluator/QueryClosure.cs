/*
 * Resumes suspended steps of a lazy, stream-producing query evaluator. The single `call` method
 * receives an integer label, the state array saved when the step was suspended, and an incoming
 * value `arg`. It uses the label to pick a continuation method, unpacks the state array in the
 * layout that method expects, and returns the resulting `Flowable` stream. A few labels also split
 * their work in two. They run one method right away and merge its stream with a `GenericPromise`
 * built from this closure, a lower label and the same state, so the second half is resumed later
 * through this same dispatcher.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;	//The Evaluator
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;		//The Parser
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		
		/// <summary>
		/// The label decides both which method runs and how `state` is laid out. There are four
		/// layouts. A frame receiver saves `[Compound, Environment, Globals]` and treats `arg` as
		/// the new `Frame`. A list walker saves `[Compound, Compound, Frame, Environment, Globals]`
		/// and ignores `arg`. A value continuation saves `[Environment, Globals]` and passes `arg`
		/// through. A direct restart saves `[Sexp, Frame, Environment, Globals]` and ignores `arg`.
		/// Whoever creates a promise must store its state in the exact order its label expects.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Sexp arg)
		{
			
			// This starts as null and is only replaced when a case matches. A label outside 0 to
			// 118 skips every case and reaches the final return with null still in place.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStream = null;
			// The labels are dense integers from 0 to 118, and each one is bound to exactly one
			// continuation. Renumbering a case means updating every place that builds a promise
			// with that number, including the hard-coded `label2` values below.
			switch(label)
			{
				
				case 0: 
					// `arg` is cast through `object` so the compiler accepts the conversion
					// however `Frame` relates to `Sexp`. At run time the value must really be a
					// `Frame`, or the cast throws `InvalidCastException`. Here, `state[0]` is the
					// pattern or list being processed and `state[1]`/`state[2]` carry the
					// environment and globals.
					tmpStream = BindEmptySegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 1: 
					// This case takes `.cdr` of the saved list, so resuming continues with the
					// rest of it. For example, with a saved list `(a b c)`, the call receives `(b
					// c)`, while the second compound and the frame in `state[1]`/`state[2]` are
					// passed along unchanged.
					tmpStream = EvaluateInterleaved(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 2: 
					// This follows the same list-walking layout as case 1, but hands the remaining
					// elements to `EvaluateArgumentLoop` instead.
					tmpStream = EvaluateArgumentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 3: 
					tmpStream = BeginFrameBinding((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 4: 
					tmpStream = EvaluateArgumentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 5: 
					tmpStream = BindFirstArgument((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 6: 
					// In value continuations, the incoming `arg` is itself the result being
					// handled, and `state` only carries context. Here `state[0]` is the
					// environment and `state[1]` the globals, so these arrays hold two elements
					// rather than three.
					tmpStream = ReduceCondition2(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 7: 
					tmpStream = BeginEnvelopeBinding((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 8: 
					tmpStream = EvaluateSequenceLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 9: 
					tmpStream = BeginSegmentBinding((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 10: 
					// In direct restarts, `state[0]` is the expression and `state[1]` an already
					// known frame, and `arg` is ignored. The same four-slot layout is what the
					// interleaving cases below copy into their promises.
					tmpStream = EvaluateDisjunction((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 11: 
					tmpStream = EvaluateNegation(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 12: 
					tmpStream = DeferToRuleHead(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 13: 
					tmpStream = NormalizeFalseResult(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 14: 
					tmpStream = DeferWithCountRule(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 15: 
					tmpStream = ReduceToFalse2(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 16: 
					tmpStream = DeferWithLookupRule(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 17: 
					tmpStream = SimplifyCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 18: 
					tmpStream = DeferWithThirdRule(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 19: 
					tmpStream = DeferWithSecondRule(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 20: 
					tmpStream = DeferWithFirstRule(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 21: 
					tmpStream = BindSegmentAtomRepeated((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 22: 
					// This is another list walker: the first saved compound advances by one
					// element through `.cdr` before matching resumes.
					tmpStream = MatchSegmentWithBindingsRepeated(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 23: 
					tmpStream = BindSegmentAtomAlt((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 24: 
					tmpStream = MatchSegmentWithBindingsAlt(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 25: 
					tmpStream = BindSegmentAtom((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 26: 
					tmpStream = MatchSegmentWithBindings(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 27: 
					tmpStream = BindDisjunctPattern((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 28: 
					tmpStream = InterleaveDisjunctMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 29: 
					tmpStream = BindNegatedPattern((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 30: 
					tmpStream = InterleaveNegatedMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 31: 
					tmpStream = BindSegmentPattern((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 32: 
					tmpStream = InterleaveSegmentMatches2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 33: 
					// This is a filter step. `arg` is compared with `Globals.FALSE` by reference,
					// so only that exact shared object counts as failure. Any other value lets the
					// previously built stream saved in `state[0]` through unchanged. The filter
					// therefore yields either the whole saved stream or nothing.
					if ((object) arg != (object) Globals.FALSE)
						tmpStream = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					break;
				
				case 34: 
					// This uses the same frame-receiver layout: the saved compound, the incoming
					// frame, then environment and globals from `state[1]` and `state[2]`.
					tmpStream = m8534((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 35: 
					tmpStream = m8520((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 36: 
					tmpStream = z18519((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 37: 
					// This is a list walker like the others: the saved list moves to its `.cdr`
					// and the remaining four slots pass through in order.
					tmpStream = m8518(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 38: 
					tmpStream = BindListSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 39: 
					tmpStream = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 40: 
					tmpStream = ReduceFalseConstantCopy(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 41: 
					tmpStream = ExpandFalseWithAltLookup(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 42: 
					tmpStream = ReduceFalseConstant(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 43: 
					tmpStream = BindSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 44: 
					tmpStream = InterleaveSequenceMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 45: 
					tmpStream = ExpandFalseWithLookup(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 46: 
					tmpStream = AddDeferredBindingChain((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 47: 
					tmpStream = InterleaveDeferredMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 48: 
					tmpStream = AddSegmentBindingChain((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 49: 
					tmpStream = InterleaveSegmentMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 50: 
					tmpStream = ReduceToConstant(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 51: 
					tmpStream = MatchExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 52: 
				{
					// Case 52 produces results from two sources for the same expression and frame.
					// `MatchDelegate` runs now. `MatchExpression` is deferred behind a promise
					// that resumes at label 51.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = MatchDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					// This number must stay equal to the label of the `MatchExpression` case. That
					// case reads the same four-slot layout that is rebuilt on the next line.
					int label2 = 51;
					// A new array is built with the same four values in the same order. The
					// promise therefore carries its own array while referring to the same
					// expression, frame, environment and globals.
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					// The immediate stream is merged with the promise. The second matcher is only
					// reached when the merged stream is consumed past what the first one supplies.
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 53: 
					tmpStream = BindOuterSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 54: 
					tmpStream = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 55: 
					tmpStream = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 56: 
					tmpStream = ExpandSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 57: 
					tmpStream = ReduceToFalseThird(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 58: 
					tmpStream = DelayIfFalseThird(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 59: 
					tmpStream = ReduceFalseOnly(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 60: 
					tmpStream = DelayIfFalseSecond(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 61: 
					tmpStream = DelayIfFalseNested(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 62: 
					tmpStream = ReduceToFalse(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 63: 
					tmpStream = DelayIfFalse(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 64: 
					tmpStream = BindRemainingS3((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 65: 
					tmpStream = MatchS2SegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 66: 
					tmpStream = MatchS2Segment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 67: 
					tmpStream = MatchArgsAtHead((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 68: 
					tmpStream = BindRemainingDecls((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 69: 
					tmpStream = MatchDecls1SegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 70: 
					// This is the end of the chain described below: label 70 calls
					// `MatchDoubleSlash` directly and defers nothing further.
					tmpStream = MatchDoubleSlash((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 71: 
				{
					// Cases 73, 72 and 71 form a chain, and each one defers to the label one below
					// it. Resuming 73 merges MatchBlankLine with a promise for 72. That in turn merges
					// MatchUpgradeTodo with a promise for 71, which merges MatchTripleSlash with a promise for 70. The
					// result is four interleaved streams over the same saved state, with each
					// later stream built only when it is first needed.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = MatchTripleSlash((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					int label2 = 70;
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 72: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = MatchUpgradeTodo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					int label2 = 71;
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 73: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = MatchBlankLine((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					int label2 = 72;
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 74: 
					// Cases 74 and 76 use a four-element state with two compounds in front of the
					// environment and globals. The incoming frame is passed as the third argument
					// rather than the second.
					tmpStream = MatchAnyElementsFrom((Compound) state[0], (Compound) state[1], (Frame)(object) arg, (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 75: 
					// This is the single-compound form of the same matcher, with the usual
					// three-element frame-receiver layout.
					tmpStream = MatchAnyElements((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 76: 
					tmpStream = MatchTail((Compound) state[0], (Compound) state[1], (Frame)(object) arg, (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 77: 
					// This list walker advances the first compound by `.cdr` before continuing the
					// sequence match against the second.
					tmpStream = MatchSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 78: 
					tmpStream = MatchUnitOr((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 79: 
					tmpStream = MatchUnitAnd((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 80: 
					// This is a direct restart: the expression and frame saved at suspension are
					// evaluated again as a rule body, and `arg` is not used.
					tmpStream = EvaluateRuleBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 81: 
					tmpStream = EvaluateCollectedClause((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 82: 
					// This list walker advances through the clause list one `.cdr` at a time,
					// keeping the second compound and the frame fixed.
					tmpStream = CollectRepeatedClauses(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 83: 
					tmpStream = MatchDeferredMarker((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 84: 
					tmpStream = MatchMarkerCompound((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 85: 
					tmpStream = EvaluateBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 86: 
					tmpStream = BindSegmentEntry((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 87: 
					tmpStream = SegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 88: 
					// This direct restart uses the saved `[Sexp, Frame, Environment, Globals]`
					// layout, the same one the interleaving cases rebuild.
					tmpStream = MatchEqualOrEmpty((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 89: 
					// The first saved value is cast to `Sexp` rather than `Compound`, so this
					// frame receiver accepts any expression kind.
					tmpStream = BindKeyExpression((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 90: 
					tmpStream = AddGoalSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 91: 
					tmpStream = FlatMapExpressions((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 92: 
					tmpStream = InterleaveGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 93: 
					tmpStream = ProcessGoalSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 94: 
					tmpStream = InterleaveBody(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 95: 
					tmpStream = CheckNegatedFilter((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 96: 
				{
					// Case 96 pairs two filters over the same input. `CheckOtherFilter` runs at
					// once, and `CheckNegatedFilter` follows through the promise at label 95.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = CheckOtherFilter((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					int label2 = 95;
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 97: 
					// This is a value continuation for the simple-query path; labels 97 to 101 all
					// pass the incoming result with the saved environment and globals.
					tmpStream = ReduceSimpleQuery(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 98: 
					tmpStream = NegateSimpleQuery(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 99: 
					tmpStream = NegateQuery(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 100: 
					tmpStream = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 101: 
					tmpStream = NegateCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 102: 
					tmpStream = MatchSingleKeywordThree((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 103: 
					tmpStream = MatchSingleKeywordArg((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 104: 
					tmpStream = EvaluateFirstExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 105: 
				{
					// Case 105 is the middle link of a three-step chain. Label 106 starts
					// `ResolveFirstForm` and defers to 105. Label 105 starts `EvaluateViaMatch`
					// and defers to 104, which calls `EvaluateFirstExpression` directly.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = EvaluateViaMatch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					int label2 = 104;
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 106: 
				{
					// This is the entry point of the chain above. Resuming label 106 yields the
					// first form's stream merged with the two later alternatives, each built only
					// when reached.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = ResolveFirstForm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure dis = this;
					int label2 = 105;
					Object[] args = new Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					tmpStream = s.interleave(new GenericPromise(dis, label2, args)); 
					break;
				}
				
				case 107: 
					tmpStream = BindSegmentTail((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 108: 
					// This list walker steps the saved segment list to its `.cdr` before extending
					// the frame with the next element.
					tmpStream = ExtendWithSegmentFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 109: 
					// Labels 109, 110 and 111 are three frame receivers with the same layout, each
					// handling a different part of a dotted name.
					tmpStream = MatchInnerDotName((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 110: 
					tmpStream = MatchMiddleDotName((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 111: 
					tmpStream = MatchOuterDotName((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 112: 
					// This direct restart ignores `arg` and works from the saved expression and
					// frame.
					tmpStream = MatchQualifiedInterfaceName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 113: 
					tmpStream = MatchRemainingInterfaces((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 114: 
					// This list walker advances through the saved interfaces one element at a
					// time.
					tmpStream = MatchImplementedSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 115: 
					tmpStream = SimplifyFalseArgument(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 116: 
					tmpStream = EvaluateNotForm(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 117: 
					tmpStream = SimplifyFalseCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 118: 
					// This is the last value continuation. It passes the incoming result together
					// with the two saved context values.
					tmpStream = ExpandFalseCase(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
			}
			// For a known label, this is the stream produced by the selected case. For an unknown
			// label, it is the null assigned at the start.
			return tmpStream;
		}
	}
}
