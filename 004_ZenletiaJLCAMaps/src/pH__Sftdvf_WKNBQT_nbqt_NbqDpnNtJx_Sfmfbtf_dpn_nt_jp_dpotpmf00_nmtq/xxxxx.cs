/*
 * Holds a fixed set of shared atoms: string atoms with .NET type names, member names, dotted
 * member paths and temp variable names, plus three integer atoms. The static constructor creates
 * each one once, before any field is first read through the class. Callers read these shared
 * instances instead of building new atoms. The fields are public, static and not readonly, so any
 * assignment elsewhere would replace an instance for every reader.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// This is an auxiliary class that holds References to all the strings that can be used.
    /// </summary>
    public class xxxxx
    {
        /// <summary>
        /// Every field below stays null until the static constructor has run, and each one is set
        /// there exactly once.
        /// </summary>
        public static StringAtom m526;

        public static StringAtom z1437;

        public static StringAtom m128;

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
        /// The runtime runs this once per application domain, before any static member of xxxxx is
        /// first accessed, so a field read through the class is never seen unset.
        /// </summary>
        static xxxxx()
        {
            m526 = new StringAtom("Read");
            // Type names are stored fully qualified with their namespace, while member names such
            // as "Read" and "Clear" are stored bare.
            z1437 = new StringAtom("System.Collections.ICollection");
            m128 = new StringAtom("int");
            // An integer atom mixed in among the string atoms holds the number 1 rather than text.
            m154 = new IntegerAtom(1);
            z1317 = new StringAtom("Clear");
            // "temp_Int64" has sibling atoms with the suffixes "A" and "B", which keeps the three
            // names distinct.
            z1559 = new StringAtom("temp_Int64");
            z1585 = new StringAtom("temp_Int64B");
            z1583 = new StringAtom("temp_Int64A");
            // A dotted path is kept as one atom. The value "BaseStream.Seek" is not split into
            // "BaseStream" and "Seek", which also exist as separate atoms.
            m590 = new StringAtom("BaseStream.Seek");
            z1691 = new StringAtom("RemoveBeginEndQuotes");
            z1153 = new StringAtom("Count");
            m562 = new StringAtom("System");
            m344 = new StringAtom("TrimToSize");
            z1601 = new StringAtom("System.IO.Path");
            // An integer atom that holds 16, with 0 and 1 as the only other numeric atoms.
            z1247 = new IntegerAtom(16);
            z1219 = new StringAtom("InsertElements");
            z1261 = new IntegerAtom(0);
            m170 = new StringAtom("temp_Int");
            m384 = new StringAtom("ToString");
            m616 = new StringAtom("Combine");
            z1589 = new StringAtom("BaseStream.Position");
            m188 = new StringAtom("GetIntArray");
            m480 = new StringAtom("BaseStream");
            z1415 = new StringAtom("write");
            z1561 = new StringAtom("Seek");
            z1371 = new StringAtom("ToIntArray");
            z1203 = new StringAtom("GetInts");
            z1591 = new StringAtom("System.IO.SeekOrigin");
            z153 = new StringAtom("AddRange");
            // "System.Int64" and the C# keyword "long" both name the same type, just as "int" does
            // for System.Int32.
            m560 = new StringAtom("System.Int64");
            m320 = new StringAtom("System.Void");
            z1481 = new StringAtom("Position");
            m564 = new StringAtom("SeekOrigin");
            // Like the other temp_ atoms, this one is a name with no type information of its own;
            // the type name appears in a separate atom.
            m146 = new StringAtom("temp_ArrayList");
            m88 = new StringAtom("Clone");
            m96 = new StringAtom("System.Object");
            z1387 = new StringAtom("System.String");
            z1633 = new StringAtom("GetExtension");
            z113 = new StringAtom("System.Collections.ArrayList");
            z133 = new StringAtom("Add");
            z1565 = new StringAtom("Current");
            z1707 = new StringAtom("RemoveTrailingSlash");
            z1563 = new StringAtom("IO");
            z1615 = new StringAtom("Path");
            m74 = new StringAtom("Capacity");
            z1469 = new StringAtom("System.IO.BinaryReader");
            z1275 = new StringAtom("Insert");
            z1675 = new StringAtom("IsValidFileChar");
            z1557 = new StringAtom("temp_BinaryReader");
            m304 = new StringAtom("RemoveRange");
            z1113 = new StringAtom("CopyInto");
            m518 = new StringAtom("ReadInput");
            m586 = new StringAtom("long");
            m54 = new StringAtom("GetRange");
            // The last assignment, which fills in the final declared field; nothing else in the
            // constructor depends on the order of these assignments.
            z1581 = new StringAtom("temp_Long");
        }

        /// <summary>
        /// Empty instance constructor. All state is static, so an instance holds no data of its
        /// own.
        /// </summary>
        public xxxxx()
        {
        }
    }
}
