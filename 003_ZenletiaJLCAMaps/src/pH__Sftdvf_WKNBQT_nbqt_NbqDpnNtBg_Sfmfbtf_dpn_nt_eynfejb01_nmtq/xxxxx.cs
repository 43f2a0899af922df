using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq
{
	/// <summary>
	/// Constants that the rules of this namespace name but that no other file declares. A value
	/// comes from the field of the same name in another holder of this assembly, where the
	/// field names one constant throughout.
	/// </summary>
	public partial class xxxxx
	{
		public static IntegerAtom m392 = new IntegerAtom(1L);
		/// <summary>
		/// No holder gives these values. Each text is the field's own name, so a type test against
		/// it fails and the rule answers not-map, and text built from it shows what is missing.
		/// </summary>
		public static StringAtom z166733 = new StringAtom("z166733");
		public static StringAtom m66756 = new StringAtom("m66756");
		public static StringAtom z166803 = new StringAtom("z166803");
		public static StringAtom m66822 = new StringAtom("m66822");
		public static StringAtom z166823 = new StringAtom("z166823");
		public static StringAtom m67160 = new StringAtom("m67160");
		public static StringAtom m71278 = new StringAtom("m71278");
		public static StringAtom m71306 = new StringAtom("m71306");
		public static StringAtom m71334 = new StringAtom("m71334");
		public static StringAtom m71362 = new StringAtom("m71362");
		public static StringAtom m72400 = new StringAtom("m72400");
		public static StringAtom m73984 = new StringAtom("m73984");
		public static StringAtom z176681 = new StringAtom("z176681");
		public static StringAtom m76716 = new StringAtom("m76716");
		public static StringAtom m76732 = new StringAtom("m76732");
		public static StringAtom m77918 = new StringAtom("m77918");
		public static StringAtom z178035 = new StringAtom("z178035");
		public static StringAtom m78092 = new StringAtom("m78092");
		public static StringAtom z178149 = new StringAtom("z178149");
		public static StringAtom z178475 = new StringAtom("z178475");
		public static StringAtom z178595 = new StringAtom("z178595");
		public static StringAtom z178691 = new StringAtom("z178691");
		public static StringAtom m78798 = new StringAtom("m78798");
		public static StringAtom m78914 = new StringAtom("m78914");
		public static StringAtom z178993 = new StringAtom("z178993");
		public static StringAtom z179007 = new StringAtom("z179007");
		public static StringAtom z179055 = new StringAtom("z179055");
		public static StringAtom z179057 = new StringAtom("z179057");
		public static StringAtom z179073 = new StringAtom("z179073");
		public static StringAtom m79080 = new StringAtom("m79080");
		public static StringAtom z179197 = new StringAtom("z179197");
		public static StringAtom m79310 = new StringAtom("m79310");
		public static StringAtom m79312 = new StringAtom("m79312");
		public static StringAtom m79334 = new StringAtom("m79334");
	}
}
