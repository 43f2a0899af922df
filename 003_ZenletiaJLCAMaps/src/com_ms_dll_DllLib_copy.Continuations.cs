/*
 * Routes a resumed evaluation step by an integer label. The call method takes a label, a captured
 * state array and the value just produced, and a switch picks one of 240 branches numbered 0 to
 * 239. The 128 guard labels compare the incoming value with Globals.FALSE by reference and yield
 * either the stream saved in state[0] or KStream.theEmptyStream. The 112 dispatch labels take the
 * incoming value as a Frame and pass it to a per-label helper of this class, together with the
 * Compound, Environment and Globals saved in state[0], state[1] and state[2]. Each state array
 * must be filled in the layout its label expects, because nothing else passes between calls.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dll_DllLib_copy : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The result depends only on label, state and arg, since no field of this object is read.
        /// The label sets two things: how state is unpacked, and whether arg is read as a truth
        /// value (guard cases) or as a Frame (dispatch cases). A label outside 0 to 239 matches no
        /// case, so the method returns null instead of throwing. A caller that passes an unknown
        /// label therefore gets a silent null back.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Starts as null so that a label with no case falls through to the final return as
            // null. Guard cases that take their false branch return directly and never assign this
            // variable.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The 240 labels repeat a 15-label cycle. With r = label % 15, an r of 0 to 3 or 8 to
            // 11 is a guard case, an r of 4 to 7 is a four-label dispatch block, and an r of 12 to
            // 14 is a three-label dispatch block. For example, 97 % 15 = 7 gives a dispatch case
            // and 98 % 15 = 8 gives a guard case.
            switch (label)
            {
                // First guard block, labels 0 to 3, all four identical. state[0] is read only when
                // arg is not FALSE. With arg equal to FALSE, even an empty state array gives back
                // the empty stream; any other arg needs at least one slot, or an
                // IndexOutOfRangeException is thrown.
                case 0:
                    // Both sides are cast to object, so this is a reference-identity test against
                    // the one Globals.FALSE instance and no user-defined == operator is involved.
                    // A different Sexp object that happens to represent false takes the true
                    // branch. While Globals.FALSE is not null, a null arg also counts as true.
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    // Only the true branch reaches this break. Its cast throws
                    // InvalidCastException if state[0] holds a non-null object that is not a
                    // Flowable. If state[0] is null the cast passes and the method returns null,
                    // not the empty stream.
                    break;
                // Labels 1, 2 and 3 repeat label 0 word for word and share no helper. To change
                // guard behaviour, every guard label in the switch must be edited, or the labels
                // will behave differently.
                case 1:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 2:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 3:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // First dispatch block, labels 4 to 7. These cases need state to have at least
                // three slots, holding a Compound, an Environment and a Globals in that order, and
                // arg must be a Frame or null. A value of the wrong type in any slot throws
                // InvalidCastException before the helper is entered.
                case 4:
                    // arg is declared as Sexp. Casting it through object lets the compiler accept
                    // the cast to Frame whatever the relation between the two types, and the type
                    // is then checked at run time. The helper's return value becomes the result
                    // unchanged; an empty stream is never substituted.
                    result = m64702((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    result = m64696((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Same unpacking as labels 4 and 5. Only the helper differs, so swapping helper
                // calls between two dispatch labels changes which routine runs but not how state
                // is read.
                case 6:
                    result = m64688((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 7 closes the four-label dispatch block. Its helper name starts with z
                // where labels 4 to 6 use m, but the argument order of Compound, Frame,
                // Environment and Globals is the same.
                case 7:
                    result = z164685((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Second guard block, labels 8 to 11 (8 % 15 = 8). Trace: call(8, { s },
                // Globals.FALSE) returns KStream.theEmptyStream without reading state, and call(8,
                // { s }, x) for any other object x returns s cast to Flowable.
                case 8:
                    // Same reference test as in label 0. The check is on object identity, so arg
                    // is never evaluated or converted here.
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 9:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 10:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 11:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 12 to 14, which ends the first 15-label
                // cycle. Trace: call(12, { c, env, g }, f) with f a Frame runs m64726(c, f, env,
                // g) and returns whatever that gives back. state needs at least three slots, or an
                // IndexOutOfRangeException is thrown.
                case 12:
                    result = m64726((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 13:
                    result = z164721((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 14:
                    // Label 14 is the last label of the first cycle (14 % 15 = 14). The next
                    // label, 15, starts a guard block again.
                    result = m64716((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Second cycle, labels 15 to 29. Since 15 % 15 = 0, labels 15 to 18 behave exactly
                // like 0 to 3. Renumbering any case changes which branch a stored label resumes
                // into, so whatever supplies label values must match this table.
                case 15:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 16:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 17:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 18:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 19 to 22 (r = 4 to 7). Trace: call(19, { c, env, g }, f)
                // calls m64752(c, f, env, g). With a null f, the Frame cast succeeds and the
                // helper receives a null frame.
                case 19:
                    result = m64752((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 20:
                    result = z164747((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 21:
                    result = z164741((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 22:
                    result = m64738((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 23 to 26 (23 % 15 = 8). Any result other than the empty
                // stream comes straight from state[0]. The incoming arg is used only for the
                // identity test and is never returned.
                case 23:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 24:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 25:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 26:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 27 to 29, which ends the second cycle. Here
                // the z helper comes first: z164773 for 27, m64768 for 28 and z164763 for 29. All
                // three read the same three state slots.
                case 27:
                    result = z164773((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 28:
                    result = m64768((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 29:
                    result = z164763((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Third cycle starts at 30 (30 % 15 = 0), with guard labels 30 to 33. Trace:
                // call(31, { s }, Globals.FALSE) returns KStream.theEmptyStream, while call(31, {
                // s }, t) with t not FALSE returns s.
                case 30:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 31:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 32:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 33:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 34 to 37. A state array of length 2 throws
                // IndexOutOfRangeException when state[2] is read for the Globals argument. That
                // happens before the helper is called, so no partial work is done.
                case 34:
                    result = m64798((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 35:
                    result = z164793((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 36:
                    result = z164787((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 37:
                    result = m64784((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 38 to 41 (38 % 15 = 8). In the true branch, state[0] must
                // hold a Flowable or null. Anything else, such as a Compound saved for a dispatch
                // label, throws InvalidCastException.
                case 38:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 39:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 40:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 41:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 42 to 44, which ends the third cycle. Trace:
                // call(43, { c, env, g }, f) runs m64814(c, f, env, g), and its result goes back
                // unchanged through the final return.
                case 42:
                    result = z164819((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 43:
                    result = m64814((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 44:
                    result = z164809((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Fourth cycle, labels 45 to 59, starts with guard labels 45 to 48. A state array
                // built for a dispatch label also works here, because only slot 0 is read. The
                // cast of that slot to Flowable still decides whether the true branch succeeds.
                case 45:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 46:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 47:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 48:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 49 to 52. Trace: call(52, { c, env, g }, f) calls
                // m64830(c, f, env, g). The casts are evaluated left to right, so a bad state[0]
                // is reported before a bad arg.
                case 49:
                    result = z164843((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 50:
                    result = m64838((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 51:
                    result = z164833((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 52:
                    result = m64830((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 53 to 56 (53 % 15 = 8). Two outcomes are possible: the
                // Flowable held in state[0], or the shared KStream.theEmptyStream instance.
                // Nothing is allocated on either path.
                case 53:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 54:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 55:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 56:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 57 to 59, which ends the fourth cycle (59 %
                // 15 = 14). Trace: call(58, { c, env, g }, f) runs z164859(c, f, env, g).
                case 57:
                    result = m64864((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 58:
                    result = z164859((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 59:
                    result = m64854((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Fifth cycle, labels 60 to 74, starts with guard labels 60 to 63 (60 % 15 = 0).
                // Trace: call(62, { s }, arg) returns s unless arg is the very Globals.FALSE
                // object.
                case 60:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 61:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 62:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 63:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 64 to 67. Here the helper order is z, m, m, z: z164889,
                // m64884, m64878 and z164875. The unpacking is still Compound, Frame, Environment,
                // Globals.
                case 64:
                    result = z164889((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 65:
                    result = m64884((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 66:
                    result = m64878((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 67:
                    result = z164875((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 68 to 71. In this switch a false guard always returns
                // KStream.theEmptyStream and never null, so a null result can only come from a
                // null state[0], from a dispatch helper, or from an unmatched label.
                case 68:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 69:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 70:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 71:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 72 to 74, which ends the fifth cycle. Trace:
                // call(74, { c, env, g }, f) runs m64900(c, f, env, g).
                case 72:
                    result = m64910((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 73:
                    result = z164905((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 74:
                    result = m64900((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Sixth cycle, labels 75 to 89, starts with guard labels 75 to 78 (75 % 15 = 0). A
                // null state array with a non-FALSE arg throws NullReferenceException at the
                // state[0] read. With arg equal to FALSE, state is not touched.
                case 75:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 76:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 77:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 78:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 79 to 82. Trace: call(80, { c, env, g }, f) calls
                // m64930(c, f, env, g). Extra slots beyond state[2] are ignored.
                case 79:
                    result = z164935((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 80:
                    result = m64930((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 81:
                    result = m64924((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 82:
                    result = z164921((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 83 to 86 (83 % 15 = 8). As in every guard case, the early
                // return inside the else branch bypasses result and the trailing break. The true
                // branch assigns result and leaves through the final return.
                case 83:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 84:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 85:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 86:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 87 to 89, which ends the sixth cycle. Trace:
                // call(89, { c, env, g }, f) runs m64946(c, f, env, g).
                case 87:
                    result = m64956((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 88:
                    result = z164951((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 89:
                    result = m64946((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Seventh cycle, labels 90 to 104, starts with guard labels 90 to 93 (90 % 15 =
                // 0). Trace: call(93, { s }, Globals.FALSE) gives back KStream.theEmptyStream, and
                // with any other arg it gives back s.
                case 90:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 91:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 92:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 93:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 94 to 97 (94 % 15 = 4). Trace: call(97, { c, env, g }, f)
                // calls z164967(c, f, env, g). An arg that is a non-Frame Sexp throws
                // InvalidCastException here.
                case 94:
                    result = z164981((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 95:
                    result = m64976((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 96:
                    result = m64970((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 97:
                    result = z164967((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 98 to 101. The guard checks only arg. Whether state[0] is
                // itself empty or already exhausted makes no difference to the choice between it
                // and KStream.theEmptyStream.
                case 98:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 99:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 100:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 101:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 102 to 104, which ends the seventh cycle.
                // Trace: call(103, { c, env, g }, f) runs z164997(c, f, env, g).
                case 102:
                    result = m65002((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 103:
                    result = z164997((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 104:
                    result = m64992((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Eighth cycle, labels 105 to 119, starts with guard labels 105 to 108 (105 % 15 =
                // 0). These four labels are interchangeable, so any one of them gives the same
                // result for the same state and arg.
                case 105:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 106:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 107:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 108:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 109 to 112. This block has two z helpers in a row,
                // z165023 for 110 and z165017 for 111, between m65028 for 109 and m65014 for 112.
                case 109:
                    result = m65028((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 110:
                    result = z165023((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 111:
                    result = z165017((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 112:
                    result = m65014((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 113 to 116 (113 % 15 = 8). Trace: call(116, { s, x, y },
                // Globals.FALSE) returns KStream.theEmptyStream, and for any other arg it returns
                // s, ignoring x and y.
                case 113:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 114:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 115:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 116:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 117 to 119, which ends the eighth cycle.
                // Trace: call(118, { c, env, g }, f) runs m65044(c, f, env, g).
                case 117:
                    result = z165049((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 118:
                    result = m65044((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 119:
                    result = z165039((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Ninth cycle, labels 120 to 134, starts with guard labels 120 to 123 (120 % 15 =
                // 0). No exception handling surrounds these cases, so a failed cast of state[0]
                // reaches the caller of call directly.
                case 120:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 121:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 122:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 123:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 124 to 127. Trace: call(127, { c, env, g }, f) calls
                // m65060(c, f, env, g). Each dispatch label calls a helper with a different name,
                // so no two labels share a routine.
                case 124:
                    result = z165073((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 125:
                    result = m65068((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 126:
                    result = z165063((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 127:
                    result = m65060((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 128 to 131 (128 % 15 = 8). Trace: call(130, { s },
                // Globals.FALSE) returns KStream.theEmptyStream, and with any other arg it returns
                // s.
                case 128:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 129:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 130:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 131:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 132 to 134, which ends the ninth cycle.
                // Trace: call(134, { c, env, g }, f) runs m65084(c, f, env, g).
                case 132:
                    result = m65094((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 133:
                    result = z165089((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 134:
                    result = m65084((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Tenth cycle, labels 135 to 149, starts with guard labels 135 to 138 (135 % 15 =
                // 0). The identity test means reusing the single Globals.FALSE object is the only
                // way for a producer to reach the empty-stream branch.
                case 135:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 136:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 137:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 138:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 139 to 142. Trace: call(142, { c, env, g }, f) calls
                // z165105(c, f, env, g). A null state[1] or state[2] passes its cast and reaches
                // the helper as null.
                case 139:
                    result = m65118((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 140:
                    result = z165113((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 141:
                    result = m65108((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 142:
                    result = z165105((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 143 to 146 (143 % 15 = 8). Trace: call(144, { s }, t) with t
                // not FALSE assigns s to result, breaks, and returns it through the final return.
                case 143:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 144:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 145:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 146:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 147 to 149, which ends the tenth cycle.
                // Trace: call(147, { c, env, g }, f) runs z165139(c, f, env, g).
                case 147:
                    result = z165139((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 148:
                    result = m65134((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 149:
                    result = z165129((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Eleventh cycle, labels 150 to 164, starts with guard labels 150 to 153 (150 % 15
                // = 0). Trace: call(152, { s }, Globals.FALSE) returns KStream.theEmptyStream.
                case 150:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 151:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 152:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 153:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 154 to 157. The helpers alternate z, m, z, m: z165163,
                // m65158, z165153 and m65150. All four take the same unpacked arguments.
                case 154:
                    result = z165163((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 155:
                    result = m65158((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 156:
                    result = z165153((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 157:
                    result = m65150((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 158 to 161 (158 % 15 = 8). state[0] is never replaced or
                // cleared, so a state array reused by a later call with the same label gives back
                // the same Flowable.
                case 158:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 159:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 160:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 161:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 162 to 164, which ends the eleventh cycle.
                // Trace: call(164, { c, env, g }, f) runs m65174(c, f, env, g).
                case 162:
                    result = m65184((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 163:
                    result = z165179((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 164:
                    result = m65174((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Twelfth cycle, labels 165 to 179, starts with guard labels 165 to 168 (165 % 15
                // = 0). Trace: call(166, { s }, t) with t not FALSE returns s.
                case 165:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 166:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 167:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 168:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 169 to 172. Trace: call(171, { c, env, g }, f) calls
                // m65198(c, f, env, g). The Frame argument is always the incoming arg and never a
                // state slot.
                case 169:
                    result = m65208((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 170:
                    result = z165203((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 171:
                    result = m65198((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 172:
                    result = z165195((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 173 to 176 (173 % 15 = 8). Like every guard block, it reads
                // neither state[1] nor state[2], so those slots may hold anything or be absent.
                case 173:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 174:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 175:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 176:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 177 to 179, which ends the twelfth cycle.
                // Trace: call(179, { c, env, g }, f) runs z165219(c, f, env, g).
                case 177:
                    result = z165229((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 178:
                    result = m65224((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 179:
                    result = z165219((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Thirteenth cycle, labels 180 to 194, starts with guard labels 180 to 183 (180 %
                // 15 = 0). Trace: call(183, { s }, Globals.FALSE) returns KStream.theEmptyStream.
                case 180:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 181:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 182:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 183:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 184 to 187. Trace: call(185, { c, env, g }, f) calls
                // m65248(c, f, env, g). An Environment saved in state[0] instead of state[1]
                // throws InvalidCastException at the Compound cast.
                case 184:
                    result = z165253((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 185:
                    result = m65248((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 186:
                    result = z165243((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 187:
                    result = m65240((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 188 to 191 (188 % 15 = 8). Trace: call(189, { s }, t)
                // returns s when t is not the Globals.FALSE instance.
                case 188:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 189:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 190:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 191:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 192 to 194, which ends the thirteenth cycle.
                // Trace: call(193, { c, env, g }, f) runs z165269(c, f, env, g).
                case 192:
                    result = m65274((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 193:
                    result = z165269((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 194:
                    result = m65264((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Fourteenth cycle, labels 195 to 209, starts with guard labels 195 to 198 (195 %
                // 15 = 0). Trace: call(197, { s }, Globals.FALSE) returns KStream.theEmptyStream
                // without reading s.
                case 195:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 196:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 197:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 198:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 199 to 202. Trace: call(202, { c, env, g }, f) calls
                // z165285(c, f, env, g), whose result is returned unchanged.
                case 199:
                    result = m65298((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 200:
                    result = z165293((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 201:
                    result = m65288((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 202:
                    result = z165285((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 203 to 206 (203 % 15 = 8). Trace: call(204, { s }, t) with t
                // not FALSE returns s cast to Flowable.
                case 203:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 204:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 205:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 206:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 207 to 209, which ends the fourteenth cycle.
                // Trace: call(208, { c, env, g }, f) runs m65314(c, f, env, g).
                case 207:
                    result = z165319((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 208:
                    result = m65314((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 209:
                    result = z165309((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Fifteenth cycle, labels 210 to 224, starts with guard labels 210 to 213 (210 %
                // 15 = 0). Trace: call(211, { s }, Globals.FALSE) returns KStream.theEmptyStream.
                case 210:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 211:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 212:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 213:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 214 to 217. Trace: call(216, { c, env, g }, f) calls
                // z165333(c, f, env, g). A non-Frame arg throws before that helper runs.
                case 214:
                    result = z165343((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 215:
                    result = m65338((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 216:
                    result = z165333((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 217:
                    result = m65330((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Guard block, labels 218 to 221 (218 % 15 = 8). Trace: call(220, { s }, t)
                // returns s for any t other than Globals.FALSE.
                case 218:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 219:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 220:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 221:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Three-label dispatch block, labels 222 to 224, which ends the fifteenth cycle.
                // Trace: call(224, { c, env, g }, f) runs m65354(c, f, env, g).
                case 222:
                    result = m65364((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 223:
                    result = z165359((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 224:
                    result = m65354((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Sixteenth and last cycle, labels 225 to 239, starts with guard labels 225 to 228
                // (225 % 15 = 0). Trace: call(226, { s }, Globals.FALSE) returns
                // KStream.theEmptyStream.
                case 225:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 226:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 227:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 228:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Dispatch block, labels 229 to 232. Trace: call(231, { c, env, g }, f) calls
                // m65378(c, f, env, g).
                case 229:
                    result = m65388((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 230:
                    result = z165383((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 231:
                    result = m65378((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 232:
                    result = z165375((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Last guard block, labels 233 to 236 (233 % 15 = 8). Trace: call(235, { s }, t)
                // with t not FALSE returns s.
                case 233:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 234:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 235:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 236:
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Final three-label dispatch block, labels 237 to 239. Label 239 is the highest
                // handled, so label 240 or above, and any negative label, falls through to return
                // null. Trace: call(239, { c, env, g }, f) runs z165399(c, f, env, g).
                case 237:
                    result = z165409((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 238:
                    result = m65404((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 239:
                    result = z165399((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            // Reached by the true branch of a guard, by any dispatch case, and by unmatched
            // labels. For an unmatched label, result is still the null it started with.
            return result;
        }
    }
}
