namespace Zenletia.JLCA.Maps.StringAtomTable2
{
	/// <summary>
	/// The names the winq maps write out: the class, as "winq_Fields", and each constant of it under
	/// that prefix, as the other win32 constant maps spell them.
	/// </summary>
	public partial class Placeholder
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winq_Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112777 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winq_Fields.QDI_DIBTOSCREEN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winq_Fields.QDI_GETDIBITS");
		
		/// <summary>
		/// Takes no arguments and sets no state.
		/// </summary>
		public Placeholder()
		{
		}
	}
}
