/*
 * Resumes one of this closure's continuations, picked by an integer label, using the state array
 * captured for that label and the value just produced. There are two kinds of label. A guard label
 * continues with a stored Flowable if the argument is truthy and otherwise ends with the empty
 * stream. A step label passes a Frame argument, plus a compound, environment and globals taken
 * from state, to another method of the class. Each caller must build the state array in the layout
 * its label expects.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

using Java = Zenletia.JLCA.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_PrintStream_print : ClosureAtom
	{
		/// <summary>
		/// Labels 0 to 26 are handled. Any other label skips every case and returns null.
		/// </summary>
		public override Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
		{
			Flowable flow = null;
			switch (label)
			{
				case 0: 
					// The test compares by reference against Globals.FALSE, so every other object
					// counts as true, including null. For example, label 0 with a non-FALSE arg
					// returns whatever Flowable sits in state[0].
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					// A FALSE arg has already returned before this point. So flow is assigned here
					// only when the guard passed.
					break;
				
				case 1: 
					// The cast goes through object because Sexp is not known to convert to Frame.
					// An arg that is not a Frame throws InvalidCastException. state[0], state[1]
					// and state[2] must be a Compound, an Environment and a Globals, in that
					// order.
					flow = z126401((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 3: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// After label 1, the labels repeat in groups of three: two guards and then one
				// step, as with 2, 3 and 4.
				case 4: 
					flow = m26416((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 6: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 7: 
					flow = z126431((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 9: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 10: 
					flow = m26446((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 13: 
					flow = m26462((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 15: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 16: 
					flow = m26478((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 17: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 18: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 19: 
					flow = m26494((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 20: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 21: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 22: 
					flow = z126509((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 23: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 24: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 25: 
					flow = m26524((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 26: 
					if (arg != Globals.FALSE)
						flow = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					// Label 26 is a guard and ends the sequence, with no step after it.
					break;
				}
			// This is the stored Flowable from a passed guard, the result of a step method, or
			// null for an unknown label.
			return flow;
		}
	}
}
