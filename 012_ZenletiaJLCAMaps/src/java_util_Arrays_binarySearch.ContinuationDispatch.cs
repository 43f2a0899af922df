/*
 * Routes one numbered step to the code that handles it. The call override takes a label, a state
 * array and the value in arg, and chooses between two behaviours. Method labels rebuild typed
 * values from fixed state slots and pass control to another method of this partial class, which
 * returns the next Flowable. Test labels yield the Flowable kept in state[0] when arg is not
 * Globals.FALSE, and the shared empty stream when it is. Callers must fill state in the slot order
 * each label expects, because only the casts check it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps {
    public partial class java_util_Arrays_binarySearch : ClosureAtom {
        /// <summary>
        /// The label picks the branch. The meaning of each state slot depends on the label, and arg
        /// is the value the caller passes in. The result is the Flowable from the chosen branch, or
        /// null when the label matches no case.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            // Stays null unless a case returns. Only labels outside 0 through 56 reach the final
            // return, so label 57 or -1 yields null rather than throwing.
            Flowable ret = null;

            // Every case returns directly, so no case falls through to another. The labels follow
            // a period of seven: label mod 7 equal to 0, 3 or 4 calls a method, and 1, 2, 5 or 6
            // runs the FALSE test. For example, 45 mod 7 is 3, a method label, and 47 mod 7 is 5,
            // a test label.
            switch (label) {
                // Every method label reads the same layout: state[0] as a Compound, state[1] as an
                // Environment and state[2] as a Globals. The array therefore needs at least three
                // slots, or indexing throws IndexOutOfRangeException.
                case 0:
                    // Casting arg through object turns the conversion into a runtime type check.
                    // An arg that is not a Frame throws InvalidCastException before the callee
                    // runs.
                    return m61976((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // Test labels read only state[0], which must hold a Flowable. Example: when arg is
                // Globals.FALSE the step yields KStream.theEmptyStream, and for any other value it
                // yields state[0] unchanged.
                case 1:
                    // FALSE is the only value that selects the empty stream. Every other Sexp,
                    // boolean or not, takes the branch that returns the stored Flowable.
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                // The test labels come in pairs with identical bodies, such as 1 and 2 or 5 and 6.
                // Editing one member of a pair leaves its partner as it was, so both need the same
                // change.
                case 2:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 3:
                    return m61988((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // Label 4 comes right after label 3, and both are method labels. Only one case
                // runs per call, so the second callee never sees the first one's result.
                case 4:
                    return z161985((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 5:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                // Test cases never touch state[1] or state[2], so a state array with a single
                // Flowable slot is enough for these labels.
                case 6:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 7:
                    return m62000((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 8:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 9:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 10:
                    return m62014((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // Label 11 follows label 10, giving another adjacent pair of method labels in the
                // cycle. The three slots are still read in the order Compound, Environment,
                // Globals.
                case 11:
                    return z162011((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 12:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 13:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 14:
                    return z162025((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 15:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 16:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                // From this label on, the same seven-step shape repeats: one method label, a test
                // pair, two method labels and a test pair. The sequence runs up to label 56.
                case 17:
                    return z162039((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 18:
                    return m62036((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 19:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 20:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 21:
                    return z162051((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 22:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 23:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 24:
                    return z162065((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // The callee's Flowable is returned as is, with no wrapping or null check. If the
                // callee returns null, that null becomes this method's result.
                case 25:
                    return m62062((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 26:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 27:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 28:
                    return z162077((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 29:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 30:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 31:
                    return z162091((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 32:
                    return m62088((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 33:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 34:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 35:
                    return z162103((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 36:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 37:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 38:
                    return z162117((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // If state[0] holds something other than a Compound, such as a Frame, the cast
                // throws before m62114 runs. The Environment and Globals casts are never reached
                // in that case.
                case 39:
                    return m62114((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 40:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 41:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 42:
                    return z162129((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 43:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 44:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 45:
                    return z162143((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // As with every method label, state[2] must be the Globals object itself. The
                // callee receives it as a separate argument rather than taking it from the FALSE
                // test.
                case 46:
                    return m62140((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 47:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 48:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 49:
                    return z162155((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 50:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 51:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 52:
                    return z162169((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                // Labels 52 and 53 are the last adjacent method pair. The test pair at 54 and 55
                // then closes the final full seven-label cycle.
                case 53:
                    return m62166((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
                case 54:
                    if (arg != Globals.FALSE)
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 55:
                    if (arg != Globals.FALSE) 
                        return (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                case 56:
                    // Label 56 is the highest handled value, and 56 mod 7 is 0, matching the
                    // method slot of the cycle. Any larger label skips the switch and returns
                    // null.
                    return m62180((Compound) state[0],
                                (Frame) (object) arg,
                                (Environment) state[1],
                                (Globals) state[2]);
            }
            // Reached only when no case matched, so the null assigned at the top is returned. An
            // unknown label gives the caller null, not an exception.
            return ret;
        }
    }
}
