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
		public static StringAtom z164447 = new StringAtom("data");
		public static StringAtom z164497 = new StringAtom("state");
		public static StringAtom z152427 = new StringAtom("GetObject");
		public static StringAtom z166787 = new StringAtom("icmp");
		public static StringAtom m66788 = new StringAtom("data");
		public static StringAtom m66786 = new StringAtom("data");
		public static StringAtom m66550 = new StringAtom("content");
		public static StringAtom m59646 = new StringAtom("data");
		public static StringAtom m66286 = new StringAtom("Unknown symbol \"");
		public static StringAtom z160133 = new StringAtom("data");
		public static StringAtom z165557 = new StringAtom("data");
		public static StringAtom m47802 = new StringAtom("java.util.Date");
		public static StringAtom m64384 = new StringAtom("state");
		public static StringAtom m65770 = new StringAtom("data");
		public static StringAtom z160683 = new StringAtom("data");
	}
}
