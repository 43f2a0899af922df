/*
 * Resumes suspended steps of a stream-based evaluator. call receives three things: an integer
 * label fixed when a step was suspended, the values captured at that time in state, and the value
 * now supplied in arg. It sends them to the matching helper method of AmbClosureAtom. Each case
 * casts state slots back to fixed types, so the code that filled a state array must put values in
 * exactly the slot order the case for its label reads. Several cases build a stream and interleave
 * it with a GenericPromise that names another label and carries the same values, so one label
 * starts a chain of labels over one state. Other cases take arg as a Frame, first adjoin a frame
 * held in arg to env, or treat arg as a truth value that keeps or drops a stored stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	public partial class AmbClosureAtom: ClosureAtom
	{

		/// <summary>
		/// The state layout of each label is fixed by the case that reads it. For example, case 2
		/// expects a Compound in slot 0, an Environment in slot 1 and Globals in slot 2. A non-null
		/// value of another type in any slot makes that cast throw InvalidCastException, and a
		/// state array that is too short throws IndexOutOfRangeException.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
{
// Stays null for any label outside 0 to 77, because the switch has no default case, so such a call
// returns null rather than a stream.
Flowable result = null;
switch (label)
{

case 0: 
// Here arg is a list whose head is a Frame. That frame is adjoined to the instance's env, and the
// result is stored in the static InternalFunction.addjoinresult field and read back on the next
// line. Globals is the only value this label takes from state, in slot 0.
InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
result = z111103(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;

case 1: 
// Same adjoin step as label 0, continuing into z111109 instead.
InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
result = z111109(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;

case 2: 
// Here arg itself is the Frame, not a list holding one. Slot 0 is the Compound, and slots 1 and 2
// carry the Environment and Globals.
result = BindSegmentPattern(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 3: 
// Five-slot layout. The method gets the cdr of the Compound in slot 0, so if slot 0 holds (a b c)
// it receives (b c). The Compound in slot 1 is passed whole, followed by Frame, Environment and
// Globals in slots 2 to 4.
result = MatchSegmentElements(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 4: 
// Label 4 repeats the adjoin step of label 0 and continues into m11192.
InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
result = m11192(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;

case 5: 
// Four-slot layout with the Frame read from slot 1 rather than from arg; arg is not used by this
// label.
result = m11222(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 6: 
Flowable temp_var;
// The stream from z111221 comes first; the interleave merges it with the stream behind a promise
// for label 5, which yields m11222 from the same four values.
temp_var = z111221(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var2 = this;
int label2 = 5;
Object[] temp_var3 ;
// A fresh array is built instead of passing state on, holding the same references in the order
// label 5 reads them.
temp_var3 = new Object[]{((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
// The promise holds this instance, a label and a state array, the same three inputs this method
// takes apart from arg.
result = temp_var.interleave(new GenericPromise(temp_var2, label2, temp_var3));
break;

case 7: 
Flowable temp_var4;
// Label 7 starts a three-link chain: m11220 is interleaved with a promise for label 6, and label 6
// adds z111221 and label 5, so three streams come from one state.
temp_var4 = m11220(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var5 = this;
int label5 = 6;
Object[] temp_var6 ;
temp_var6 = new Object[]{((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var4.interleave(new GenericPromise(temp_var5, label5, temp_var6));
break;

case 8: 
// Three-slot layout again: Frame from arg, Compound from slot 0, Environment and Globals from
// slots 1 and 2.
result = m11204(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 9: 
// Five-slot layout as in label 3, passing the cdr of slot 0.
result = z111203(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 10: 
// Final link of the chain begun at label 13, producing MatchTailFrames alone with no further
// promise.
result = MatchTailFrames(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 11: 
Flowable temp_var7;
// MatchHeadFrames results are merged with a promise for label 10.
temp_var7 = MatchHeadFrames(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var8 = this;
int label8 = 10;
Object[] temp_var9 ;
temp_var9 = new Object[]{((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var7.interleave(new GenericPromise(temp_var8, label8, temp_var9));
break;

case 12: 
Flowable temp_var10;
// MatchRestFrames results are merged with a promise for label 11.
temp_var10 = MatchRestFrames(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var11 = this;
int label11 = 11;
Object[] temp_var12 ;
temp_var12 = new Object[]{((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var10.interleave(new GenericPromise(temp_var11, label11, temp_var12));
break;

case 13: 
Flowable temp_var13;
// Trace for label 13. MatchLastFrames is interleaved with a promise for 12. Label 12 gives
// MatchRestFrames interleaved with a promise for 11, label 11 gives MatchHeadFrames with a promise
// for 10, and label 10 gives MatchTailFrames. All four share the same four state values.
temp_var13 = MatchLastFrames(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var14 = this;
int label14 = 12;
Object[] temp_var15 ;
temp_var15 = new Object[]{((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var13.interleave(new GenericPromise(temp_var14, label14, temp_var15));
break;

case 14: 
// Slot 0 is read as a plain Sexp here, not a Compound; the Frame comes from arg.
result = AddExpressionBinding(((Sexp)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 15: 
// Labels 15 to 34 mix two layouts. Three-slot cases take the Frame from arg, and five-slot cases
// pass the cdr of slot 0 and read the Frame from slot 2.
result = BindCollectionSegment(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 16: 
result = InterleaveSegmentFrames(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 17: 
result = MatchElementSequence2(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 18: 
result = InterleaveSegmentElements(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 19: 
result = BindSegmentTail(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 20: 
result = InterleaveSegmentMatches(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 21: 
result = BindNestedSegment(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 22: 
result = InterleaveTailClauses(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 23: 
result = BindSegmentTail2(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 24: 
result = InterleaveSegmentClauses(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 25: 
// Another Sexp-in-slot-0 case, with the Frame taken from arg.
result = ForwardSegment(((Sexp)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 26: 
result = InterleaveConjuncts(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 27: 
// Five-slot layout; the Compound in slot 1 is passed unchanged while slot 0 is advanced to its
// cdr.
result = InterleaveSingleton(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 28: 
result = BeginSegmentList(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 29: 
result = InterleaveDisjunction(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 30: 
result = BeginConjunction(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 31: 
result = InterleaveConjunction(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 32: 
// Labels 32 to 34 all use the five-slot layout and differ only in the method called.
result = ExpandTailSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 33: 
result = ExpandNestedSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 34: 
result = ExpandSegmentSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 35: 
// Four slots, all taken from state; this label is the second half of label 36.
result = DispatchExpression(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 36: 
Flowable temp_var16;
// DispatchSegmentExpression results come first in the interleave, and DispatchExpression results
// come through the promise for label 35.
temp_var16 = DispatchSegmentExpression(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var17 = this;
int label17 = 35;
Object[] temp_var18 ;
temp_var18 = new Object[]{((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var16.interleave(new GenericPromise(temp_var17, label17, temp_var18));
break;

case 37: 
// Filter step. arg is compared by reference with the single Globals.FALSE object. Any other value
// keeps the stream stored in slot 0. FALSE returns the empty stream straight away, without passing
// through result.
if (!(arg == Globals.FALSE)) result = ((Flowable)state[0]); else return KStream.theEmptyStream;
break;

case 38: 
result = m11532(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 39: 
result = z111517(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 40: 
// Same filter as label 37, with its own stored stream in slot 0.
if (!(arg == Globals.FALSE)) result = ((Flowable)state[0]); else return KStream.theEmptyStream;
break;

case 41: 
// Same filter again, for label 41.
if (!(arg == Globals.FALSE)) result = ((Flowable)state[0]); else return KStream.theEmptyStream;
break;

case 42: 
// arg is the Frame here; label 43 builds a continuation that targets this label.
result = MatchGuarded(((Sexp)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 43: 
Flowable temp_var19;
// MatchBinding results are flatmapped through a GenericInternalFunction for label 42. Each item it
// produces becomes the arg of label 42, and the streams label 42 returns are joined into the
// result.
temp_var19 = MatchBinding(((Sexp)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
AmbClosureAtom temp_var20 = this;
int label20 = 42;
Object[] temp_var21 ;
// Slot 1 of the continuation is the instance's env field, not this call's state[1], so
// MatchGuarded runs with env whatever state[1] held.
temp_var21 = new Object[]{((Sexp)state[0]), env, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]};
result = temp_var19.flatmap(new GenericInternalFunction(temp_var20, label20, temp_var21));
break;

case 44: 
// Four-slot layout with everything taken from state.
result = MatchWithFallback(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 45: 
// Labels 45 to 49 go back to the five-slot and three-slot layouts.
result = MatchSegmentSequence2(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 46: 
result = BindSegmentTail3(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 47: 
result = MatchSegmentAll(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 48: 
result = MatchSequenceInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 49: 
// Frame from arg, Compound from slot 0, as in the other three-slot cases.
result = MatchTail(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 50: 
// The condition labels 50, 51, 52, 72, 73 and 77 pass arg on uncast as the value to reduce, with
// the Environment and Globals in slots 0 and 1.
result = ReduceCondition2(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;

case 51: 
result = ReduceConditionAlternate(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;

case 52: 
result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;

case 53: 
// Label 53 is the end of the chain begun at label 58 and adds no further promise.
result = CheckAlternativeForm((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 54: 
Flowable temp_var22;
// CheckAlternativeFormPromise results are merged with a promise for label 53.
temp_var22 = CheckAlternativeFormPromise((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var23 = this;
int label23 = 53;
Object[] temp_var24 ;
temp_var24 = new Object[]{((Sexp)state[0]), (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var22.interleave(new GenericPromise(temp_var23, label23, temp_var24));
break;

case 55: 
Flowable temp_var25;
// CheckThirdForm results are merged with a promise for label 54.
temp_var25 = CheckThirdForm((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var26 = this;
int label26 = 54;
Object[] temp_var27 ;
temp_var27 = new Object[]{((Sexp)state[0]), (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var25.interleave(new GenericPromise(temp_var26, label26, temp_var27));
break;

case 56: 
Flowable temp_var28;
// CheckThirdFormPromise results are merged with a promise for label 55.
temp_var28 = CheckThirdFormPromise((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var29 = this;
int label29 = 55;
Object[] temp_var30 ;
temp_var30 = new Object[]{((Sexp)state[0]), (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var28.interleave(new GenericPromise(temp_var29, label29, temp_var30));
break;

case 57: 
Flowable temp_var31;
// CheckFourthForm results are merged with a promise for label 56.
temp_var31 = CheckFourthForm((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var32 = this;
int label32 = 56;
Object[] temp_var33 ;
temp_var33 = new Object[]{((Sexp)state[0]), (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var31.interleave(new GenericPromise(temp_var32, label32, temp_var33));
break;

case 58: 
Flowable temp_var34;
// Trace for label 58. CheckFourthFormPromise is interleaved with a promise for 57, which
// interleaves CheckFourthForm with one for 56. Then CheckThirdFormPromise goes with 55,
// CheckThirdForm with 54, and CheckAlternativeFormPromise with 53. Label 53 yields
// CheckAlternativeForm, so six streams come from one four-slot state.
temp_var34 = CheckFourthFormPromise((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
AmbClosureAtom temp_var35 = this;
int label35 = 57;
Object[] temp_var36 ;
temp_var36 = new Object[]{((Sexp)state[0]), (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
result = temp_var34.interleave(new GenericPromise(temp_var35, label35, temp_var36));
break;

case 59: 
// Three-slot layout with the Frame taken from arg.
result = BindCompound(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 60: 
// Five-slot layout passing the cdr of slot 0.
result = EvaluateSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 61: 
result = BindListSegment(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 62: 
result = MatchSegmentAll2(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 63: 
result = MatchSegmentList(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 64: 
result = MatchSegmentItems(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 65: 
// Adjoin step as in label 0, continuing into RunAppendQuery with Globals from slot 0.
InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
result = RunAppendQuery(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;

case 66: 
// Same FALSE filter as label 37.
if (!(arg == Globals.FALSE)) result = ((Flowable)state[0]); else return KStream.theEmptyStream;
break;

case 67: 
// Same FALSE filter once more.
if (!(arg == Globals.FALSE)) result = ((Flowable)state[0]); else return KStream.theEmptyStream;
break;

case 68: 
// Labels 68 to 71 again mix the three-slot and five-slot layouts.
result = BindSingleVariable(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 69: 
result = ContinueMatching(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 70: 
result = BindTerm(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 71: 
result = MatchSegmentTermSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 72: 
// Condition reduction with arg passed as it arrived.
result = ReduceCondition4(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;

case 73: 
result = ReduceConditionChecked(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;

case 74: 
// Four-slot layout; MatchSexp reads slot 0 as a plain Sexp.
result = MatchSexp(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;

case 75: 
result = BindSegmentSelf(((Compound)state[0]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;

case 76: 
// Five-slot layout, advancing slot 0 to its cdr.
result = MatchSegmentSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;

case 77: 
result = ReduceCondition3(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;
}
// Cases that finish normally set result and reach this return; the FALSE branch of each filter
// label has already returned the empty stream.
return result;
}
	}
}
