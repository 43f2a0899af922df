namespace Zenletia.JLCA.Maps.ConstantAtoms
{
	public partial class StubHolder
	{
		// The constants that the Shortcut maps emit: "System", "Windows" and "Forms" are what the same
		// fields hold in ControlAtoms.AtomTable; the type and member names are the .NET ones that the
		// map class names give.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m37296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Shortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4826 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z137293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46972 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AltBksp");
	}
}
