/*
 * Resumes one step of a staged evaluation: the caller passes an integer label, a state array and
 * an argument, and only the label decides what happens next. Labels run from 0 through 169 with no
 * gaps and fall into alternating runs of two kinds of case. A call case unpacks the state array
 * into a Compound, an Environment and a Globals, casts the argument to a Frame, and hands all four
 * to the method that case names. A test case treats the argument as a condition and either passes
 * on the Flowable held in state[0] or ends with KStream.theEmptyStream. No fields are read or
 * written, so everything a step needs must arrive in the state array and the argument.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public partial class com_ms_wfc_util_StaticResourceManager_readString:ClosureAtom
	{
		/// <summary>
		/// Overrides the base call entry point, and the state layout it expects depends on the
		/// label. Call labels read state[0] as a Compound, state[1] as an Environment and state[2]
		/// as a Globals, so their state array needs at least three elements or indexing throws
		/// IndexOutOfRangeException. Test labels read only state[0], and only when arg is not
		/// Globals.FALSE. A state array built for one kind of label is therefore not
		/// interchangeable with the other kind.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			// Starts as null so that a label matching no case, anything below 0 or above 169,
			// leaves the switch untouched and the method returns null.
			Flowable result = null;
			// Each case either assigns result and breaks to the single return at the end, or
			// returns directly from inside the case; either way exactly one case runs per call and
			// nothing falls through to a neighbour.
			switch (label)
			{
				
				// Label 0 is the only call case before the first run of tests. Example: with label
				// 0, state holding a Compound, an Environment and a Globals in that order, and a
				// Frame as arg, the result is whatever readString_1 returns for those four values.
				case 0: 
					// The explicit casts mean a null arg reaches readString_1 as a null Frame,
					// while a non-null arg of an unrelated type throws InvalidCastException before
					// the call is made.
					result = readString_1((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Test case. The check is by reference, so only the exact Globals.FALSE object
				// takes the empty branch; a different object, even one that compares equal by
				// value, passes. Example: arg is Globals.FALSE, so KStream.theEmptyStream is
				// returned at once; arg is any other object, so state[0] is returned as a
				// Flowable.
				case 1:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 1 through 6 behave identically. When arg is Globals.FALSE the else branch
				// returns without touching state, so even an empty state array works; otherwise
				// state[0] must be castable to Flowable or the cast throws InvalidCastException.
				case 2:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 3:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 4:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 5:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 6:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 7 through 12 form a run of call cases, forwarding in order to
				// readString_2 up to readString_7 with the same argument order as label 0.
				case 7: 
					result = readString_2((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 8: 
					result = readString_3((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 9: 
					result = readString_4((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 10: 
					result = readString_5((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 11: 
					result = readString_6((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 12: 
					result = readString_7((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Labels 13 through 18 repeat the test. Casting a reference to Flowable does not
				// build a new object, so the caller receives the same reference that was stored in
				// state[0].
				case 13:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 14:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 15:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 16:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 17:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 18:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 19 through 23 call readString_8 to readString_12. From here the runs are
				// no longer all six long, so where one kind of case ends and the next begins
				// cannot be worked out from the label and has to be read from these literals.
				case 19: 
					result = readString_8((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 20: 
					result = readString_9((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 21: 
					result = readString_10((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 22: 
					result = readString_11((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 23: 
					result = readString_12((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Labels 24 to 29 test again. Behaviour is bound to these literal labels, so
				// renumbering a case changes what any caller using the old number gets.
				case 24:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 25:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 26:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 27:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 28:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 29:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Call cases resume with readString_13 at label 30; the method index is not
				// derived from the label, so label 30 maps to readString_13 and label 35 to
				// readString_18.
				case 30: 
					result = readString_13((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 31: 
					result = readString_14((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 32: 
					result = readString_15((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 33: 
					result = readString_16((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 34: 
					result = readString_17((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 35: 
					result = readString_18((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Labels 36 through 41 are the last run of six test cases; later test runs hold
				// five, four, three or two labels.
				case 36:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 37:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 38:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 39:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 40:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 41:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 42 through 46 call readString_19 to readString_23, each with the
				// Compound, Frame, Environment and Globals in the same order as every other call
				// case.
				case 42: 
					result = readString_19((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 43: 
					result = readString_20((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 44: 
					result = readString_21((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 45: 
					result = readString_22((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 46: 
					result = readString_23((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Labels 47 through 51 test the argument; as in every test case, state[1] and
				// state[2] are ignored here even if present.
				case 47:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 48:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 49:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 50:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 51:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 52 through 56 forward to readString_24 through readString_28.
				case 52: 
					result = readString_24((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 53: 
					result = readString_25((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 54: 
					result = readString_26((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 55: 
					result = readString_27((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 56: 
					result = readString_28((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Labels 57 through 61 test; a Globals.FALSE argument here ends with
				// KStream.theEmptyStream just as at label 1.
				case 57:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 58:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 59:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 60:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 61:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 62 through 65 are a run of four call cases, readString_29 to
				// readString_32.
				case 62: 
					result = readString_29((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 63: 
					result = readString_30((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 64: 
					result = readString_31((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 65: 
					result = readString_32((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 66:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 67:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 68:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 69:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 70:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 71 through 75 call readString_33 to readString_37; the run before them,
				// labels 66 to 70, tests the argument.
				case 71: 
					result = readString_33((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 72: 
					result = readString_34((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 73: 
					result = readString_35((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 74: 
					result = readString_36((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 75: 
					result = readString_37((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 76:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 77:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 78:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 79:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 80:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 81 through 84 call readString_38 to readString_41, between test runs of
				// five and four labels.
				case 81: 
					result = readString_38((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 82: 
					result = readString_39((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 83: 
					result = readString_40((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 84: 
					result = readString_41((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 85:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 86:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 87:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 88:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 89: 
					result = readString_42((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 90: 
					result = readString_43((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 91: 
					result = readString_44((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 92: 
					result = readString_45((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 93:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 94:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 95:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 96:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 97 through 99 call readString_46 to readString_48, a run of three.
				case 97: 
					result = readString_46((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 98: 
					result = readString_47((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 99: 
					result = readString_48((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 100:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 101:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 102:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 103:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 104 through 107 call methods with descriptive names instead of a
				// readString_ number, yet pass the same four cast values in the same order, so
				// they take the same state layout as every other call label.
				case 104: 
					result = EvaluateSingleArgument((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 105: 
					result = EvaluateListHead((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 106: 
					result = EvaluateListTail((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 107: 
					result = EvaluateOperands((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				// Labels 108 through 111 test the argument with the same reference comparison
				// against Globals.FALSE.
				case 108:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 109:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 110:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 111:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Label 112 continues the numbered methods with readString_53, and numbering then
				// rises by one per call case up to readString_80 at label 169.
				case 112: 
					result = readString_53((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 113: 
					result = readString_54((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 114: 
					result = readString_55((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 115:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 116:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 117:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 118: 
					result = readString_56((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 119: 
					result = readString_57((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 120: 
					result = readString_58((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 121:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 122:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 123:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 124 and 125 form a call run of just two, readString_59 and readString_60;
				// toward the end runs of two and three labels alternate.
				case 124: 
					result = readString_59((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 125: 
					result = readString_60((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 126:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 127:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 128:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 129: 
					result = readString_61((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 130: 
					result = readString_62((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 131: 
					result = readString_63((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 132:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 133:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 134:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 135: 
					result = readString_64((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 136: 
					result = readString_65((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 137:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 138:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 139:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 140: 
					result = readString_66((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 141: 
					result = readString_67((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 142: 
					result = readString_68((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 143:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 144:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 145:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 146: 
					result = readString_69((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 147: 
					result = readString_70((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 148:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 149:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 150 and 151 call readString_71 and readString_72, and from here every
				// test run holds exactly two labels.
				case 150: 
					result = readString_71((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 151: 
					result = readString_72((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 152:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 153:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Label 154 is a lone call case, readString_73, with test runs of two labels on
				// each side.
				case 154: 
					result = readString_73((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 155:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 156:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 157: 
					result = readString_74((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 158: 
					result = readString_75((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 159:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 160:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Label 161 is the other lone call case, readString_76, likewise set between
				// two-label test runs.
				case 161: 
					result = readString_76((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 162:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 163:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 164: 
					result = readString_77((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 165: 
					result = readString_78((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 166:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				case 167:  if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
					break;
					
				// Labels 168 and 169 close the switch with two call cases, readString_79 and
				// readString_80, and no test run follows them.
				case 168: 
					result = readString_79((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
					
				case 169: 
					result = readString_80((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals) state[2]);
					break;
			}
			// Reached by every call case, by test cases whose argument was not Globals.FALSE, and
			// by any unmatched label with result still null; test cases that saw Globals.FALSE
			// never get here because they returned inside the switch.
			return result;
		}
	}
}
