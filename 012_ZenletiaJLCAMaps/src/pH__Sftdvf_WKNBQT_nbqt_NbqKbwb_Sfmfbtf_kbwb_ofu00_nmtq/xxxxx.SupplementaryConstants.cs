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
		public static StringAtom m34510 = new StringAtom("Net");
		public static StringAtom z167695 = new StringAtom("data");
		public static StringAtom m67736 = new StringAtom("int[] evaluate() { return evaluateIntArray(); }");
		public static StringAtom m132 = new StringAtom("System");
		public static StringAtom m67726 = new StringAtom("state");
		public static StringAtom m68956 = new StringAtom("state");
		public static StringAtom m68974 = new StringAtom("sw");
		public static StringAtom m20786 = new StringAtom("Close");
		public static StringAtom m67576 = new StringAtom("state");
		public static StringAtom m67162 = new StringAtom("data");
		public static StringAtom z167163 = new StringAtom("data");
		public static StringAtom m69066 = new StringAtom("yyyy.MMddhhmmsSSS");
		public static StringAtom m69068 = new StringAtom("data");
		public static StringAtom z169069 = new StringAtom("j");
		public static StringAtom m34230 = new StringAtom("Start");
		public static StringAtom z169167 = new StringAtom("filename");
		public static StringAtom z167565 = new StringAtom("filename");
	}
}
