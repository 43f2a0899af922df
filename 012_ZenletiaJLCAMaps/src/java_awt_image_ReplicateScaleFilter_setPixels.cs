/*
 * Routes a numbered label to one step of work: call reads a captured state array and an incoming
 * Sexp value, and either passes control on or stops. The labels fall into alternating runs of
 * guard cases and helper cases. In the 32 guard labels (0–7, 16–23, 31–38, 47–54), arg is tested
 * against Globals.FALSE: any other value gives back the Flowable held in state[0], and false gives
 * KStream.theEmptyStream. Each of the other 30 labels (8–15, 24–30, 39–46, 55–61) passes state[0]
 * as a Compound, arg as a Frame, state[1] as an Environment and state[2] as a Globals to one
 * m-prefixed or z1-prefixed helper, and returns what that helper yields. The state array must
 * match the label's shape, because any mismatched cast throws InvalidCastException at run time.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.Maps {
    public partial class java_awt_image_ReplicateScaleFilter_setPixels : ClosureAtom {
        /// <summary>
        /// label picks one branch, state is the array captured for that branch, and arg is the
        /// value being passed in. The result is a Flowable to continue with, KStream.theEmptyStream
        /// to end the path, or null for a label outside 0–61. A guard branch hands state[0] back
        /// without running it.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            // Stays null only on the default branch, because every numbered case either assigns it
            // or returns early.
            Flowable f = null;

            // The labels run from 0 to 61 with no gaps. A label outside that range falls to
            // default and yields null.
            switch (label) {

                // Guard shape shared by labels 0–7: only state[0] is read, so a one-element state
                // array is enough. For example, arg equal to Globals.FALSE gives
                // KStream.theEmptyStream, and any other Sexp as arg gives state[0] cast to
                // Flowable.
                case 0:
                    // Only Globals.FALSE stops the path here, and every other value counts as
                    // true. The Flowable cast fails with InvalidCastException if state[0] holds
                    // something else.
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    // The break leaves f set so the shared return at the end hands it back, while
                    // the false path has already returned.
                    break;

                case 1:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 2:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 3:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 4:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 5:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 6:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 7:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                // Helper shape shared by labels 8–15: state needs at least three elements, in the
                // order Compound, Environment, Globals, or indexing throws
                // IndexOutOfRangeException. For example, label 8 with state {c, env, g} and a
                // Frame fr as arg calls z120243(c, fr, env, g).
                case 8:
                    // arg is declared as Sexp, so it is cast through object to reach Frame. If arg
                    // is not a Frame at run time, this cast throws InvalidCastException rather
                    // than yielding null.
                    f = z120243((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // As the label rises, the helpers alternate between m-prefixed and z1-prefixed
                // names while their numeric suffixes fall, and each label maps to exactly one
                // helper.
                case 9:
                    f = m20238((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 10:
                    f = z120233((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 11:
                    f = m20228((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 12:
                    f = z120223((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 13:
                    f = m20218((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 14:
                    f = z120213((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // Label 15 closes the first helper run, and label 16 switches back to the guard
                // shape.
                case 15:
                    f = m20210((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // The second guard run, labels 16–23, works like 0–7: one element of state is
                // read, and false ends in the empty stream.
                case 16:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 17:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 18:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 19:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 20:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 21:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 22:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 23:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                // Labels 24–30 form a helper run of seven, one fewer than 8–15, so the next guard
                // run starts at 31.
                case 24:
                    f = m20284((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 25:
                    f = z120279((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 26:
                    f = m20274((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 27:
                    f = z120269((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 28:
                    f = m20264((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 29:
                    f = z120259((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 30:
                    f = m20254((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // Guard run 31–38 applies the same test on arg as the earlier guard runs, and
                // again reads only state[0].
                case 31:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 32:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 33:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 34:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 35:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 36:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 37:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 38:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                // Helper run 39–46 is eight labels long and uses the same argument order as every
                // other helper call: state[0], arg, state[1], state[2].
                case 39:
                    f = m20328((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 40:
                    f = z120323((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 41:
                    f = m20318((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 42:
                    f = z120313((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 43:
                    f = m20308((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 44:
                    f = z120303((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 45:
                    f = m20298((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // Label 46 closes this helper run, and from 47 on the guard shape returns.
                case 46:
                    f = z120295((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // The last guard run, labels 47–54, likewise needs only a Flowable in state[0].
                case 47:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 48:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 49:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 50:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 51:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 52:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 53:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                case 54:
                    if (arg != Globals.FALSE)
                        f = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;

                // The final helper run, 55–61, is seven labels long like 24–30, and 61 is the
                // highest label handled.
                case 55:
                    f = z120369((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 56:
                    f = m20364((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 57:
                    f = z120359((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 58:
                    f = m20354((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 59:
                    f = z120349((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 60:
                    f = m20344((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                case 61:
                    f = z120339((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;

                // Any label below 0 or above 61 lands here and gives null, which is distinct from
                // the KStream.theEmptyStream that a guard returns on false.
                default:
                    f = null;
                    break;
            }
            // Every branch reaches this line except a guard on false, which returns early. Helper
            // results pass through unchanged, null included.
            return f;
        }
    }
}
