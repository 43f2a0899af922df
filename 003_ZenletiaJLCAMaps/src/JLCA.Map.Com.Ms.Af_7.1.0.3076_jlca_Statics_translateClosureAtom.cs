/*
 * Runs one numbered step of a closure. The method call picks one of 48 cases by label and reads
 * the captured values in state in the way that case expects. Twenty-eight cases test arg as a
 * truth value: they pass on the Flowable captured in state[0], unless arg is the Globals.FALSE
 * object, in which case the empty stream ends the flow. The other twenty cases take a Compound, an
 * Environment and a Globals from state[0..2], treat arg as a Frame, and hand them to a helper
 * method chosen by the label. A label and its state array must agree on this layout.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_dxmedia_Statics_translate:ClosureAtom
	{
		/// <summary>
		/// How many state slots are read depends on the case: guard cases read only state[0], and
		/// helper cases read state[0] through state[2]. An array that is too short throws
		/// IndexOutOfRangeException, and a slot of the wrong type throws InvalidCastException at
		/// the cast.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			// There is no default case, so result stays null for a label outside 0 to 47, and the
			// method returns null instead of a stream.
			Flowable result = null;
			// Guard and helper labels do not alternate in a fixed pattern: for example, 0–2 are
			// guards and 3–5 are helper calls. Check the kind of case before giving a label a new
			// state layout.
			switch (label)
			{
				
				// The test compares references against the single Globals.FALSE object, so any
				// other Sexp instance counts as true and makes the method return state[0].
				case 0:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				// This case behaves the same as label 0. Label 1 with arg == Globals.FALSE returns
				// KStream.theEmptyStream at once and never reaches the final return. Any other arg
				// yields the Flowable stored in state[0].
				case 1:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 2:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				// In helper cases arg is cast to Frame instead of being tested as a truth value,
				// so a non-Frame arg throws at the cast.
				case 3: 
					// The arguments always go in this order: the Compound from state[0], the
					// Frame, the Environment from state[1], and the Globals from state[2]. Every
					// helper case in this switch uses the same order, so they all share one state
					// layout.
					result = m76750((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				// The z-prefixed helpers are called with the same casts and the same slot order as
				// the m-prefixed ones.
				case 4: 
					result = z176745((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					result = m76742((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				// Guards 6–8 follow helper run 3–5 and match labels 0–2 except for their numbers.
				// Only the first state slot decides what flows on.
				case 6:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 7:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 8:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 9: 
					result = m76768((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					result = z176763((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 11:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 12:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 13:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				// Labels 14, 15 and 16 are consecutive helper cases. Each one casts the same three
				// slots again on its own, so no value is carried from one to the next.
				case 14: 
					result = z176787((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 15: 
					result = m76782((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 16: 
					result = z176779((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 17:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 18:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 19:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 20: 
					result = z176805((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 21: 
					result = m76800((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				// Guards 22–23 sit between helper pairs 20–21 and 24–25. As with every guard, only
				// arg and state[0] matter here.
				case 22:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 23:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 24: 
					result = z176819((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 25: 
					result = m76816((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 26:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 27:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				// Label 28 is a single helper case between guard pairs 26–27 and 29–30.
				case 28: 
					result = m76832((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 29:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 30:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 31: 
					result = m76846((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 32: 
					result = z176843((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 33:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 34:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				// Example for label 35: with state = {compound, environment, globals} and a Frame
				// arg, result becomes whatever z176859 returns, and that value is returned
				// unchanged after the break.
				case 35: 
					result = z176859((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 36:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 37: 
					result = m76870((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 38:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 39:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 40: 
					result = z176887((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 41:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 42:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 43: 
					result = m76904((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				// Guards 44 and 45 never call a helper, so they work even when state has only one
				// slot.
				case 44:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				case 45:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				
				// Label 46 is the last helper case, and label 47 is the last guard.
				case 46: 
					result = z176921((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				
				case 47:  if ((System.Object) arg != (System.Object) Globals.FALSE)result = (Flowable) state[0]; else return KStream.theEmptyStream;  break;
				}
			// Every break leads here. result holds state[0] from a guard that passed, a helper's
			// return value, or null for an unknown label. A guard that fails returns early and
			// never reaches this line.
			return result;
		}
	}
}
