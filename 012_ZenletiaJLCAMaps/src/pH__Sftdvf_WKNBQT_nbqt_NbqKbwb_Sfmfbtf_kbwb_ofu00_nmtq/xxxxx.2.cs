namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Constants the maps of this namespace read that the other pieces of the holder lack. Each
	/// holds the text the other holders of these maps give the same field, unless its note says
	/// otherwise.
	/// </summary>
	public partial class xxxxx
	{
		public static StringAtom m582 = new StringAtom("ToString");
		public static StringAtom m642 = new StringAtom("System.Exception");
		public static StringAtom m880 = new StringAtom("java.lang.String");
		public static StringAtom z121711 = new StringAtom("System.IO.IOException");
		/// <summary>
		/// Given in no holder; chosen as the other parameter type of the Socket constructors and
		/// PlainSocketImpl.connect, beside java.lang.String.
		/// </summary>
		public static StringAtom z168815 = new StringAtom("java.net.InetAddress");
	}
}
