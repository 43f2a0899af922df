namespace Zenletia.JLCA.Maps.Markers {
	
	/// <summary>
	/// The names the wins maps write out: the class, as "wins_Fields", and each constant of it under
	/// that prefix, as the other win32 constant maps spell them.
	/// </summary>
	public partial class Marker {
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wins_Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wins_Fields.S_ALLTHRESHOLD");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wins_Fields.S_FALSE");
	}
}
