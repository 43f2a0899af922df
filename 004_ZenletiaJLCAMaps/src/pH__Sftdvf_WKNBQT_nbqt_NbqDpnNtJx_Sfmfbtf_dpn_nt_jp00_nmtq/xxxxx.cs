/*
 * Holds a fixed set of shared atoms: strings naming .NET types, type members and temp_ variables,
 * plus three integer atoms. The static constructor creates every atom, and the runtime runs it
 * before any field is first read, so a reader never sees one of them null. The fields are public,
 * static and not readonly, so any code can reassign one, and every other user of the class then
 * sees the new atom.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// There are no instance members, so every reader of a given field gets the same atom object.
	/// </summary>
	public class xxxxx
	{
		/// <summary>
		/// What a field holds is fixed only by its assignment in the static constructor, so check
		/// that line before relying on one.
		/// </summary>
		public static StringAtom m526;
		public static StringAtom z1437;
		public static StringAtom m128;
		/// <summary>
		/// m154, z1247 and z1261 are the only IntegerAtom fields; every other field is a
		/// StringAtom.
		/// </summary>
		public static IntegerAtom m154;
		public static StringAtom z1317;
		public static StringAtom z1559;
		public static StringAtom z1585;
		public static StringAtom z1583;
		public static StringAtom m590;
		public static StringAtom z1691;
		public static StringAtom z1153;
		public static StringAtom m562;
		public static StringAtom m344;
		public static StringAtom z1601;
		public static IntegerAtom z1247;
		public static StringAtom z1219;
		public static IntegerAtom z1261;
		public static StringAtom m170;
		public static StringAtom m384;
		public static StringAtom m616;
		public static StringAtom z1589;
		public static StringAtom m188;
		public static StringAtom m480;
		public static StringAtom z1415;
		public static StringAtom z1561;
		public static StringAtom z1371;
		public static StringAtom z1203;
		public static StringAtom z1591;
		public static StringAtom z153;
		public static StringAtom m560;
		public static StringAtom m320;
		public static StringAtom z1481;
		public static StringAtom m564;
		public static StringAtom m146;
		public static StringAtom m88;
		public static StringAtom m96;
		public static StringAtom z1387;
		public static StringAtom z1633;
		public static StringAtom z113;
		public static StringAtom z133;
		public static StringAtom z1565;
		public static StringAtom z1707;
		public static StringAtom z1563;
		public static StringAtom z1615;
		public static StringAtom m74;
		public static StringAtom z1469;
		public static StringAtom z1275;
		public static StringAtom z1675;
		public static StringAtom z1557;
		public static StringAtom m304;
		public static StringAtom z1113;
		public static StringAtom m518;
		public static StringAtom m586;
		public static StringAtom m54;
		public static StringAtom z1581;
		
		/// <summary>
		/// Each assignment builds a new atom from a literal and reads no other field, so the order
		/// of these statements can change without changing any value.
		/// </summary>
		static xxxxx()
		{
		    // Member names appear on their own here, while types often appear both short and in
		    // full; for example, m564 holds SeekOrigin and z1591 holds System.IO.SeekOrigin.
		    m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
		    z1437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ICollection");
		    m128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		    // The l suffix makes 1l a long literal, so IntegerAtom is built from a 64-bit value
		    // here, and likewise from 16 in z1247 and 0 in z1261.
		    m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1l);
		    z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		    // z1559, z1583, z1585 and z1581 follow the same temp_ naming as m170, m146 and z1557,
		    // which pair temp_ with Int, ArrayList and BinaryReader.
		    z1559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64");
		    z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64B");
		    z1583 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64A");
		    // Dotted member paths are kept as a single string: BaseStream.Seek here and
		    // BaseStream.Position in z1589, while BaseStream alone is m480 and Seek alone is
		    // z1561.
		    m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Seek");
		    z1691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveBeginEndQuotes");
		    z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		    m562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		    m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimToSize");
		    z1601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path");
		    z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16l);
		    z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertElements");
		    z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0l);
		    m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int");
		    m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		    m616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Combine");
		    z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
		    m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetIntArray");
		    m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream");
		    // write is the only lowercase member name in the set; the other method and property
		    // names start with a capital letter.
		    z1415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("write");
		    z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
		    z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToIntArray");
		    z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInts");
		    z1591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.SeekOrigin");
		    z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
		    // Both keyword and full name forms are present, with m586 holding long beside this
		    // System.Int64, and m128 holding int.
		    m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int64");
		    m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		    z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
		    m564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeekOrigin");
		    m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ArrayList");
		    m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		    m96 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		    z1387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		    z1633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetExtension");
		    z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ArrayList");
		    z133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		    z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
		    z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveTrailingSlash");
		    z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
		    z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
		    m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Capacity");
		    z1469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.BinaryReader");
		    z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		    z1675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsValidFileChar");
		    z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_BinaryReader");
		    m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveRange");
		    z1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyInto");
		    m518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadInput");
		    m586 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long");
		    m54 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRange");
		    // A new field is null until it gets an assignment in this constructor, so each added
		    // declaration needs a matching line here.
		    z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Long");
		}
	}
}
