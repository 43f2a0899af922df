/*
 * Dispatches a numbered resumption label, together with a saved state array and an incoming value,
 * to one of two kinds of step. Filter steps test the incoming value against Globals.FALSE and
 * either pass on the Flowable saved in state[0] or end with KStream.theEmptyStream. Resume steps
 * read state[0] as a Compound, state[1] as an Environment and state[2] as a Globals, treat the
 * incoming value as a Frame, and hand all four to a numbered method of this class. Whoever calls
 * with a label must supply a state array laid out for that label, since the casts assume that
 * layout.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_write2:ClosureAtom
	{
		
		/// <summary>
		/// Selects the step by label, from 0 to 57. The state array and arg must have the shape
		/// that label expects, or the casts throw InvalidCastException.
		/// </summary>
		override public Flowable call(int label, System.Object[] state, Sexp arg)
		{
			// Stays null only when the label matches no case, and then null is what the method
			// returns.
			Flowable result = null;
			switch (label)
			{
				
				// Filter step. For example, label 0 with arg equal to Globals.FALSE returns the
				// empty stream at once and skips the break. Any other arg yields state[0] cast to
				// Flowable.
				case 0: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					// Reached only on the non-FALSE branch, because the FALSE branch has already
					// returned.
					break;
				
				case 1: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 2: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Resume step: state[0], state[1] and state[2] are read in that fixed order as
				// Compound, Environment and Globals, and arg must be a Frame here rather than a
				// value to test.
				case 3: 
					// The result is whatever m66218 returns, passed on unchanged.
					result = m66218((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					result = z166213((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					result = m66210((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 6 to 8 repeat the filter pattern of labels 0 to 2; only their place in
				// the label sequence differs.
				case 6: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 7: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From here on, runs of filter labels alternate with runs of resume labels. Each
				// resume label calls its own method with the same four arguments in the same
				// order.
				case 9: 
					result = z166235((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					result = m66230((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 13: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 14: 
					result = m66254((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 15: 
					result = z166249((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16: 
					result = m66246((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 17: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 18: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 19: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 20: 
					result = m66270((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 21: 
					result = z166265((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 22: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 23: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 24: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 25 to 27 call three different methods, so the method named in a case
				// decides which step a state saved under that label continues into.
				case 25: 
					result = z166289((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 26: 
					result = m66284((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 27: 
					result = z166281((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 28: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 29: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 30: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 31: 
					result = z166305((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 32: 
					result = m66300((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 33: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 34: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 35: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 36: 
					result = m66324((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 37: 
					result = z166319((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 38: 
					result = m66316((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 39: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 40: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 41: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 42: 
					result = m66340((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 43: 
					result = z166335((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 44: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 45: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 46: 
					result = m66354((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 47: 
					result = z166351((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// From label 44 on, filter runs shorten to two labels, but each keeps the same
				// FALSE test and empty-stream exit.
				case 48: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 49: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 50 is a single resume step standing between two filter runs.
				case 50: 
					result = z166365((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 51: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 52: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 53: 
					result = m66380((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 54: 
					result = z166377((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 55: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 56: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 57 is the highest label handled. Any larger or negative label falls
				// through the switch with result still null.
				case 57: 
					result = z166391((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			// Returns either the saved Flowable from a filter step or the result of a resume
			// method; the empty-stream exit never reaches this line.
			return result;
		}
	}
}
