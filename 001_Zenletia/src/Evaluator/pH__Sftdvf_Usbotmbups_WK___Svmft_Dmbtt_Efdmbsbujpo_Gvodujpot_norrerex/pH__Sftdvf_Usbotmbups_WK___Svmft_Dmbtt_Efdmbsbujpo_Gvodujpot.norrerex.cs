/*
 * Dispatches the numbered continuation labels of ChainAtom to the methods behind them, unpacking
 * each label's saved state array into typed arguments. The call override picks a case by label,
 * and most cases forward straight to one method, taking the incoming arg either as a Sexp or as a
 * Frame. Three groups of cases form chains: 16 down to 5, 68 down to 57, and 145 down to 118. In
 * each chain a case runs its own method and interleaves that Flowable with a GenericPromise built
 * on this object for the next-lower label and the same state, until a last step returns its method
 * alone. The label number and the position and type of every state entry must agree between
 * whatever builds a promise or closure and the case that unpacks it.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	public partial class ChainAtom : ClosureAtom
	{
		/// <summary>
		/// Receives the label chosen when the continuation was created, the state array captured
		/// then, and the value supplied now. Every case casts state entries by position, so a state
		/// array that is too short throws IndexOutOfRangeException and an entry of the wrong type
		/// throws InvalidCastException. Null entries pass the casts unchanged. A label with no case
		/// leaves result null, and the method returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Only the chained cases assign this. Direct cases return from inside the switch, so
			// result is read only after a break or when no case matches.
			Flowable result = null;
			// Labels are plain integers and are also written literally into the GenericPromise
			// constructors below. Renumbering a case without updating the promise that names it
			// links a chain to the wrong method, or to no method at all.
			switch (label)
			{

				// Cases 0 to 3 read a two-entry state, Environment then Globals, and pass arg
				// through unchanged as the Sexp argument. Here arg is the only value that comes
				// from the caller rather than from the capture.
				case 0:  return ReduceConditionToFalse(arg, (Environment)state[0], (Globals)state[1]);

				case 1:  return ReduceConditionWithList(arg, (Environment)state[0], (Globals)state[1]);

				case 2:  return ReduceConditionWithCons(arg, (Environment)state[0], (Globals)state[1]);

				case 3:  return ReduceConditionWithExecute(arg, (Environment)state[0], (Globals)state[1]);

				// This case reads a five-entry state: a Compound, a second Compound, a Frame, an
				// Environment and Globals. Only the cdr of the first Compound reaches
				// MatchSegmentElements, so a null first entry passes the cast and then throws
				// NullReferenceException on the cdr access. arg is ignored.
				case 4:  return MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

				// Label 5 is the bottom of the chain that starts at 16. It returns
				// EvaluateFormEntry's Flowable on its own, with no further promise, and that is
				// what stops the chain below 5.
				case 5:  return EvaluateFormEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);

				// From here up to label 16, each case calls its own method now and interleaves the
				// resulting Flowable with a GenericPromise for the label one lower, carrying the
				// same four state values. Entering at 16 links twelve methods, from MatchMuEntry
				// down to EvaluateFormEntry. Only the entry label's own method is called by this
				// case; the lower ones are reached through the promise.
				case 6:  result = (EvaluateFormPrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 5, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// The promise gets a new array holding the same four references, not the incoming
				// array itself. Later writes to one array therefore do not show in the other,
				// while the Sexp, Frame, Environment and Globals objects stay shared.
				case 7:  result = (EvaluateFormSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 6, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 8:  result = (MatchDeltaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 7, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// Example: call(9, s, x) evaluates MatchEpsilonEntry(s[0], s[1], s[2], s[3]) and
				// then calls interleave on it with a promise for label 8 holding {s[0], s[1],
				// s[2], s[3]}. Following the labels down links five methods: MatchEpsilonEntry,
				// MatchDeltaEntry, EvaluateFormSecondary, EvaluateFormPrimary and
				// EvaluateFormEntry. x is used at no step.
				case 9:  result = (MatchEpsilonEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 8, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 10:  result = (MatchZetaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 9, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 11:  result = (MatchEtaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 10, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// C# evaluates the receiver before the argument, so MatchThetaEntry runs before
				// the promise for label 11 is constructed. An exception from it leaves that
				// promise unbuilt.
				case 12:  result = (MatchThetaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 11, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 13:  result = (MatchIotaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 12, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 14:  result = (MatchKappaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 13, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 15:  result = (MatchLambdaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 14, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// Label 16 is the top of this chain. No promise in this dispatcher names label 17,
				// which has a different state layout and reads arg as a Frame.
				case 16:  result = (MatchMuEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 15, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// Label 17 and most later direct cases read a three-entry state of Compound,
				// Environment and Globals, and take the Frame from arg. The cast goes through
				// object, so it compiles whatever the static relation between Sexp and Frame is.
				// At run time it throws InvalidCastException unless arg really is a Frame, and a
				// null arg becomes a null Frame.
				case 17:  return BindSegmentTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Uses the same five-entry layout as label 4 and forwards only the first
				// Compound's cdr, here to InterleaveSegment.
				case 18:  return InterleaveSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

				// Labels 19 to 56 share this shape and differ only in the target method. The
				// label-to-method mapping does not follow the digits or letters in the method
				// names (19 is MatchKeyword7, 22 is MatchKeyword5), so check the exact case before
				// reusing a label.
				case 19:  return MatchKeyword7((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 20:  return MatchKeyword8((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 21:  return MatchKeyword9((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 22:  return MatchKeyword5((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 23:  return MatchKeyword4((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 24:  return MatchKeyword3((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 25:  return MatchKeyword1((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 26:  return MatchKeyword2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 27:  return MatchKeyword6((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 28:  return MatchContainerAwtName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// The YieldFrameFor cases are scattered over labels 29 to 31 and 35 to 43. All of
				// them use the Compound, Frame-from-arg, Environment, Globals layout.
				case 29:  return YieldFrameForSecondTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 30:  return YieldFrameForSixthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 31:  return YieldFrameForTenthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 32:  return MatchKeywordB((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 33:  return MatchKeywordF((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 34:  return MatchKeywordL((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 35:  return YieldFrameForTwelfthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 36:  return YieldFrameForEleventhTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 37:  return YieldFrameForNinthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 38:  return YieldFrameForEighthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 39:  return YieldFrameForSeventhTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 40:  return YieldFrameForFifthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 41:  return YieldFrameForFourthTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 42:  return YieldFrameForThirdTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 43:  return YieldFrameForRootTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 44:  return MatchKeywordK((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 45:  return MatchKeywordJ((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 46:  return MatchKeywordI((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 47:  return MatchKeywordH((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 48:  return MatchKeywordG((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 49:  return MatchKeywordE((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 50:  return MatchKeywordD((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 51:  return MatchKeywordC((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 52:  return MatchKeywordA((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 53:  return MatchBranchMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 54:  return MatchSpineMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 55:  return MatchHeadMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 56:  return MatchSingleMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Label 57 ends the second chain the same way label 5 ends the first:
				// MatchFunctorAlias is returned without interleaving.
				case 57:  return MatchFunctorAlias((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);

				// Labels 58 to 68 repeat the chained pattern one label at a time. Entering at 68
				// links twelve methods, from MatchSingleForm down to MatchFunctorAlias. Entering
				// at 60 links only MatchOptionForm, MatchOptionAlias, MatchAlternateForm and
				// MatchFunctorAlias.
				case 58:  result = (MatchAlternateForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 57, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 59:  result = (MatchOptionAlias((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 58, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 60:  result = (MatchOptionForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 59, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 61:  result = (MatchRepeatAlias((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 60, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 62:  result = (MatchRepeatForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 61, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 63:  result = (MatchPlusAlias((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 62, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 64:  result = (MatchPlusForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 63, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 65:  result = (MatchStarAlias((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 64, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 66:  result = (MatchStarForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 65, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 67:  result = (MatchSingleAlias((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 66, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// Top of the second chain. Label 69 right after it is a direct case, so this chain
				// never runs into the neighbouring groups.
				case 68:  result = (MatchSingleForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 67, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// Like label 17, this reads a three-entry state and takes the Frame from arg.
				case 69:  return BindSegmentVariable((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Third use of the five-entry layout, forwarding the first Compound's cdr to
				// MatchSegmentSequence. The Frame comes from state[2], not from arg.
				case 70:  return MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

				// Labels 71 to 117 are all direct cases with the same state layout as label 17.
				// None of them builds a promise.
				case 71:  return MatchRestMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 72:  return MatchPrefixMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 73:  return MatchSuffixMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 74:  return MatchFallbackMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 75:  return MatchAlternateMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 76:  return MatchClauseMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 77:  return MatchLoopMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 78:  return MatchTailMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 79:  return MatchBodyMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 80:  return MatchGuardMarker((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 81:  return MatchContainerEventName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 82:  return MatchContainerListenerName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 83:  return MatchFocusAwtName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 84:  return MatchFocusEventName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 85:  return MatchFocusListenerName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 86:  return MatchItemAwtName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 87:  return MatchItemEventName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 88:  return MatchItemListenerName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 89:  return MatchKeyAwtName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 90:  return MatchKeyEventName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 91:  return MatchKeyListenerSimpleName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 92:  return MatchMouseAwtName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 93:  return MatchMouseEventName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 94:  return MatchMouseListenerSimpleName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 95:  return MatchMouseMotionAwtName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 96:  return MatchMouseMotionEventName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 97:  return MatchMouseMotionListenerSimpleName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Labels 98 to 106 pass the Compound and the incoming Frame to the ReturnFrameIf
				// methods. Any test on the Compound happens inside the target method, not in this
				// switch.
				case 98:  return ReturnFrameIfOrTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 99:  return ReturnFrameIfSetTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 100:  return ReturnFrameIfApplyTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 101:  return ReturnFrameIfLetTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 102:  return ReturnFrameIfBeginTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 103:  return ReturnFrameIfIfTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 104:  return ReturnFrameIfLambdaTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 105:  return ReturnFrameIfDefineTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 106:  return ReturnFrameIfQuoteTag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Labels 107 to 116 call the FrameIfMatches methods with keyword ordinals falling
				// as the label rises, from Twelfth at 107 to First at 116.
				case 107:  return FrameIfMatchesTwelfthKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 108:  return FrameIfMatchesEleventhKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 109:  return FrameIfMatchesTenthKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 110:  return FrameIfMatchesEighthKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 111:  return FrameIfMatchesSeventhKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 112:  return FrameIfMatchesSixthKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 113:  return FrameIfMatchesFifthKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 114:  return FrameIfMatchesThirdKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 115:  return FrameIfMatchesSecondKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				case 116:  return FrameIfMatchesFirstKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Last direct Frame-from-arg case before the third chain.
				case 117:  return MatchMarkerAtom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);

				// Label 118 ends the longest chain: TryNestedClause is returned on its own, with
				// no promise.
				case 118:  return TryNestedClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);

				// Labels 119 to 145 chain downward one label at a time to 118. Entering at 145
				// links twenty-eight methods, TryReduceGoal first and TryNestedClause last.
				// Entering at 121 links TryGoalSequence, TryRuleBody, TryAlternativeClause and
				// TryNestedClause.
				case 119:  result = (TryAlternativeClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 118, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 120:  result = (TryRuleBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 119, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 121:  result = (TryGoalSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 120, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 122:  result = (TryPrimitiveGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 121, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 123:  result = (TryLookupGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 122, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 124:  result = (TryCutGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 123, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 125:  result = (TryUnifyGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 124, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 126:  result = (TryAssertGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 125, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 127:  result = (TryRetractGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 126, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 128:  result = (TryBindGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 127, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 129:  result = (TryApplyGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 128, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 130:  result = (TryEvalGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 129, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 131:  result = (TryQuoteGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 130, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 132:  result = (TryDefineGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 131, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 133:  result = (TrySetGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 132, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 134:  result = (TryLambdaGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 133, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 135:  result = (TryLetGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 134, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 136:  result = (TryCondGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 135, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 137:  result = (TryCaseGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 136, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 138:  result = (TryWhenGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 137, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 139:  result = (TryUnlessGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 138, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 140:  result = (TryLoopGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 139, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 141:  result = (TryRecurGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 140, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 142:  result = (TryFoldGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 141, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 143:  result = (TryMapGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 142, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				case 144:  result = (TryFilterGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 143, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;

				// Label 145 is the highest case. Any larger label or any negative label matches
				// nothing and falls through to return null.
				case 145:  result = (TryReduceGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise(this, 144, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));  break;
			}
			// Reached after a chained case breaks, or when the label has no case, in which case
			// result is still null.
			return result;
		}
	}
}
