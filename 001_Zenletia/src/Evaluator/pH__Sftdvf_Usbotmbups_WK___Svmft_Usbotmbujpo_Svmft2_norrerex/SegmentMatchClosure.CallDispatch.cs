/*
 * Dispatches a single closure type to many matching and builder methods by an integer label, so
 * one class can stand for any of them. Whoever builds the closure picks the label and packs a
 * state array whose slots must match the layout that label's case expects. At call time the
 * closure receives one argument, casts the state slots and argument to their expected types, and
 * returns the chosen method's Flowable. A few labels first extend the closure's environment with a
 * frame taken from the argument before handing off to a builder.
 */
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	
	public partial class SegmentMatchClosure : ClosureAtom
	{
		
		/// <summary>
		/// Set once by the constructor; call selects its target from its own label parameter.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The environment goes to the ClosureAtom base constructor, and cid is kept in closureid.
		/// </summary>
		public SegmentMatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Fixes nothing about the argument's shape; each case decides whether arg is used as a
		/// Frame, read through getHead, or ignored. The state array is owned by whoever created the
		/// closure, and its length and slot types must agree with the label, or the casts and
		/// indexing below throw InvalidCastException or IndexOutOfRangeException.
		/// </summary>
		public override Flowable  call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg)
		{
			// Four state layouts recur below. Three slots hold a pattern, an environment and
			// globals, with arg as the frame. Four slots hold two compounds, an environment and
			// globals, with arg as the frame. Five slots hold two compounds, a frame, an
			// environment and globals, and arg is not read. One slot holds only globals, and arg's
			// head supplies a frame.
			switch (label)
			{
				
				// Three-slot layout, where the frame comes from the call argument rather than from
				// state.
				case 0: 
				{
					return z138973((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				// Five-slot layout: the method gets the cdr of state[0], so the first element is
				// dropped. For example, with state[0] = (a b c), m38972 receives (b c), and
				// state[1..4] pass through unchanged as compound, frame, environment and globals.
				case 1: 
				{
					return m38972(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 2: 
				{
					return z138971((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 3: 
				{
					return m38970(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 4: 
				{
					return m39004(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 5: 
				{
					return z139019((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 6: 
				{
					return m39018(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 7: 
				{
					return z139017((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				// Four-slot layout: both compounds come from state[0] and state[1], the frame is
				// the call argument, and the environment and globals shift down to state[2] and
				// state[3].
				case 8: 
				{
					return z139037((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 9: 
				{
					return MatchTailSequence((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 10: 
				{
					return MatchRestInterleaved(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 11: 
				{
					// Only the head of arg is used, and it must be a Frame. The closure's env is
					// extended with that frame, and the result is stored before the call, so
					// anything that reads InternalFunction.addjoinresult during
					// BuildCaseGotoSegment sees this environment.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead()))); 
					// In this layout state holds only globals at slot 0, so a state array packed
					// for another layout would fail this cast or pass the wrong object.
					return BuildCaseGotoSegment(InternalFunction.addjoinresult, ((Globals) (state[0])));
				}
				
				case 12: 
				{
					return MatchExpressionList((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 13: 
				{
					return MatchSequenceInterleaved(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 14: 
				{
					return MatchSequenceFrom((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 15: 
				{
					// Follows the same cdr-of-state[0] rule as the other five-slot cases, so
					// MatchSegmentEagerly never sees the first element of that list.
					return MatchSegmentEagerly(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 16: 
				{
					// Same layout as label 15; the two labels differ only in the method they
					// reach, so swapping them would change which matcher runs without any cast
					// error.
					return MatchSegmentLazily(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 17: 
				{
					return BindGroup((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 18: 
				{
					return MatchGroupLoop(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 19: 
				{
					// The order of the two compounds matters: state[0] is passed first and
					// state[1] second, so a caller packing them reversed gets no error, only a
					// mismatched call.
					return MatchChoice((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 20: 
				{
					return MatchAlternativeLoop(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 21: 
				{
					return MatchBindingTail((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 22: 
				{
					return MatchSequenceLoop(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 23: 
				{
					return MatchSegmentLoop(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 24: 
				{
					return BranchSegments((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 25: 
				{
					return EvaluateBranches((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 26: 
				{
					// The frame here comes from state[2], which was captured at creation time; any
					// frame delivered through arg on this label is discarded.
					return DisjoinSegments(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 27: 
				{
					return EvaluateDisjunction((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 28: 
				{
					return ConjoinSegments((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 29: 
				{
					return EvaluateConjunction((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				// Five-slot layout again; if state[0] is the empty compound, the method receives
				// whatever that compound's cdr holds.
				case 30: 
				{
					return InterleaveSequence(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 31: 
				{
					// Same adjoin-and-store step as label 11, but the extended environment goes to
					// BuildExpansion. The shared field is overwritten on every such call, so it
					// holds only the most recent result.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead()))); 
					return BuildExpansion(InternalFunction.addjoinresult, ((Globals) (state[0])));
				}
				
				case 32: 
				{
					return MatchS3Rest((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 33: 
				{
					return MatchCode1Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 34: 
				{
					return MatchEmbeddedComments1Rest((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 35: 
				{
					return MatchCase2Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 36: 
				{
					return MatchCase2Rest((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 37: 
				{
					return MatchCase1Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 38: 
				{
					return BindDimSegment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 39: 
				{
					return MatchTransitionRest((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 40: 
				{
					return MatchRestValSegment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 41: 
				{
					// Both pattern compounds stay whole here; unlike the five-slot cases, neither
					// is shortened by taking its cdr.
					return MatchPatternSequence((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 42: 
				{
					return MatchPatternRun(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 43: 
				{
					return BindSegmentRest((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 44: 
				{
					return MatchSegmentRun(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 45: 
				{
					return MatchFunctorSegment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 46: 
				{
					return MatchTailSegment((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 47: 
				{
					return MatchTailEntry((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 48: 
				{
					return MatchSegmentRest(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 49: 
				{
					return MatchSequenceRest2((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 50: 
				{
					return MatchSegmentSequence((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 51: 
				{
					return MatchSequenceEntry((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 52: 
				{
					return MatchSegmentInterleave(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 53: 
				{
					// Adjoins the head frame before RunProgram starts, so the program runs in the
					// closure's environment extended by that frame rather than in env itself.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead()))); 
					return RunProgram(InternalFunction.addjoinresult, ((Globals) (state[0])));
				}
				
				case 54: 
				{
					return MatchRestStart((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 55: 
				{
					return MatchSequenceSegment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 56: 
				{
					return MatchSequenceStart((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 57: 
				{
					return MatchPlusSegment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 58: 
				{
					return MatchSegmentFresh(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 59: 
				{
					return MatchGotoNSegment((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 60: 
				{
					return MatchCode2Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 61: 
				{
					return MatchEmbeddedComments2Start((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 62: 
				{
					return MatchVal2Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 63: 
				{
					return BindDim2Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 64: 
				{
					// Four-slot layout: state[0] and state[1] are the compounds, and the frame is
					// arg.
					return MatchBlank2Segment((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 65: 
				{
					// Three-slot layout: state[0] is the compound, and the frame is arg.
					return MatchBlank2Start((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 66: 
				{
					return MatchBlankSegment((Compound) (state[0]), ((Compound) (state[1])), ((Frame) (arg)), ((Environment) (state[2])), ((Globals) (state[3])));
				}
				
				case 67: 
				{
					return MatchBlankStart((Compound) (state[0]), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				case 68: 
				{
					return MatchS1Segment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
				}
				
				case 69: 
				{
					// Fourth use of the adjoin step; BuildMatcherPattern receives only the
					// extended environment and globals, so no compound from state reaches it.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead()))); 
					return BuildMatcherPattern(InternalFunction.addjoinresult, ((Globals) (state[0])));
				}
				
				case 70: 
				{
					// Last label handled. Like labels 11, 31, 53 and 69, it needs arg to be a
					// compound whose head is a Frame.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead()))); 
					return BuildDefaultGotoSegment(InternalFunction.addjoinresult, ((Globals) (state[0])));
				}
				
				default: 
				{
					// Any label outside 0 to 70 yields null instead of throwing, so callers must
					// check for a null Flowable when a label may be out of range.
					return null;
				}
				
			}
		}
	}
}
