/*
 * Selects one of 62 numbered branches by the integer label and returns a Flowable built from a
 * per-label state array and one argument. Labels 0 through 61 are all handled, and they fall into
 * two groups. Thirty-two labels are tests: they check whether the argument is Globals.FALSE and
 * either return the Flowable stored in state[0] or return the empty stream, which ends that path.
 * The other thirty labels treat the argument as a Frame and pass it, together with a Compound, an
 * Environment and a Globals read from state slots 0 to 2, to a helper method of this partial
 * class. The helper's result is returned directly.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
    public partial class java_awt_image_AreaAveragingScaleFilter_setPixels : ClosureAtom
    {
        /// <summary>
        /// The caller must build state to suit the label. For a test label, state[0] must hold a
        /// Flowable. For a helper label, state[0], state[1] and state[2] must hold a Compound, an
        /// Environment and a Globals, and arg must be a Frame. A mismatch throws
        /// InvalidCastException at the cast. Any label outside 0 to 61 returns null, because no
        /// case assigns e.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            // Stays null unless a case assigns it; a test that fails returns early instead of
            // assigning, so an unmatched label is what leaves it null.
            Flowable e = null;
            // Cases are listed out of numeric order, which has no effect because each label is a
            // distinct constant. When adding a label, check that it is not already used, since
            // duplicate case labels do not compile.
            switch (label)
            {
                case 0:
                    // The test only rejects Globals.FALSE itself; every other argument value
                    // passes and is otherwise ignored. For example, label 0 with FALSE yields
                    // KStream.theEmptyStream, and with any other arg it yields (Flowable)state[0]
                    // unchanged.
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                // Labels 0 to 7, 16 to 23, 31 to 38 and 47 to 54 all use this same test-and-return
                // shape, and they differ only in the label value the caller passes.
                case 31:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 16:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 1:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 32:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 17:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 2:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 33:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 18:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 3:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 34:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 19:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 4:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 35:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 20:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 5:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 36:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 21:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 6:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 37:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 22:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 7:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 38:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 23:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                // Labels 8 to 15, 24 to 30, 39 to 46 and 55 to 61 forward to a helper instead.
                // Here arg is cast to Frame, so these labels must be called with a Frame as the
                // argument.
                case 8:
                    e = z118159((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Test labels placed among the helper labels behave exactly like the ones above;
                // only the helper labels read state[1] and state[2].
                case 47:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 40:
                    e = z118241((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 51:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 44:
                    e = z118221((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 54:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 55:
                    e = z118287((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 24:
                    // The helper's Flowable becomes the result unchanged, so the helper, not this
                    // switch, decides whether a helper label ends its path with an empty stream.
                    e = m18202((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 39:
                    e = m18246((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 56:
                    e = m18282((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 41:
                    e = m18236((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 45:
                    e = m18216((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 26:
                    e = m18192((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 48:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 28:
                    e = m18182((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 30:
                    e = m18172((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // A test label only indexes state[0], and only when arg is not FALSE. The array
                // then needs at least one element, while a helper label needs at least three, or
                // indexing throws IndexOutOfRangeException.
                case 52:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 25:
                    e = z118197((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 29:
                    e = z118177((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    // The argument order is always Compound, Frame, Environment, Globals; putting
                    // the state slots in a different order when building the array for a helper
                    // label makes these casts throw.
                    e = m18126((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 42:
                    e = z118231((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 43:
                    e = m18226((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 50:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 14:
                    e = z118119((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 46:
                    e = z118213((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 53:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 9:
                    e = z118151((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    e = m18116((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 27:
                    e = z118187((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 49:
                    if (arg != Globals.FALSE)
                        e = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
                // 61 is the highest label handled. A caller passing 62 or above, or a negative
                // label, gets null back rather than an empty stream, so any new branch needs its
                // own case here.
                case 61:
                    e = z118257((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    e = z118143((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 57:
                    e = z118277((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    e = z118137((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 58:
                    e = m18272((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 59:
                    e = z118267((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    e = z118131((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 60:
                    e = m18262((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Reached only after a break, because a failing test case has already returned the
            // empty stream.
            return e;
        }
    }
}
