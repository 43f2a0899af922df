/*
 * Resumes a suspended step of a stream-based matcher, chosen by a numeric label. The call method
 * receives that label, the saved state array and the value the previous step produced. It rebuilds
 * typed arguments from the state and hands them to the partial method of this class that the label
 * names. Most labels follow one of two layouts: frame steps take the incoming Frame as arg, and
 * interleave steps ignore arg and read five saved slots. Guard labels either yield a stored stream
 * or end the branch. Labels 53, 111 and 133 extend the closure's own env with a frame and pass the
 * result through a static field.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System.Numerics;
using Zenletia.Kablok.Runtime.evaluator;

using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
    public partial class PatternClosure:ClosureAtom {
	/// <summary>
	/// Chooses the target by label alone, and each slot is cast with no check. The caller must
	/// therefore build the state array in the layout that label expects; a wrong type throws
	/// InvalidCastException at the cast. A label with no case leaves retval null, so the caller
	/// gets null rather than a stream. Example: label 1 with state {c, e, g} and a Frame f as arg
	/// calls MatchUnaryExpression(c, f, e, g).
	/// </summary>
	override public Flowable call(int label,Object[] state,Sexp arg) {
		// Stays null unless a case assigns it. Guard labels that fail return early and never set
		// it.
		Flowable retval = null;
		switch(label){
		case 0:
			// Most labels share one layout: state[0] is a Compound, state[1] the Environment,
			// state[2] the Globals, and arg is the Frame produced by the previous step.
			// Created by MatchDeclarationSequence after the (IdDecl UserControl) head; the rest must be
			// the lone ClassInfo name.
			retval = MatchClassInfoTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 1:
			// In the frame layout the Frame is read from arg, never from state, so one state array
			// serves for every frame handed to this label.
			retval = MatchUnaryExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 2:
			retval = EvaluateRestChain((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 3:
			retval = BindFirstKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 4:
			retval = BindSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 5:
			// Five-slot interleave layout: arg is not read. Only the cdr of state[0] is passed, so
			// matching goes on with that list minus its first element; for (a b c) the callee
			// receives (b c). state[1] is a further Compound, state[2] the Frame saved when the
			// step was suspended, state[3] the Environment and state[4] the Globals.
			retval = ProcessSegmentInterleave(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 6:
			// Labels 6, 7 and 8 each resume one frame step with the same four arguments; only the
			// target method differs.
			retval = MatchLoneKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 7:
			retval = MatchSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 8:
			retval = MatchMarkerLiteral((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 9:
			// Guard step: arg is the outcome of a test. Any value other than Globals.FALSE,
			// including a non-boolean result, yields the Flowable stored in state[0] unchanged.
			// FALSE ends this branch with the shared empty stream, returned directly rather than
			// through retval.
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 10:
			retval = MatchNamedTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 11:
			retval = MatchNamedPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 12:
			retval = MatchSingleElement2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 13:
			retval = MatchSegmentsFromHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 14:
			// Same five-slot shape as label 5, with the head of state[0] dropped before the call.
			retval = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 15:
			retval = MatchWithSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 16:
			// Another five-slot step; the Frame again comes from state[2], not from arg.
			retval = MatchInterleavedSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 17:
			retval = MatchTwoElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 18:
			retval = MatchLiteralThenPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 19:
			retval = MatchHeadSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 20:
			retval = MatchSegmentStart2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 21:
			retval = MatchSegmentPattern(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 22:
			retval = MatchSingleElementPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 23:
			retval = BindFirstThenMatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 24:
			retval = MatchBoundHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 25:
			retval = InterleaveBoundSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 26:
			// Nothing creates labels 24-33 today. They belong to the second GetProperties rule,
			// whose parameter loop and block body are missing (see PatternClosure.missing.cs).
			// 26, 27, 28 and 30 resume at the identical matchers of the first GetProperties rule
			// (the targets of labels 6, 7, 8 and 13).
			retval = MatchLoneKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 27:
			retval = MatchSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 28:
			// Same target and layout as label 8.
			retval = MatchMarkerLiteral((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 29:
			retval = MatchNestedTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 30:
			// Same target and layout as label 13.
			retval = MatchSegmentsFromHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 31:
			// Five-slot step: the cdr of state[0] is passed, arg is not read.
			retval = InterleaveNestedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 32:
			retval = BindNestedHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 33:
			retval = InterleaveNestedMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 34:
			// Frame step: state[0] is a Compound, arg the Frame from the preceding stream.
			retval = BindListPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 35:
			retval = MatchKeywordPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 36:
			retval = MatchListHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 37:
			retval = MatchFormsFromStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 38:
			// Five-slot step over the cdr of state[0], with the saved Frame in state[2].
			retval = InterleaveSegmentMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 39:
			// Same guard as label 9; state[0] here holds a Flowable, not a Compound, so this
			// label's state has a different shape from the frame layout.
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 40:
			// Identical guard; a result of Globals.FALSE yields the empty stream, anything else
			// yields state[0].
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 41:
			retval = BindHeadAndSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 42:
			retval = BindHeadAndMatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 43:
			retval = MatchAssertion((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 44:
			retval = MatchSingleAlternative((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 45:
			retval = ResolveAlternatives((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 46:
			retval = BindSegmentAtom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 47:
			// Five-slot step; state[0] keeps its head only to be skipped, and the callee sees its
			// cdr.
			retval = ProcessSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 48:
			retval = MatchSingleGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 49:
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 50:
			retval = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 51:
			retval = MatchTwoBindings((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 52:
			retval = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 53:
			// state[0] holds Globals here, not a Compound, and the environment comes from the
			// closure's env field, not from state. (Frame)arg.getHead() casts the head of arg, so
			// arg must be a list whose first element is a Frame. adjoin extends env with that
			// frame, and the result is stored in the static InternalFunction.addjoinresult, which
			// the next line reads back.
			InternalFunction.addjoinresult = ((Environment)env).adjoin((Frame)arg.getHead());
			// Evaluate runs against the extended environment with the Globals from state[0].
			retval = Evaluate(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 54:
			retval = MatchNilLiteral((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 55:
			retval = MatchSingleArgument2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 56:
			retval = MatchSequenceHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 57:
			retval = MatchSingleBoundItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 58:
			retval = BindSegmentAll((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 59:
			// Five-slot step; the list is advanced one element by taking the cdr of state[0].
			retval = MatchSegmentInterleave(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 60:
			retval = MatchNamedSymbolForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 61:
			retval = MatchSingletonForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 62:
			retval = MatchSymbolForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 63:
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 64:
			retval = BindHeadAndEvaluateRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 65:
			retval = BindAndFlatMapRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 66:
			retval = EvaluateSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 67:
			retval = BindTailSegment2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 68:
			// Five-slot step; arg is not read and the saved Frame in state[2] is used.
			retval = InterleaveTailSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 69:
			retval = ExpandTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 70:
			retval = InterleaveLastSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 71:
			retval = BindFirstAndEvaluateLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 72:
			retval = SkipMarkerThenExpand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 73:
			retval = ExpandFirstPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 74:
			retval = ExpandSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 75:
			retval = InterleaveSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 76:
			retval = EvaluateSingleOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 77:
			retval = BindSegmentValues((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 78:
			retval = InterleaveSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 79:
			retval = BindFirstAndRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 80:
			retval = ApplyClosureBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 81:
			// Five-slot step over the cdr of state[0], with state[1] passed as is.
			retval = EvaluateSequenceInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 82:
			retval = MatchKeywordSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 83:
			retval = MatchSingleElement4((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 84:
			retval = MatchKeywordTerminator((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 85:
			retval = MatchSingleFunctor((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 86:
			retval = BindRestAsSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 87:
			// Five-slot step; like the others, it drops the first element of state[0].
			retval = MatchRepeatedSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 88:
			retval = MatchRepeatedSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 89:
			retval = MatchSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 90:
			retval = BindFirstAndMatchLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 91:
			retval = MatchLeadingKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 92:
			retval = MatchSequenceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 93:
			retval = BindSegmentRestPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 94:
			retval = InterleaveMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 95:
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 96:
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 97:
			retval = BindPatternAndMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 98:
			retval = BindFirstAndEvaluate((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 99:
			retval = MatchSingleKeywordForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 100:
			retval = MatchSingleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 101:
			retval = ExpandConjunctionTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 102:
			retval = BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 103:
			// Five-slot step; the Frame passed is the one saved in state[2].
			retval = ExpandSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 104:
			retval = MatchSingleElement3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 105:
			retval = BindSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 106:
			retval = ExpandSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 107:
			if( arg != Globals.FALSE) retval = (Flowable)state[0];
else return KStream.theEmptyStream;
			break;
		case 108:
			// Five-slot step over the cdr of state[0].
			retval = InterleaveTwoFrameSolutions(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 109:
			retval = BindTwoFrameAtoms((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 110:
			retval = InterleaveSegmentSolutions(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 111:
			// Same adjoin step as label 53: env is extended with the Frame at the head of arg,
			// state[0] is the Globals, and the extended environment goes to DefineBindingsAndRun.
			InternalFunction.addjoinresult = ((Environment)env).adjoin((Frame)arg.getHead());
			retval = DefineBindingsAndRun(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 112:
			retval = MatchSymbolLiteral((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 113:
			retval = MatchQuadEnd((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 114:
			retval = MatchQuad((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 115:
			retval = MatchFirstBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 116:
			retval = MatchSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 117:
			// Five-slot step; arg is not read.
			retval = MatchSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 118:
			retval = MatchLiteralSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 119:
			retval = MatchOneElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 120:
			retval = MatchTerminalKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 121:
			retval = BindOperatorSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 122:
			retval = BindOperandRun((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 123:
			// Five-slot step over the cdr of state[0], with state[1] through state[4] passed in
			// order.
			retval = ExpandOperandRunInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 124:
			retval = ExpandOperandRun((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 125:
			retval = ExpandOperandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 126:
			retval = BindLeadingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 127:
			retval = ExpandKeywordForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 128:
			retval = ExpandFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 129:
			retval = BindSegmentCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 130:
			// Five-slot step; the saved Frame in state[2] is used instead of arg.
			retval = ExpandSegmentsInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 131:
			retval = BindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 132:
			// Five-slot step, the last of that shape in the switch.
			retval = MatchSegmentsLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 133:
			// Same adjoin step again, with the extended environment passed to Fail. Labels 53, 111
			// and 133 all write the same static field, so the value left there is whichever of
			// them ran last.
			InternalFunction.addjoinresult = ((Environment)env).adjoin((Frame)arg.getHead());
			retval = Fail(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		}
		// Reached by every label except a failing guard, and carries null for a label with no
		// case.
		return retval;
	}
}
}
