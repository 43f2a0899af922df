namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The names the winm maps write out: the class, as "winm_Fields", and each constant of it
	/// under that prefix, as the other win32 constant maps spell them.
	/// </summary>
	public class EmptyMapMarker
	{
		public static StringAtom z131939 = new StringAtom("winm_Fields");
		public static StringAtom z131953 = new StringAtom("winm_Fields.MA_ACTIVATE");
		public static StringAtom z131963 = new StringAtom("winm_Fields.MA_ACTIVATEANDEAT");
	}
}
