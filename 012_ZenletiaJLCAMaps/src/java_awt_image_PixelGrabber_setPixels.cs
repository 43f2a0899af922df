/*
 * Routes one call on a closure atom to one of 62 numbered continuations, chosen by the integer
 * label, with captured values arriving in the state array and the current value in arg. Thirty-two
 * labels act as a truth test: when arg is anything but the FALSE singleton they hand back the
 * Flowable stored in state[0], and otherwise they end the flow with the shared empty stream. The
 * other thirty labels unpack state as a Compound, an Environment and a Globals, treat arg as a
 * Frame, and forward all four to a matching method whose result is returned. Labels alternate
 * between blocks of eight tests and blocks of seven or eight forwarding cases, so each label must
 * arrive with the state layout its case expects.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public partial class java_awt_image_PixelGrabber_setPixels : ClosureAtom
	{
		/// <summary>
		/// Every case reads state by position, so the array's length and element types are fixed
		/// per label: test labels read only state[0], while forwarding labels read indexes 0 to 2.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Stays null unless a case assigns it, because the false branches return early
			// instead; only a true test or a forwarding call writes here.
			Flowable result = null;
			switch (label)
			{
				// Labels 0 to 7 share one body. Casting both sides to object forces a reference
				// comparison, so only the very Globals.FALSE instance counts as false. Any other
				// Sexp, including null or a distinct object with the same meaning, takes the true
				// branch and yields state[0].
				case 0:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 2:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 3:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 4:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 5:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 6:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 7:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// The cast (Frame)(object) arg is checked at run time. If arg is not a Frame, or
				// state[0], state[1] and state[2] are not a Compound, an Environment and a
				// Globals, it throws InvalidCastException before the call. Null elements pass
				// through as null. The argument order is the same for every forwarding label.
				case 8:
					result = z119963((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					result = m19958((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					result = z119953((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					result = m19948((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					result = z119943((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					result = m19938((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 14:
					result = z119933((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15:
					result = m19930((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// This is the second test block, labels 16 to 23. A state[0] that is not a
				// Flowable throws InvalidCastException only on the true branch, since the false
				// branch never reads it.
				case 16:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 17:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 18:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 19:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 20:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 21:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 22:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 23:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// The forwarding block for labels 24 to 30 holds seven labels, one fewer than the
				// block for 8 to 15, so label 31 already starts the next test block. Renumbering
				// here would send existing callers' labels to the wrong kind of case.
				case 24:
					result = m20004((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 25:
					result = z119999((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 26:
					result = m19994((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 27:
					result = z119989((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 28:
					result = m19984((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 29:
					result = z119979((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 30:
					result = m19974((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// This is the third test block, labels 31 to 38. A false test returns
				// KStream.theEmptyStream directly rather than through result, so an ended branch
				// yields the shared empty stream, not null.
				case 31:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 32:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 33:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 34:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 35:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 36:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 37:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 38:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// This forwarding block covers labels 39 to 46, eight labels. Like every
				// forwarding case, it needs a state array of at least three elements; a shorter
				// one makes state[1] or state[2] throw IndexOutOfRangeException.
				case 39:
					result = m20048((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 40:
					result = z120043((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 41:
					result = m20038((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 42:
					result = z120033((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 43:
					result = m20028((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 44:
					result = z120023((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 45:
					result = m20018((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 46:
					result = z120015((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// This is the fourth test block, labels 47 to 54. Test cases never touch state[1]
				// or state[2], so a one-element state array is enough here, as it is for the other
				// test blocks.
				case 47:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 48:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 49:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 50:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 51:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 52:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 53:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 54:
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// This is the last forwarding block, labels 55 to 61, with seven entries. Label 61
				// is the highest one handled, so a label of 62 or above, or a negative one,
				// matches no case.
				case 55:
					result = z120089((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 56:
					result = m20084((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 57:
					result = z120079((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 58:
					result = m20074((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 59:
					result = z120069((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 60:
					result = m20064((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 61:
					result = z120059((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			// Every forwarding case, every true test and any unmatched label arrive here. An
			// unmatched label leaves result at null, so it returns null rather than throwing.
			return result;
		}
	}
}
