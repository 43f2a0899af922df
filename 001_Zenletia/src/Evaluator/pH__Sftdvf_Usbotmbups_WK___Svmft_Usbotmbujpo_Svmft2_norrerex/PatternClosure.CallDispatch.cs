/*
 * Dispatches a numbered step of a pattern closure. call maps a label from 0 to 64 to one matching
 * or evaluation method, rebuilds that method's arguments by casting state entries and, for most
 * labels, the incoming arg, and returns the resulting Flowable. The casts are positional, so each
 * caller must pack state in exactly the order and types its label expects. Four labels instead
 * extend env with the head of the arg frame and pass that on with the Globals from state.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	/// <summary> Automatically generated code.</summary>
	/// <remarks> Automatically generated code.</remarks>
	public partial class PatternClosure:ClosureAtom {
		
		/// <summary>
		/// Each case is a single call whose argument list is fixed by its label, so a new step has
		/// to reuse one of the recurring state layouts, and its caller must pack state to match. A
		/// state array shorter than its case reads throws IndexOutOfRangeException, and an entry of
		/// the wrong type throws InvalidCastException. A null arg survives the Frame cast, and the
		/// adjoin cases then throw NullReferenceException when they call getHead on it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			
			switch (label) {
				// Three-entry layout: state holds the pattern Compound, the Environment and the
				// Globals, while the Frame arrives as arg and goes second; labels 2, 4, 9, 13, 15
				// and others reuse it.
				case 0: return MatchSequenceItems((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				// Five-entry layout that ignores arg: every input comes from state, and the first
				// argument is the cdr of state[0]. For state = [(a b c), p, f, e, g], the method
				// receives (b c), p, f, e, g. If that cdr is not a Compound, the cast throws.
				case 1: return MatchSegmentPattern(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 2: return MatchSuffixSegment((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 3: return MatchSegmentRest(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 4: return MatchPatternSequence((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 5: return MatchSegmentSequence(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 6: return MatchSegmentAlternatives(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				// Four-entry layout: two Compounds from state come first, then the Frame from arg,
				// then the Environment and Globals from state[2] and state[3]. The arg slot sits
				// one place later than in the three-entry layout, so state packed for one layout
				// misaligns every cast under the other.
				case 7: return MatchRepeatSegmentFrom((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 8: return MatchRepeatTailFrom(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 9: return MatchRepeatStart((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 10: return MatchRepeatFrom(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 11: return MatchBoundSegmentFrom(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 12: return MatchSegmentTailFrom((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 13: return MatchSegmentTail((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 14: return MatchSegmentFrom((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 15: return MatchSegment((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 16: return BindSingleItemSegment(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				// Adjoin step: the head of the arg frame, cast to Frame, extends env. The result
				// is written to InternalFunction.addjoinresult and read straight back as
				// Evaluate's first argument. State needs only one entry here, the Globals, because
				// the environment comes from env.
				case 17:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Frame) arg).getHead());
					return Evaluate(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
				case 18: return MatchGroupFrom((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 19: return MatchOptionalRepeat(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 20: return MatchSequenceFrom((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 21: return MatchRepeatedSegment2(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				// Labels 22, 27 and 31 use the four-entry layout, so their callers keep two
				// Compounds at the front of state.
				case 22: return EvaluateSegmentLeading((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 23: return InterleaveFunctorArgs(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 24: return BindRemainder((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 25: return InterleaveSequence(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 26: return EvaluateBindingSegments(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 27: return EvaluateSegmentsWithEnd((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 28: return EvaluateSegmentsFrom((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 29: return EvaluateInterleaved(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 30: return EvaluateCompound((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 31: return EvaluateSegments((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 32: return evaluateSegmentsStart((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 33: return callActioncsv1(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 34:  {
					// Same adjoin sequence as label 17, continuing into ComposeMatcher. The head
					// of arg must itself be a Frame, or the inner cast throws
					// InvalidCastException.
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Frame) arg).getHead());
					return ComposeMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
				case 35: return matchS3((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 36: return matchCode1Segment(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 37: return matchEmbeddedComments1((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 38: return MatchCountedSegments(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 39: return MatchSingleSegment((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 40: return MatchRemainingElements(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 41: return MatchSequenceStep((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 42: return MatchPrefixSegments(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 43: return MatchRestSegment((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 44: return MatchFlexibleSegments(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 45: return InterleaveSegmentMatches(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 46: return InterleaveSegmentStep((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 47: return MatchFlexibleStep((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 48: return MatchFlexibleRest(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 49: return MatchElementsFrom((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 50: return MatchInterleavedFrom((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 51: return MatchCountedStart((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 52: return MatchCountedTail(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				// Adjoin-then-continue step that passes the extended environment to
				// transformRange0; state[0] must be the Globals.
				case 53:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Frame) arg).getHead());
					return transformRange0(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
				case 54: return MatchRepeatedStep((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 55: return MatchCallSegment(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 56: return MatchArgumentTail((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 57: return MatchArgumentSegment(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 58: return BindSegmentMatch(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				// Labels 59 and 61 take the four-entry layout, while 60 and 62 beside them take
				// the three-entry one, so neighbouring labels do not share a packing.
				case 59: return MatchTrailingSegment((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 60: return MatchTrailingItems((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 61: return MatchRepeatedSegment((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
				
				case 62: return MatchRepeatedTail((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				
				case 63: return MatchAllFromSegment(((Compound)(((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 64:  {
					// Last of the adjoin steps, feeding ComposeRepeatedMatcher. Because
					// addjoinresult is written just before it is read, the value passed on is the
					// one adjoined in this step.
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Frame) arg).getHead());
					return ComposeRepeatedMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
			}
			// Reached only for a label outside 0 to 64, since every listed case returns; the
			// caller then gets null instead of a Flowable.
			return null;
		}
		
		/// <summary>
		/// Set from cid at construction; call dispatches on its own label parameter, not on this
		/// value.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// This class keeps only cid; env goes to the ClosureAtom base.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals):base(env) 
		{
			closureid = cid;
		}
	}
}
