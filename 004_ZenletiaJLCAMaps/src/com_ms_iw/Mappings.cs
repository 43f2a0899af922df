/*
 * Builds a fixed table of preconstructed atoms that other code reads by field name. Each public
 * static field holds either an IntegerAtom made from a long literal or a StringAtom made from a
 * string literal. All of them are created once, in the static constructor, and nothing in this
 * class reads or changes them afterwards. The runtime runs that constructor before the first
 * access to any static member, so code outside the class sees assigned fields. Every reader shares
 * the same atom instance per field. The strings are type, namespace and member names, some quoted
 * and some dotted, and the integers are bare numbers whose meaning is set only by the code that
 * reads them.
 */
namespace Zenletia.JLCA.Maps.com_ms_iw {
    /// <summary>
    /// The class has no instance members, so it serves only as a holder for its static fields. It
    /// is not declared static, so the implicit public constructor still lets code write new
    /// Mappings(), which gives an object with nothing of its own.
    /// </summary>
    public class Mappings {
        /// <summary>
        /// A field's name does not tell its value: m3190 holds 6153, z1261 holds 0 and m154 holds
        /// 1, so the matching assignment in the static constructor below is the only place to learn
        /// what a field contains. The fields are public, so renaming or removing one breaks any
        /// code compiled against that name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3190;
        /// <summary>
        /// These are ordinary writable static fields, not readonly. An assignment from anywhere
        /// replaces the atom for every later reader in the process, and the static constructor only
        /// supplies the starting value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13131;
        /// <summary>
        /// String and integer fields are declared in one mixed list, not grouped by kind. Only the
        /// declared type shows which constructor call below has to fill a field. For example,
        /// z11779 is a StringAtom and is given the text Values, while the neighbouring m3180 is an
        /// IntegerAtom and gets 4105.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11779;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3180;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13287;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3210;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3364;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12829;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3238;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1261;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3306;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2240;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1464;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3200;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1247;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11653;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12051;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12849;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12899;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2254;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m154;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11543;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12331;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2020;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1918;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11311;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2042;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1601;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1898;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2490;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1437;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11465;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12315;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12287;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11573;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13325;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13335;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2332;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1591;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1858;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m564;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1387;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11751;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11307;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12031;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11441;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1998;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12009;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12337;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1113;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1440;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1888;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1557;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3258;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1764;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1415;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1790;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12579;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12599;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12619;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12629;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12649;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3170;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3374;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12729;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3248;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12909;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12699;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12709;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12739;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12749;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11567;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12789;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12799;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1948;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1559;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13345;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12859;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12869;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12879;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12919;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1469;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12939;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1844;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12949;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12889;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12689;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2336;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12659;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12679;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2416;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1968;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m518;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1802;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1308;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11587;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11209;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1633;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1153;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12213;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m562;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m586;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12639;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12569;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m128;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12769;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3160;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11143;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12809;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m616;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12719;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12335;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2334;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12589;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1130;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12669;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11277;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12559;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1561;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12183;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12365;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13121;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13277;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12063;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1352;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1675;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2140;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12759;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12779;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1908;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12451;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12839;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1938;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12929;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12333;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12609;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1816;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12819;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11545;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13141;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m54;
        /// <summary>
        /// The runtime calls this explicit static constructor at most once, on the first access to
        /// any static member of the class. Each field is null until its own line here runs, so a
        /// field read inside this constructor before its assignment would still be null. If any
        /// atom constructor throws, the runtime wraps the error in TypeInitializationException, and
        /// every later access to the class throws as well. The whole table then becomes unusable,
        /// not just the one field.
        /// </summary>
        static Mappings() {
            // Every integer literal here carries the L suffix, so the value reaches the
            // IntegerAtom constructor as a 64-bit long. The values run from 0 up to 6153, far
            // inside that range, so nothing is narrowed or overflows.
            m3190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6153L);
            z13131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2052L);
            // String atoms are built straight from the literal text, so the stored value is
            // exactly what is written between the double quotes, including any dots or single
            // quotes inside it.
            z11779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values");
            m3180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4105L);
            z13287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2055L);
            // DeleteSubKey here, like SetValue, GetValue, DeleteValue, OpenSubKey and Close
            // further down, is a bare member name stored as its own atom. Nothing in this class
            // says which type each name belongs to.
            z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteSubKey");
            m3210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2057L);
            m3364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2058L);
            z12829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1044L);
            m3238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2060L);
            // z1261 holds 0. Together with m154 (1), z1247 (16) and z12849 (22), it is one of only
            // four integer values below 1025. Every other integer here lies between 1025 and 6153.
            z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
            z133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
            m3306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2064L);
            // NextElement, NextValue and, further down, HasMoreValues are separate name atoms with
            // different text. Code that matches against one of them will not match the others.
            m2240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextElement");
            m1464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("type");
            m3200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5129L);
            z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16L);
            z11653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetValue");
            // RegKeyEnumByteArray belongs to a family of similar names: RegKeyEnumerator,
            // RegKeyEnum, RegKeyEnumString and RegKeyEnumInt. Each is a distinct atom, and
            // RegKeyEnum is a prefix of the others but is not equal to any of them.
            z12051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumByteArray");
            // The single quotes inside this literal are part of the stored value, so the atom's
            // text starts and ends with a quote character. The text ends in USERS_ROOT, while
            // z11751 below ends in USER_ROOT. The two differ by one letter and are separate atoms.
            z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
            z12849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(22L);
            z12899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2074L);
            m2254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextValue");
            m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
            m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumerator");
            m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimToSize");
            // Users appears twice: plain here, and inside the quoted dotted name held by m1764.
            // These are separate atoms whose texts are not equal.
            z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");
            z11543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
            // ClassesRoot follows the same pattern as Users. The plain word is here, and m1308
            // holds the quoted dotted name that ends in it, so each form needs its own field.
            m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassesRoot");
            z1691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveBeginEndQuotes");
            // Namespace parts are kept one word per atom: Windows, Forms, System, IO and Win32.
            // They sit alongside full dotted names such as System.Windows.Forms.InputLanguage and
            // System.IO.Path, which are separate atoms with longer text.
            z12331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
            // This is one of the RegType_ names. The others are RegType_DWord_Little_Endian,
            // RegType_DWord, RegType_Expand_Sz, RegType_Binary, RegType_Multi_Sz,
            // RegType_Resourse_List, RegType_Sz, RegType_DWord_Big_Endian and RegType_Link. Each
            // literal is stored exactly as spelled here.
            m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_None");
            // Delegate-related names are kept as separate atoms: System.Delegate here, plus
            // System.MulticastDelegate, the bare word Delegate, and the member names
            // DynamicInvoke, GetInvocationList, Target and Method. Method with a capital M and
            // method in lowercase are two different values.
            m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Delegate");
            // The Type_ names are a second family beside the RegType_ ones: Type_None,
            // Type_String, Type_Binary, Type_DWord and Type_Expand_String. Nothing in this class
            // links a Type_ name to its RegType_ counterpart.
            m2020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_Expand_String");
            z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
            m1918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord_Little_Endian");
            m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
            z11311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Registry");
            m2042 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_String");
            z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
            // BaseStream.Position keeps a whole member path in one atom. BaseStream, Position,
            // Seek and BaseStream.Seek also exist as separate atoms, so the dotted and undotted
            // forms never compare equal.
            z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
            // The full name System.Collections.ArrayList sits beside many bare member names. These
            // include Capacity, TrimToSize, AddRange, GetRange, RemoveRange, Insert, Clone, Count
            // and Clear, and each member name is a separate atom.
            z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ArrayList");
            // Seven string values share the temp_ prefix: temp_ArrayList, temp_Long,
            // temp_BinaryReader, temp_Int64, temp_Int, temp_Int64A and temp_Int64B. Their only
            // difference from the other string atoms is their text.
            m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ArrayList");
            z1601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path");
            m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord");
            // Input-language names form another group: InstalledInputLanguages here, plus
            // CurrentInputLanguage, InputLanguage, GetInstalledLanguages, Culture, CompareInfo and
            // LCID. They are plain string atoms with no numeric value attached.
            m2490 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstalledInputLanguages");
            z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveTrailingSlash");
            z1437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ICollection");
            // Lowercase single words such as method, type, write, int and long are stored as
            // typed. Because string comparison is case sensitive by default, method here and
            // Method, held by z11143, are different values.
            z11465 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
            z12315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
            z12287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.InputLanguage");
            // java.lang.String and System.String are both kept, as two atoms with different text.
            // The same holds for com.ms.lang.RegKey and Microsoft.Win32.RegistryKey further down.
            z11573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
            m2364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GC");
            z13325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2068L);
            z13335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2070L);
            m2332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
            z1591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.SeekOrigin");
            m1858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsString");
            m564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeekOrigin");
            z1387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
            // System.Int64 and System.Int32 are held apart from the keywords long (m586) and int
            // (m128). A keyword and its full type name are never the same atom here.
            m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int64");
            z11751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
            m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Win32");
            z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Long");
            z11307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
            z12031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_None");
            m1928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Expand_Sz");
            m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DynamicInvoke");
            z11441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetValue");
            m1998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_Binary");
            z12009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_DWord");
            z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInts");
            z12337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Compare");
            z1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyInto");
            m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Capacity");
            m1440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int32");
            m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
            m1888 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Binary");
            m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetIntArray");
            z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_BinaryReader");
            // m3258 holds 4108, one of the 4100 to 4108 group alongside m3180 (4105) and z13141
            // (4100). The field names share no pattern with these values.
            m3258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4108L);
            m1764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.Users'");
            m1752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
            z1415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("write");
            m1790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnum");
            z11387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumValue");
            z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft");
            // z12579 through z12649 hold the consecutive values 1025 to 1029. Later, z12659 holds
            // 1030 but z12669 holds 1043, so neighbouring names do not mean neighbouring values.
            z12579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1025L);
            z12599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1026L);
            z12619 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1027L);
            z12629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1028L);
            z12649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1029L);
            // m3170 (3081), m3374 (3082) and m3248 (3084) are interleaved here with z12729 (1032)
            // and z12909 (1034). Assignment order says nothing about the size of a value.
            m3170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3081L);
            m3374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3082L);
            z12729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1032L);
            m3248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3084L);
            z12909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1034L);
            z12699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1035L);
            z12709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1036L);
            z12739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1037L);
            z12749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1038L);
            // This is the unquoted dotted name. The quoted strings in z11763, z11543, z11751,
            // z11307 and m1466 begin with the same characters after their opening quote, but none
            // of them equals this value.
            z11567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.lang.RegKey");
            m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
            z12789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1041L);
            z12799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1042L);
            m1948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Multi_Sz");
            z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
            z1559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64");
            z13345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1046L);
            m1830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsBinary");
            z12859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1048L);
            z12869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1049L);
            z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
            z12879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1051L);
            z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToIntArray");
            z12919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1053L);
            z1469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.BinaryReader");
            z12939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1055L);
            m1844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDWord");
            z12949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1058L);
            m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream");
            z12889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1060L);
            z12689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1061L);
            m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int");
            m2336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareInfo");
            z12659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1030L);
            m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Seek");
            z12679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1033L);
            m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveRange");
            m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Copy");
            m2416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCID");
            m1968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Resourse_List");
            m518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadInput");
            m1802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
            // The quoted dotted form for ClassesRoot pairs with m1312 above. Like every quoted
            // entry here, its first and last characters are single quotes.
            m1308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
            z11587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSubKey");
            z11209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MulticastDelegate");
            z1633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetExtension");
            z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
            z12213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasMoreValues");
            m562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
            // The quoted name ending in getRootKey starts its last segment with a lowercase g.
            // Comparing it with the text GetRootKey would fail under default case-sensitive
            // comparison.
            m1466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.getRootKey'");
            m586 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long");
            z12639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1050L);
            z12569 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1052L);
            m128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
            m1412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
            z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
            z12769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1057L);
            m3160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2067L);
            z11143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
            z12809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1062L);
            m616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Combine");
            z12719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1031L);
            z12335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Culture");
            z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
            m2334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentInputLanguage");
            // z12589 holds 1069 and is set after z12719 (1031) and before z12669 (1043). Values
            // inside the 1025 to 1078 band are assigned in no numeric order, so finding a value
            // means searching for it, not counting along.
            z12589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1069L);
            m1130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInvocationList");
            z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64B");
            z1583 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64A");
            z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Win32.RegistryKey");
            z12669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1043L);
            // Exception type names are kept in full, as System.MulticastNotSupportedException here
            // and System.Exception below. Each includes its namespace prefix as part of one atom.
            z11277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MulticastNotSupportedException");
            z12559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1078L);
            m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
            z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
            z12183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
            z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Target");
            // Collect and GC are two separate atoms. The dotted name GC.Collect is not stored, so
            // any code that needs it has to join these two values itself.
            z12365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collect");
            z13121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3076L);
            z13277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3079L);
            z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delegate");
            z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
            m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Sz");
            z12063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyValue");
            m1352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteValue");
            z1675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsValidFileChar");
            // CurrentUser is the plain word, and m1752 holds the quoted dotted name ending in it.
            // These two forms are not equal.
            z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentUser");
            m2140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumString");
            z12759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1039L);
            z12779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1040L);
            z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
            m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord_Big_Endian");
            z12451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInstalledLanguages");
            z12839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1045L);
            m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
            m2096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumInt");
            z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertElements");
            m1938 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Link");
            z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
            z12929 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1054L);
            // The quoted LocalMachine name pairs with z11545 below, which holds the bare word. It
            // also sits beside z11543, whose quoted text ends in LOCALMACHINE_ROOT in capitals, so
            // each of the three texts differs from the others.
            m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
            m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
            z12333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InputLanguage");
            z12609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1059L);
            m1816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
            m96 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
            z12819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1063L);
            z11545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalMachine");
            // z13141 holds 4100, the smallest value in the 4100 to 4108 group. Like the other
            // integers, the value comes only from this literal, not from the field's name.
            z13141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4100L);
            // m54 is the last assignment. A new field added to the declarations above also needs
            // its own line in this constructor, or it stays null for every reader.
            m54 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRange");
        }
    }
}
