/*
 * Picks one of many entry points by an integer label and returns the Flowable it yields, using a
 * captured object array for context and a single Sexp argument. Most labels take one of two forms.
 * Guard labels check whether the argument is the very object Globals.FALSE and, if not, hand back
 * state[0] as the Flowable; otherwise they return KStream.theEmptyStream. Forwarding labels unpack
 * state[0], state[1] and state[2] as a Compound, an Environment and a Globals, treat the argument
 * as a Frame, and pass all four to the method named for that label. Nothing checks that the array
 * layout fits the label, so each caller must supply both together, and a label outside 0 to 197
 * makes the method return null.
 */
namespace Zenletia.JLCA.Maps {
	public partial class java_util_Arrays_fill : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The label alone picks the branch; arg and state are only read and cast, never changed
		/// here. Each branch either returns at once or sets result and breaks to the single return
		/// at the end, so a branch's Flowable is the method's answer as it stands. The same state
		/// array means different things under different labels: for a guard label slot 0 holds a
		/// Flowable, for a forwarding label it holds a Compound with two more slots after it. A
		/// caller that pairs label 5 with an array built for label 0 will fail with an
		/// InvalidCastException or an IndexOutOfRangeException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			// Stays null only in three cases: the label matches no case, a guard label finds a
			// null in state[0], or a forwarded method itself returns null. Any non-null result
			// comes from state[0] or from a named method.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The switch tests only label, never arg, so two calls with the same label and
			// different arguments always go down the same path. Cases 0 to 197 are all listed in
			// order with no gaps and no default.
			switch (label) {
			// Labels 0 to 3 form the first run of four guard cases. Their code is the same, so
			// each label yields the same result for the same inputs; they differ only in the
			// number a caller uses to reach them.
			case 0:
				// The test uses object.ReferenceEquals, so only the Globals.FALSE instance itself
				// counts as false; any other object, even one that would compare equal by value,
				// lets state[0] through. Worked example: label 0 with arg set to Globals.FALSE
				// returns KStream.theEmptyStream at once and never reads state. The same label
				// with any other arg casts state[0] to Flowable and returns it, so an array
				// holding a non-Flowable in slot 0 makes the cast throw.
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// Reached only when the guard passed; the false branch has already returned, so
				// result here always holds state[0] as cast above.
				break;
			case 1:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Still a guard label. Labels 1, 2 and 3 read only state[0], so for these labels an
			// array of one element is enough.
			case 2:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 3:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 4 to 7 are the first run of forwarding cases. Each one sends the same four
			// values, in the same order, to a different method, so what the caller gets back
			// depends wholly on which named method the label selects.
			case 4:
				// Worked example: label 4 with state holding a Compound, an Environment and a
				// Globals in slots 0, 1 and 2, and arg holding a Frame, calls z162453 with the
				// Compound, the Frame, the Environment and the Globals, then returns its Flowable.
				// Casting arg through object lets the conversion from Sexp to Frame compile
				// whatever the static link between those types, and leaves the check to run time,
				// where a non-Frame arg throws InvalidCastException and a null arg passes through
				// as null.
				result = z162453((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				// Breaking here rather than returning keeps one exit for every forwarding label;
				// the value reaches the caller unchanged at the final return.
				break;
			case 5:
				// Label 5 differs from label 4 only in the target, m62448. The order in which the
				// values are passed matches the order used at label 4: Compound from slot 0, then
				// Frame from arg, then Environment from slot 1, then Globals from slot 2.
				result = m62448((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				// Label 6 goes to z162443 with the same four values. Slots 1 and 2 are read only
				// in forwarding cases, so an array shorter than three elements throws
				// IndexOutOfRangeException here before the target is called.
				result = z162443((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				// Label 7 closes the first forwarding run and calls m62440. The next label, 8,
				// returns to the guard form.
				result = m62440((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 8 to 11 repeat the guard from labels 0 to 3 exactly. Worked example: label 10
			// with an arg that is not Globals.FALSE and state[0] holding a Flowable returns that
			// same Flowable.
			case 8:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 9:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 10:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 11:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 12 to 14 are a run of three forwarding cases, calling m62476, z162471 and
			// m62466 in turn. From here on, forwarding runs alternate between four labels and
			// three until label 134.
			case 12:
				// Worked example: label 12 with a Frame as arg and slots 0 to 2 holding Compound,
				// Environment and Globals gives m62476 those four values and returns whatever it
				// yields, null included.
				result = m62476((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 13:
				result = z162471((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 14:
				result = m62466((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 15 to 18 are guards again. An arg that is null is not the same reference as
			// Globals.FALSE unless that field is itself null, so a null arg normally passes the
			// guard and returns state[0].
			case 15:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 16:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 17:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 18:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 19 to 22 forward to m62500, z162495, m62490 and z162487. As in every
			// forwarding case, no argument is checked here before the call; whether null or odd
			// values are allowed is up to the target.
			case 19:
				result = m62500((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 20:
				result = z162495((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 21:
				result = m62490((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 22:
				result = z162487((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 23 to 26 are guards. Only slot 0 is read, so any extra elements left in the
			// array from a forwarding layout are ignored, but slot 0 must then hold a Flowable,
			// not a Compound.
			case 23:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 24:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 25:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 26:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 27 to 29 forward to m62522, z162517 and m62512, the second run of three.
			case 27:
				result = m62522((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 28:
				result = z162517((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 29:
				result = m62512((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 30 to 33 are guards; each returns either the stored Flowable or the shared
			// empty stream, and never builds a new value.
			case 30:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 31:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 32:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 33:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 34 to 37 forward to m62546, z162541, m62536 and z162533. Worked example:
			// label 36 with a non-Frame arg throws InvalidCastException when arg is cast, so
			// m62536 is never reached.
			case 34:
				result = m62546((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 35:
				result = z162541((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 36:
				result = m62536((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 37:
				result = z162533((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 38 to 41 are guards with the same behaviour as labels 0 to 3.
			case 38:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 39:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 40:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 41:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 42 to 44 forward to m62568, z162563 and m62558.
			case 42:
				result = m62568((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 43:
				result = z162563((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 44:
				result = m62558((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 45 to 48 are guards. When arg is Globals.FALSE the early return skips the
			// break and the final return, with the same effect as setting result and breaking.
			case 45:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 46:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 47:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 48:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 49 to 52 forward to m62592, z162587, m62582 and z162579.
			case 49:
				result = m62592((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 50:
				result = z162587((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 51:
				result = m62582((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 52:
				result = z162579((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 53 to 56 are guards.
			case 53:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 54:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 55:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 56:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 57 to 59 forward to m62614, z162609 and m62604.
			case 57:
				result = m62614((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 58:
				result = z162609((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 59:
				result = m62604((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 60 to 63 are guards.
			case 60:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 61:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 62:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 63:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 64 to 67 forward to m62638, z162633, m62628 and z162625.
			case 64:
				result = m62638((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 65:
				result = z162633((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 66:
				result = m62628((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 67:
				result = z162625((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 68 to 71 are guards.
			case 68:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 69:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 70:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 71:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 72 to 74 forward to m62660, z162655 and m62650.
			case 72:
				result = m62660((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 73:
				result = z162655((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 74:
				result = m62650((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 75 to 78 are guards.
			case 75:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 76:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 77:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 78:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 79 to 82 forward to m62684, z162679, m62674 and z162671.
			case 79:
				result = m62684((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 80:
				result = z162679((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 81:
				result = m62674((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 82:
				result = z162671((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 83 to 86 are guards.
			case 83:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 84:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 85:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 86:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 87 to 89 forward to m62706, z162701 and m62696.
			case 87:
				result = m62706((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 88:
				result = z162701((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 89:
				result = m62696((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 90 to 93 are guards.
			case 90:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 91:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 92:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 93:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 94 to 97 forward to m62730, z162725, m62720 and z162717.
			case 94:
				result = m62730((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 95:
				result = z162725((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 96:
				result = m62720((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 97:
				result = z162717((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 98 to 101 are guards.
			case 98:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 99:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 100:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 101:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 102 to 104 forward to m62752, z162747 and m62742.
			case 102:
				result = m62752((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 103:
				result = z162747((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 104:
				result = m62742((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 105 to 108 are guards.
			case 105:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 106:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 107:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 108:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 109 to 112 forward to m62776, z162771, m62766 and z162763.
			case 109:
				result = m62776((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 110:
				result = z162771((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 111:
				result = m62766((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 112:
				result = z162763((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 113 to 116 are guards.
			case 113:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 114:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 115:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 116:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 117 to 119 forward to m62798, z162793 and m62788.
			case 117:
				result = m62798((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 118:
				result = z162793((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 119:
				result = m62788((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 120 to 123 are guards.
			case 120:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 121:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 122:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 123:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 124 to 127 forward to m62822, z162817, m62812 and z162809, the last run of
			// four forwarding labels.
			case 124:
				result = m62822((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 125:
				result = z162817((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 126:
				result = m62812((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 127:
				result = z162809((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 128 to 131 are the last run of four guards; after label 134 guard runs shrink
			// to two labels each.
			case 128:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 129:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 130:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 131:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 132 to 134 forward to m62844, z162839 and m62834.
			case 132:
				result = m62844((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 133:
				result = z162839((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 134:
				result = m62834((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 135 and 136 are guards. From here to label 196 guards come in pairs, and each
			// pair is followed by one or two forwarding labels.
			case 135:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 136:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 137 and 138 forward to m62858 and z162855.
			case 137:
				result = m62858((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 138:
				result = z162855((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 139 and 140 are guards.
			case 139:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 140:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 141 is a single forwarding case, calling m62870. Worked example: with slot 0 a
			// Compound, arg a Frame, slot 1 an Environment and slot 2 a Globals, the result is
			// whatever m62870 returns for those four values.
			case 141:
				result = m62870((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 142 and 143 are guards.
			case 142:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 143:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 144 and 145 forward to m62884 and z162881.
			case 144:
				result = m62884((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 145:
				result = z162881((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 146 and 147 are guards.
			case 146:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 147:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 148 forwards to m62896 alone.
			case 148:
				result = m62896((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 149 and 150 are guards.
			case 149:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 150:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 151 and 152 forward to m62910 and z162907.
			case 151:
				result = m62910((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 152:
				result = z162907((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 153 and 154 are guards.
			case 153:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 154:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 155 forwards to m62922 alone.
			case 155:
				result = m62922((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 156 and 157 are guards.
			case 156:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 157:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 158 and 159 forward to m62936 and z162933.
			case 158:
				result = m62936((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 159:
				result = z162933((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 160 and 161 are guards.
			case 160:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 161:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 162 forwards to m62948 alone.
			case 162:
				result = m62948((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 163 and 164 are guards.
			case 163:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 164:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 165 and 166 forward to m62962 and z162959.
			case 165:
				result = m62962((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 166:
				result = z162959((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 167 and 168 are guards.
			case 167:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 168:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 169 forwards to m62974 alone.
			case 169:
				result = m62974((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 170 and 171 are guards.
			case 170:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 171:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 172 and 173 forward to m62988 and z162985.
			case 172:
				result = m62988((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 173:
				result = z162985((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 174 and 175 are guards.
			case 174:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 175:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 176 forwards to m63000 alone.
			case 176:
				result = m63000((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 177 and 178 are guards.
			case 177:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 178:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 179 and 180 forward to m63014 and z163011.
			case 179:
				result = m63014((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 180:
				result = z163011((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 181 and 182 are guards.
			case 181:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 182:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 183 forwards to m63026 alone.
			case 183:
				result = m63026((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 184 and 185 are guards.
			case 184:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 185:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 186 and 187 forward to m63040 and z163037.
			case 186:
				result = m63040((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 187:
				result = z163037((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 188 and 189 are guards.
			case 188:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 189:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 190 forwards to m63052 alone.
			case 190:
				result = m63052((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 191 and 192 are guards.
			case 191:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 192:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Labels 193 and 194 forward to m63066 and z163063.
			case 193:
				result = m63066((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 194:
				result = z163063((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 195 and 196 are the last guards.
			case 195:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 196:
				if (!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Label 197 is the highest label handled and forwards to m63078. Any label above it,
			// such as 198, or any negative label matches no case and leaves result null.
			case 197:
				result = m63078((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			// Every branch that breaks ends here, so this returns either the guarded state[0], the
			// forwarded method's result, or null for an unmatched label. The guards that fail have
			// already returned KStream.theEmptyStream before this point.
			return result;
		}
	}
}
