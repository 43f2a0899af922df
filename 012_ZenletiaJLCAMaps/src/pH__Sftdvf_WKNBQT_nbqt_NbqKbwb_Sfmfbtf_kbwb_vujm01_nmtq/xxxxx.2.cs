namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Constants the maps of this namespace read that the other pieces of the holder lack. Each
	/// holds the text the other holders of these maps give the same field, unless its note says
	/// otherwise.
	/// </summary>
	public partial class xxxxx
	{
		public static StringAtom m132 = new StringAtom("System");
		public static StringAtom z1193 = new StringAtom("CurrentUICulture");
		public static StringAtom z1983 = new StringAtom("System.Object");
		public static IntegerAtom z1989 = new IntegerAtom(0);
		public static StringAtom m1414 = new StringAtom("Count");
		public static StringAtom m1824 = new StringAtom("method");
		public static StringAtom z11979 = new StringAtom("GetHashCode");
		public static StringAtom z12919 = new StringAtom("java.io.PrintStream");
		public static StringAtom z12947 = new StringAtom("java.io.PrintWriter");
		public static StringAtom z110987 = new StringAtom("Value");
		public static StringAtom z122835 = new StringAtom("System.DateTime");
		public static StringAtom m32038 = new StringAtom("Threading");
		public static StringAtom z137663 = new StringAtom("Thread");
		public static StringAtom z140787 = new StringAtom("Key");
		public static StringAtom m50950 = new StringAtom("System.Resources.ResourceManager");
		/// <summary>
		/// Given in no holder; chosen as the support class Set.equals calls after adding supp-
		/// equalssupport; one other holder gives this id the same text.
		/// </summary>
		public static StringAtom m57130 = new StringAtom("EqualsSupport");
	}
}
