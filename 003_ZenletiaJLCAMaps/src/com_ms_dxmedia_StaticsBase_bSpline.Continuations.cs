/*
 * Resumes one of 95 numbered steps of a closure: call picks a branch by label, reads that step's
 * saved values from the state array, and combines them with the incoming argument. The labels come
 * in runs of five guard steps followed by four or five forwarding steps. A guard step returns
 * theEmptyStream when the argument is the exact FALSE object, and otherwise returns the stream
 * stored in state[0]. A forwarding step reads state[0], state[1] and state[2] as a compound, an
 * environment and globals, treats the argument as a frame, and returns whatever its helper
 * produces. The label and the layout of state must agree, because each branch casts its slots
 * without checking.
 */
namespace Zenletia.JLCA.Maps
{
	using CS = Zenletia.Kablok.Runtime.parser.sexpressions;
	using CAR = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using CC = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using CEV = Zenletia.Kablok.Runtime.evaluator;
	using CENV = Zenletia.Kablok.Runtime.evaluator.environments;
	using CSTRM = Zenletia.Kablok.Runtime.evaluator.streams;
	
	public partial class com_ms_dxmedia_StaticsBase_bSpline:CAR.ClosureAtom
	{
		/// <summary>
		/// The label says which step to resume, and therefore how state is laid out. Guard labels
		/// need only state[0], holding a Flowable. Forwarding labels need state[0] as a Compound,
		/// state[1] as an Environment and state[2] as Globals. A mismatch fails with an
		/// InvalidCastException at the first cast; an array that is too short fails with an
		/// IndexOutOfRangeException. The method does not change state itself.
		/// </summary>
		public override CSTRM.Flowable call(int label, object[] state, CS.Sexp arg)
		{
			// Stays null for any label with no case, so a label below 0 or above 94 (for example
			// 95) makes call return null rather than throw.
			CSTRM.Flowable result = null;
			// Each case either returns early or sets result and breaks, so every path ends at the
			// single return at the bottom unless a guard returns first.
			switch(label)
			{
				// Labels 0 to 4 form the first guard run. Every guard case in this switch has the
				// same two-way shape and differs only in its label.
				case (0):
				{
					// Casting both sides to object forces a reference comparison, so only the
					// shared FALSE instance matches. Any other argument passes through, including
					// null and any other object that prints as false. For example, label 3 with
					// FALSE yields theEmptyStream, and label 3 with any other value yields
					// state[0].
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					// The stored value is returned as is, not wrapped or advanced. If state[0] is
					// null, call returns null. If it is not a Flowable, the cast throws.
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (1):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (2):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (3):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (4):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 5 to 9 form the first forwarding run. Here the argument is not tested
				// against FALSE; it goes straight to the helper as a frame.
				case (5):
				{
					// The double cast through object turns the conversion into a plain runtime
					// type check. An argument that is not a Frame (FALSE itself, say) throws
					// instead of reaching the helper. The state slots keep the same order for
					// every forwarding case: compound, environment, globals.
					result = m77900((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (6):
				{
					result = m77894((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (7):
				{
					result = m77886((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (8):
				{
					result = m77878((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (9):
				{
					// Label 9 ends the first forwarding run with five helpers. The next run,
					// labels 15 to 18, has only four before the guards resume at 19.
					result = z177875((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 10 to 14 are the second guard run, behaving exactly like labels 0 to 4
				// with their own saved stream in state[0].
				case (10):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (11):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (12):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (13):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (14):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 15 to 18 forward with the same argument order. The result is whatever the
				// helper returns, passed back unchanged.
				case (15):
				{
					result = z177935((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (16):
				{
					result = m77930((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (17):
				{
					result = z177925((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (18):
				{
					result = m77920((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 19 to 23 guard. Reaching any of them with FALSE ends the stream here, and
				// state[0] is never read.
				case (19):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (20):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (21):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (22):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (23):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 24 to 28 are a five-helper forwarding run. Keeping each label tied to its
				// helper matters: reordering cases sends saved state to the wrong step.
				case (24):
				{
					result = m77966((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (25):
				{
					result = z177961((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (26):
				{
					result = m77956((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (27):
				{
					result = z177951((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (28):
				{
					result = m77948((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (29):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (30):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (31):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (32):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (33):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Label 34 starts a four-helper run. As elsewhere, state[1] and state[2] are cast
				// even if the helper might not use them, so they must hold the right types.
				case (34):
				{
					result = m77994((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (35):
				{
					result = z177989((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (36):
				{
					result = m77984((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (37):
				{
					result = z177979((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 38 to 42 guard with the same identity test against the shared FALSE.
				case (38):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (39):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (40):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (41):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (42):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 43 to 47 forward to five helpers, the next run of that length after
				// labels 24 to 28.
				case (43):
				{
					result = z178023((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (44):
				{
					result = m78018((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (45):
				{
					result = z178013((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (46):
				{
					result = m78008((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (47):
				{
					result = z178005((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 48 to 52 guard. A non-FALSE argument is only compared, never stored or
				// passed on.
				case (48):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (49):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (50):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (51):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (52):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 53 to 56 forward to four helpers before the guard run at 57.
				case (53):
				{
					result = z178051((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (54):
				{
					result = m78046((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (55):
				{
					result = z178041((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (56):
				{
					result = m78036((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 57 to 61 guard, each returning its own saved state[0].
				case (57):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (58):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (59):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (60):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (61):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 62 to 66 forward to five helpers. Each gets the frame built from the
				// argument together with the saved compound, environment and globals.
				case (62):
				{
					result = m78080((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (63):
				{
					result = z178075((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (64):
				{
					result = m78070((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (65):
				{
					result = z178065((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (66):
				{
					result = m78062((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 67 to 71 guard, identical in behaviour to the earlier guard runs.
				case (67):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (68):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (69):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (70):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (71):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 72 to 75 forward to four helpers.
				case (72):
				{
					result = m78108((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (73):
				{
					result = z178103((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (74):
				{
					result = m78098((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (75):
				{
					result = z178093((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 76 to 80 guard. FALSE short-circuits to theEmptyStream before any cast of
				// state[0].
				case (76):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (77):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (78):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (79):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (80):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 81 to 85 forward to five helpers, following the same pairing of guards
				// and forwarders.
				case (81):
				{
					result = z178137((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (82):
				{
					result = m78132((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (83):
				{
					result = z178127((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (84):
				{
					result = m78122((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (85):
				{
					result = z178119((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				// Labels 86 to 90 form the last guard run.
				case (86):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (87):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (88):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (89):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				case (90):
				{
					if((object) arg == (object) CEV.Globals.FALSE)
						return CSTRM.KStream.theEmptyStream;
					result = (CSTRM.Flowable) state[0];
					break;
				}

				// Labels 91 to 94 are the last forwarding run. Label 94 is the highest one
				// handled.
				case (91):
				{
					result = z178165((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (92):
				{
					result = m78160((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (93):
				{
					result = z178155((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}

				case (94):
				{
					result = m78150((CC.Compound) state[0], (CENV.Frame)(object) arg, (CENV.Environment) state[1], (CEV.Globals) state[2]);
					break;
				}
			}
			// Reached by every forwarding case, by every guard whose argument was not FALSE, and
			// by unmatched labels, which return null.
			return result;
		}
	}
}
