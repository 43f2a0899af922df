namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The names the winu maps write out: the class, as "winu_Fields", and each constant of it
	/// under that prefix, as the other win32 constant maps spell them.
	/// </summary>
	public class EmptyHolder
	{
		public static StringAtom z137391 = new StringAtom("winu_Fields");
		public static StringAtom z137405 = new StringAtom("winu_Fields.UD_MAXVAL");
		public static StringAtom z137415 = new StringAtom("winu_Fields.UD_MINVAL");
	}
}
