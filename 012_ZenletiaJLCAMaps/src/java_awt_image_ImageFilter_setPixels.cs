/*
 * Picks, by an integer label, one of 62 small code paths and returns a Flowable for it. The single
 * call override takes its stored values from the state array and the incoming value from arg. Each
 * label takes one of two shapes. A guard returns state[0] unless arg is Globals.FALSE, in which
 * case it returns the empty stream. A forward casts state[0], state[1] and state[2] to Compound,
 * Environment and Globals and arg to Frame, then passes them to a helper method. Labels come in
 * alternating runs of guards and forwards, and every case reads state by position, so each caller
 * must pack state in the layout its label expects.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
public partial class java_awt_image_ImageFilter_setPixels : ClosureAtom
	{
	/// <summary>
	/// Switches on label, so one object serves as many different callables, and state plus label
	/// pick the behaviour. Guard labels need at least one element in state, with a Flowable at
	/// index 0. Forward labels need three elements, in the order Compound, Environment, Globals,
	/// and arg must be a Frame. A wrong type throws InvalidCastException, and a state array that is
	/// too short throws IndexOutOfRangeException.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		// Stays null if label matches no case; labels below 0 or above 61 fall through the switch
		// and return null, not the empty stream.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// Guard runs are 0–7, 16–23, 31–38 and 47–54, with eight labels each. Forward runs are
		// 8–15 and 39–46 with eight labels each, and 24–30 and 55–61 with seven.
		switch(label) {
		case 0: 
			// Only the single Globals.FALSE instance counts as false, because the test is by
			// reference. Every other value, including null, passes the guard. For example, label 3
			// with any non-FALSE arg returns the Flowable held in state[0].
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				// Returns at once instead of setting res, so a false test gives the shared empty
				// stream rather than null. For example, label 3 with arg equal to Globals.FALSE
				// ends here with KStream.theEmptyStream.
				return KStream.theEmptyStream; 
				} 
			// Break reaches the common return at the end, which hands back the state[0] value
			// chosen above.
			break;
		case 1: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 2: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 3: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 4: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 5: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 6: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 7: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 8: 
				// Forward shape: here arg is the Frame, while the Compound, Environment and
				// Globals come from state[0], state[1] and state[2]. Whatever the helper returns,
				// including null, is passed straight back as the result.
				res = this.m19092((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 9: 
				res = this.z119087((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 10: 
				res = this.m19082((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 11: 
				res = this.z119077((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 12: 
				res = this.m19072((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 13: 
				res = this.z119067((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 14: 
				res = this.m19062((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 15: 
				res = this.z119059((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 16: 
			// Same guard as labels 0–7: any arg except the Globals.FALSE instance yields state[0],
			// and Globals.FALSE yields the empty stream.
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 17: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 18: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 19: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 20: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 21: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 22: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 23: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 24: 
				// Seven-label forward run from 24 to 30. It keeps the same argument order and
				// state layout as labels 8–15.
				res = this.z119133((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 25: 
				res = this.m19128((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 26: 
				res = this.z119123((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 27: 
				res = this.m19118((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 28: 
				res = this.z119113((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 29: 
				res = this.m19108((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 30: 
				res = this.z119103((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 31: 
			// Third guard run, 31–38. A false arg gives the empty stream here too, so none of
			// these labels returns null.
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 32: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 33: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 34: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 35: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 36: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 37: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 38: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 39: 
				// Forward run 39–46 keeps the same casts, so state must again hold a Compound, an
				// Environment and a Globals at indexes 0, 1 and 2.
				res = this.z119177((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 40: 
				res = this.m19172((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 41: 
				res = this.z119167((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 42: 
				res = this.m19162((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 43: 
				res = this.z119157((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 44: 
				res = this.m19152((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 45: 
				res = this.z119147((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 46: 
				res = this.m19144((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 47: 
			// Last guard run, 47–54, with the same reference test against Globals.FALSE.
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 48: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 49: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 50: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 51: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 52: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 53: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 54: 
			if(!ReferenceEquals(arg, Globals.FALSE)) { 
				res = (Flowable)state[0];
				} else { 
				return KStream.theEmptyStream; 
				} 
			break;
		case 55: 
				// Final forward run, 55–61; label 61 is the highest label handled, so anything
				// above it falls through to a null result.
				res = this.m19218((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 56: 
				res = this.z119213((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 57: 
				res = this.m19208((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 58: 
				res = this.z119203((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 59: 
				res = this.m19198((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 60: 
				res = this.z119193((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		case 61: 
				res = this.m19188((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
			break;
		}
		// Reached by forwards, by guards whose arg is not Globals.FALSE, and by unmatched labels,
		// where res is still null.
		return res;
	}
	}
}
