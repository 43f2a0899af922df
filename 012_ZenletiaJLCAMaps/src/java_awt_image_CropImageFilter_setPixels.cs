/*
 * Runs a closure body chosen by an integer label, in one of two ways. For some labels it acts as a
 * gate: state[0] is returned as the resulting Flowable unless arg is Globals.FALSE, in which case
 * the shared empty stream comes back. For the other labels it reads state[0] as a Compound,
 * state[1] as an Environment and state[2] as a Globals, treats arg as a Frame, and returns
 * whatever the helper method for that label returns. So the layout the caller puts in state
 * depends on the label, and a label with no case yields null.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public partial class java_awt_image_CropImageFilter_setPixels:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The caller must pair each label with a state array laid out the way that label's case
		/// reads it. A gate label needs a Flowable in slot 0. A helper label needs a Compound, an
		/// Environment and a Globals in slots 0 to 2, plus an arg that really is a Frame. A wrong
		/// type shows up as an InvalidCastException from the casts, and an array that is too short
		/// shows up as an IndexOutOfRangeException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			// Starts as null and stays null unless a case assigns it. An unknown label therefore
			// returns null rather than the empty stream, and callers have to tell those two
			// outcomes apart.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = null;
			
			// Matching is by value, so the scrambled order of the case labels has no effect on
			// which branch runs. Each label appears once; adding a duplicate would not compile.
			// New labels need their own case, or they fall to the default and return null.
			switch (label)
			{
				
				// Gate case: only an arg that compares equal to Globals.FALSE closes the gate, and
				// any other Sexp lets state[0] through unchanged. For example, if arg is FALSE,
				// the method returns KStream.theEmptyStream straight away and skips the final
				// return. If arg is anything else, result_Renamed becomes state[0] and the break
				// leads to that final return.
				case 49:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 50:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				// Helper case: unlike the gate cases, arg is cast to Frame here, so a non-Frame
				// argument throws before the helper runs. The helper's Flowable is returned as is,
				// with no check for null or for the empty stream.
				case 43:  result_Renamed = z118587((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				// Same argument layout as label 43 but a different helper. Labels that sit next to
				// each other in number do not share behaviour, so check each label's own case
				// before reusing one.
				case 44:  result_Renamed = m18582((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 38:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 39:  result_Renamed = z118607((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 45:  result_Renamed = z118577((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 46:  result_Renamed = m18574((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 47:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 48:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				// Gate labels and helper labels are interleaved throughout the switch. A label's
				// number says nothing about which kind it is; only its case line does.
				case 34:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 22:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 6:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 20:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 21:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 51:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 35:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 23:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 7:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 4:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 32:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 36:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 18:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 2:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 1:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 17:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 16:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 0:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				// Label 15 takes the helper path even though labels 16 through 23 are gate cases.
				// Its state must therefore hold a Compound, an Environment and a Globals, not a
				// bare Flowable in slot 0.
				case 15:  result_Renamed = z118489((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 33:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 31:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 19:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 3:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				// Labels 8 through 14 all go to helpers, alternating between the z-prefixed and
				// m-prefixed names. Each reads the same four values in the same order.
				case 13:  result_Renamed = z118497((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 14:  result_Renamed = m18492((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 12:  result_Renamed = m18502((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 11:  result_Renamed = z118507((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 10:  result_Renamed = m18512((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 9:  result_Renamed = z118517((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 8:  result_Renamed = m18522((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				// Gate case like label 49: a FALSE arg yields the empty stream, and any other arg
				// yields state[0].
				case 52:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 53:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				// Labels 24 through 30 take the helper path, except label 30, which sits further
				// down the switch but uses the same layout. A caller building state for any of
				// them needs all three slots filled.
				case 28:  result_Renamed = z118543((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 29:  result_Renamed = m18538((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 27:  result_Renamed = m18548((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 26:  result_Renamed = z118553((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 25:  result_Renamed = m18558((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 24:  result_Renamed = z118563((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 41:  result_Renamed = z118597((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 42:  result_Renamed = m18592((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 40:  result_Renamed = m18602((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				// Gate case: label 5 behaves exactly like labels 0 to 4 and 6 to 7, even though
				// its line sits among the helper labels.
				case 5:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 37:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 30:  result_Renamed = z118533((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				// Labels 55 through 61 go to helpers; label 54 between them is a gate case. The
				// highest label handled is 61.
				case 55:  result_Renamed = m18648((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 56:  result_Renamed = z118643((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 57:  result_Renamed = m18638((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 54:  if ((Sexp) arg != Globals.FALSE)result_Renamed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
				case 58:  result_Renamed = z118633((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 59:  result_Renamed = m18628((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 61:  result_Renamed = m18618((Compound) state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				case 60:  result_Renamed = z118623((Compound)state[0], (Frame) ((Sexp) arg), (Environment) state[1], (Globals) state[2]); break;
				
				// Any label without a case, such as 62 or a negative number, leaves result_Renamed
				// null. Nothing is thrown, so a bad label shows up only as a null result further
				// on.
				default:  break;
				
			}
			
			// Reached by every helper case, by gate cases whose arg was not FALSE, and by the
			// default. For example, label 0 with a non-FALSE arg returns state[0], label 0 with
			// FALSE never gets here, and label 62 returns null.
			return result_Renamed;
		}
	}
}
