/*
 * Runs one numbered step of rule evaluation: the label picks the step, the state array supplies
 * the values captured when the step was scheduled, and arg is the value the step receives. Some
 * steps hand arg, as a frame, to one helper. Filter steps extend a stored environment with that
 * frame, evaluate a goal there, and keep or drop the frame. Chain steps evaluate one alternative
 * now and interleave its stream with a promise for the next lower label, so a run such as 15, 14,
 * 13, 12 merges several alternatives. Nested work is scheduled as GenericInternalFunction or
 * GenericPromise objects built from this atom, a label and a fresh state array.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Zenletia.Kablok.Runtime.evaluator;
using Flowable=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream=Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using ClosureAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using GenericInternalFunction=Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using GenericPromise=Zenletia.Kablok.Runtime.utils.GenericPromise;

namespace Zenletia.JLCA.Closures4
{
	public partial class RuleAtom : ClosureAtom
    {
		/// <summary>
		/// State layout depends on the label. Steps that take arg as a frame read a compound, an
		/// environment and globals from state[0..2]. Steps with four state entries ignore arg and
		/// read a sexp, a frame, an environment and globals from state[0..3]. A label outside 0 to
		/// 45 matches no case and yields null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			// Holds the result only for cases that break out of the switch; cases that return
			// directly never set it.
			Flowable ans = null;
			Flowable queryStream;
			Flowable frameStream;
			Flowable stream;
			switch (label)
				{
				
				// Labels 0, 1, 6, 7, 8, 11, 16, 17, 18, 21, 27, 28, 31, 32, 39 and 44 share one
				// shape. Each casts arg through object to Frame, passes it with the stored
				// compound, environment and globals to a single helper, and returns that helper's
				// stream unchanged.
				case 0:
					ans = MatchSingleCall(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 1:
					ans = MatchSelfQuote(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Labels 2, 4 and 19 filter on a truth value. Any arg other than the FALSE object
				// yields the stream stored in state[0]; FALSE yields the empty stream. They are
				// the labels that steps 3, 5 and 20 pass to flatmap.
				case 2:
					// The comparison is by reference, so only the FALSE instance itself counts as
					// false.
					if ((Object) arg != (Object) Globals.FALSE)
						ans = ((Flowable) state[0]);
					else
                        return KStream.theEmptyStream;
                    break;
				
				// Tests one incoming frame: the stored environment is extended with it, the query
				// term is expanded there, and the result decides whether the frame survives.
				case 3:
					queryStream = (Flowable) ExpandQueryTerm(((Environment) state[0]).adjoin((Frame) (object) arg), ((Globals) state[1]));
					
					// Three outcomes. The shared empty stream drops the frame. A singleton passes
					// arg through unless it is the FALSE object. A longer stream is flatmapped
					// through label 2 with state {arg}, so each non-FALSE element produces arg
					// once more. For example, three elements of which one is FALSE give arg twice.
					if ((Object) queryStream == (Object) KStream.theEmptyStream)
						ans = KStream.theEmptyStream;
					else if (queryStream.isSingletonStream())
					{
						
						// The singleton itself is compared to FALSE by reference; any other
						// singleton keeps the incoming frame as the answer.
						if ((Object) queryStream != (Object) Globals.FALSE)
							return ((Sexp) arg);
                        else
                        {
                            return KStream.theEmptyStream;
						}
					}
					else
						return queryStream.flatmap(new GenericInternalFunction(this, 2, new Object[]{arg}));
					break;
				
				// Same filter as label 2; it is reached from the flatmap in label 5.
				case 4:
					if ((Object) arg != (Object) Globals.FALSE)
						ans = ((Flowable) state[0]);
					else
                        return KStream.theEmptyStream;
                    break;
				
				// Same frame test as label 3, but the goal comes from EvaluateFrameFromEnv, and
				// multi-element results go through label 4.
				case 5:
					frameStream = (Flowable) EvaluateFrameFromEnv(((Environment) state[0]).adjoin((Frame) (object) arg), ((Globals) state[1]));
					
					if ((Object) frameStream == (Object) KStream.theEmptyStream)
						ans = KStream.theEmptyStream;
					else if (frameStream.isSingletonStream())
					{
						
						// A singleton that is not FALSE returns the incoming frame; FALSE drops
						// it.
						if ((Object) frameStream != (Object) Globals.FALSE)
							return ((Sexp) arg);
                        else
                        {
                            return KStream.theEmptyStream;
						}
					}
					else
						return frameStream.flatmap(new GenericInternalFunction(this, 4, new Object[]{arg}));
					break;
				
				case 6:
					ans = BindSingleArgument(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 7:
					ans = ParseSingleArgument(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 8:
					ans = UnaryFormLTail(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Labels 9, 12, 22, 29, 33, 36, 40 and 45 ignore arg and call one helper with the
				// four stored values. All but 45 end an interleave chain started by a higher
				// label.
				case 9:
					ans = DelegateFormO(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				// Chain step: DelegateFormP runs now, and its stream is interleaved with a promise
				// for label 9, which defers DelegateFormO behind that promise.
				case 10:
					stream = (Flowable) DelegateFormP(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					// The new state array repeats the same four references in the same order,
					// because the promised label reads them at the same indices.
					ans = stream.interleave(new GenericPromise(this, 9, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 11:
					ans = EvaluateUnaryAltForm(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 12:
					ans = DelegateFormH(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				// Labels 15, 14 and 13 form one chain. 15 merges DelegateFormE with a promise for
				// 14, which merges F with a promise for 13, which merges G with a promise for 12
				// running H. The result draws on E, F, G and H.
				case 13:
					stream = (Flowable) DelegateFormG(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 12, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 14:
					stream = (Flowable) DelegateFormF(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 13, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 15:
					stream = (Flowable) DelegateFormE(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 14, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 16:
					ans = EvaluateUnaryForm2(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 17:
					ans = EvalSingleCarForm(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 18:
					ans = FrameIfSymbolMatches(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Filter reached from the flatmap in label 20; it keeps the stream from state[0]
				// for any non-FALSE value.
				case 19:
					if ((Object) arg != (Object) Globals.FALSE)
						ans = ((Flowable) state[0]);
					else
                        return KStream.theEmptyStream;
                    break;
				
				// Same frame test as labels 3 and 5, evaluating EvalEnvironmentGoal in the
				// extended environment and routing multi-element results through label 19.
				case 20:
					stream = (Flowable) EvalEnvironmentGoal(((Environment) state[0]).adjoin((Frame) (object) arg), ((Globals) state[1]));
					
					if ((Object) stream == (Object) KStream.theEmptyStream)
						ans = KStream.theEmptyStream;
					else if (stream.isSingletonStream())
					{
						
						if ((Object) stream != (Object) Globals.FALSE)
							return ((Sexp) arg);
                        else
                        {
                            return KStream.theEmptyStream;
						}
					}
					else
						return stream.flatmap(new GenericInternalFunction(this, 19, new Object[]{arg}));
					break;
				
				case 21:
					ans = EvalUnaryTagged(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 22:
					ans = EvalFrameAlternate(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				// Labels 26 down to 23 chain in the same way and end at 22. They merge
				// EvalFrameAlternateTwo, EvalFrameFallback, EvalFrameChoice, EvalFrameOption and
				// EvalFrameAlternate, in that order of nesting.
				case 23:
					stream = (Flowable) EvalFrameOption(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 22, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 24:
					stream = (Flowable) EvalFrameChoice(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 23, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 25:
					stream = (Flowable) EvalFrameFallback(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 24, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 26:
					stream = (Flowable) EvalFrameAlternateTwo(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 25, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 27:
					ans = EvalPairedOperand(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 28:
					ans = EvalSingleOperand(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 29:
					ans = ForwardOneForm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				// A two-link chain: ForwardTwoForm is interleaved with a promise for label 29,
				// which runs ForwardOneForm.
				case 30:
					stream = (Flowable) ForwardTwoForm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 29, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 31:
					ans = RunPairExpression(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 32:
					ans = RunSingleArgDispatch(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 33:
					ans = DispatchInterleaved(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				case 34:
					stream = (Flowable) DispatchFlatten(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 33, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				// Entry of the chain 35, 34, 33, which merges DispatchOptional, DispatchFlatten
				// and DispatchInterleaved.
				case 35:
					stream = (Flowable) DispatchOptional(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 34, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 36:
					ans = EvaluateFormStep(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				case 37:
					stream = (Flowable) EvaluateTailForm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 36, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				// Entry of the chain 38, 37, 36, which merges EvaluateTailEntry, EvaluateTailForm
				// and EvaluateFormStep.
				case 38:
					stream = (Flowable) EvaluateTailEntry(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 37, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 39:
					ans = EvaluateSingleBody(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 40:
					ans = EvaluateNegatedForm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				case 41:
					stream = (Flowable) EvaluateMatchForm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 40, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 42:
					stream = (Flowable) EvaluateRuleForm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 41, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				// Entry of the chain 43, 42, 41, 40, which merges EvaluateDisjunction,
				// EvaluateRuleForm, EvaluateMatchForm and EvaluateNegatedForm.
				case 43:
					stream = (Flowable) EvaluateDisjunction(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					
					
					ans = stream.interleave(new GenericPromise(this, 42, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 44:
					ans = EvaluateUnaryForm(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Label 45 ends no chain here; it calls EvaluateFormEntry directly with the four
				// stored values.
				case 45:
					ans = EvaluateFormEntry(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
			
			
			// Reached by every case that breaks. Frame tests that return early bypass it, and an
			// unmatched label returns the initial null.
			return ans;
		}
	}
}
