
/*
 * Builds a shared table of s-expression atoms: public static StringAtom and IntegerAtom fields,
 * which the static constructor below fills with one new atom per field, made from a string or
 * integer literal. Other code reads these atoms through the class name instead of making its own,
 * so every reader gets the same atom objects. The fields hold null until the static constructor
 * runs, and the runtime runs it at most once, before the first access to any static member of the
 * class. The string literals mix full dotted type names, single name segments, member names,
 * quoted dotted paths and short identifiers.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_sfo_pckfdu00_nmtq { 
	/// <summary> This class is not part of the maps, it holds all
	/// the symbols required by the maps.
	/// </summary>
	public class xxxxx
	{
		//@{ Symbols to be used
		public static StringAtom z13777;
		/// <summary>
		/// The constructor builds m154 from 1 and z1261 from 0. These are the two smallest integers
		/// in the table; the next smallest are z1247 with 16 and z12849 with 22.
		/// </summary>
		public static IntegerAtom m154;
		public static StringAtom m3724;
		public static IntegerAtom z1261;
		public static StringAtom z14865;
		public static StringAtom z1371;
		public static StringAtom m1928;
		public static StringAtom m1938;
		public static StringAtom m1918;
		/// <summary>
		/// The full name given to z12287 is also kept in pieces: m562, z12331, m2332 and z12333
		/// hold its four segments System, Windows, Forms and InputLanguage. The whole dotted form
		/// and the single segments sit side by side in this table as separate atoms.
		/// </summary>
		public static StringAtom z12287;
		public static StringAtom m562;
		public static StringAtom m4352;
		public static IntegerAtom z1247;
		/// <summary>
		/// The text for m1764 keeps single quote characters at both ends.
		/// Microsoft.Win32.Registry.Users has 30 characters, so the string has 32. z11765 holds
		/// Users with no quotes, and m1312 and m1308 form the same unquoted and quoted pair for
		/// ClassesRoot.
		/// </summary>
		public static StringAtom m1764;
		public static StringAtom m4174;
		public static StringAtom m1312;
		public static IntegerAtom z12849;
		public static StringAtom z12333;
		public static StringAtom z11277;
		public static StringAtom m1908;
		public static StringAtom m4892;
		public static StringAtom z11337;
		public static StringAtom m5146;
		public static StringAtom m3508;
		public static IntegerAtom z12929;
		public static StringAtom m1790;
		public static StringAtom m590;
		public static StringAtom m3480;
		public static StringAtom z12331;
		public static StringAtom m4228;
		public static StringAtom m74;
		public static IntegerAtom z12899;
		public static StringAtom z15191;
		public static StringAtom m1440;
		public static StringAtom z14073;
		public static StringAtom m3766;
		public static StringAtom z11307;
		/// <summary>
		/// These four IntegerAtom fields are declared together and receive 3079, 3081, 3082 and
		/// 3084. Other values near them sit in fields declared elsewhere, such as z13121 with 3076,
		/// so where a field is declared says nothing about its value.
		/// </summary>
		public static IntegerAtom z13277;
		public static StringAtom m1844;
		public static IntegerAtom m3170;
		public static IntegerAtom m3374;
		public static IntegerAtom m3248;
		public static StringAtom z1601;
		public static StringAtom m1116;
		public static StringAtom m4164;
		public static StringAtom m3682;
		public static StringAtom z133;
		public static StringAtom z1633;
		public static StringAtom z113;
		public static StringAtom m1778;
		public static StringAtom z11753;
		public static StringAtom z1275;
		public static StringAtom z11567;
		public static StringAtom z13435;
		public static StringAtom z15161;
		public static StringAtom m1802;
		public static StringAtom z153;
		public static StringAtom z11751;
		public static StringAtom z11573;
		public static StringAtom m1898;
		public static StringAtom z12063;
		public static StringAtom z11763;
		public static StringAtom z11387;
		public static StringAtom m88;
		public static StringAtom z11653;
		public static StringAtom z14487;
		public static IntegerAtom m3190;
		public static StringAtom z11309;
		public static StringAtom z14001;
		public static StringAtom z14325;
		public static StringAtom z14283;
		public static StringAtom z12051;
		public static StringAtom m1466;
		public static StringAtom m1308;
		public static StringAtom m1310;
		public static StringAtom z1469;
		public static StringAtom z1585;
		public static StringAtom z1583;
		public static StringAtom m1352;
		public static StringAtom z1557;
		public static StringAtom m4818;
		public static IntegerAtom z13121;
		public static StringAtom m188;
		public static StringAtom z1317;
		/// <summary>
		/// A run of IntegerAtom fields starts here with 1025 and rises by one through z12719 with
		/// 1031. Values inside that range are also stored in fields declared much later: 1032 goes
		/// to z12729 and 1033 to z12679.
		/// </summary>
		public static IntegerAtom z12579;
		public static IntegerAtom z12599;
		public static IntegerAtom z12619;
		public static IntegerAtom z12629;
		public static IntegerAtom z12649;
		public static IntegerAtom z12659;
		public static IntegerAtom z12719;
		public static StringAtom m586;
		public static StringAtom z11143;
		/// <summary>
		/// The digits in a field's name do not follow its value: z12909 receives 1034, while
		/// z12699, declared next, receives 1035.
		/// </summary>
		public static IntegerAtom z12909;
		public static IntegerAtom z12699;
		public static IntegerAtom z12709;
		public static IntegerAtom z12739;
		public static IntegerAtom z12749;
		public static IntegerAtom z12759;
		public static IntegerAtom z12779;
		public static IntegerAtom z12789;
		public static IntegerAtom z12799;
		public static StringAtom z14443;
		public static IntegerAtom z12829;
		public static StringAtom z1437;
		public static IntegerAtom z13345;
		public static StringAtom z12183;
		public static IntegerAtom z12869;
		public static IntegerAtom z12639;
		public static IntegerAtom z12879;
		public static StringAtom m4294;
		public static StringAtom z14463;
		public static StringAtom m54;
		public static IntegerAtom z12939;
		public static StringAtom z1153;
		public static StringAtom z11765;
		public static IntegerAtom z12949;
		public static IntegerAtom z12609;
		public static StringAtom m1888;
		public static IntegerAtom z12689;
		public static IntegerAtom z12809;
		public static IntegerAtom z12819;
		public static StringAtom z11779;
		public static StringAtom z1219;
		/// <summary>
		/// z12729 receives 1032, the value missing from the run of consecutive integers declared
		/// earlier, even though it is declared apart from that run.
		/// </summary>
		public static IntegerAtom z12729;
		public static StringAtom z11441;
		public static StringAtom m3754;
		public static StringAtom z14087;
		public static StringAtom m2316;
		public static StringAtom z14085;
		public static StringAtom z13463;
		public static StringAtom z11543;
		public static StringAtom z12365;
		public static StringAtom m1102;
		public static StringAtom z1691;
		public static IntegerAtom z12839;
		public static StringAtom z1559;
		public static IntegerAtom z12859;
		public static IntegerAtom z13141;
		public static StringAtom m2364;
		public static IntegerAtom z12569;
		/// <summary>
		/// Several fields hold identifiers that begin with temp_: m170, z1559, z1583, z1585, z1557,
		/// z1581 and m146. These are plain string atoms like the rest, with nothing that sets them
		/// apart.
		/// </summary>
		public static StringAtom m170;
		public static IntegerAtom m3180;
		public static StringAtom m4086;
		public static IntegerAtom m3258;
		public static IntegerAtom z12769;
		public static StringAtom m3464;
		public static IntegerAtom z12889;
		public static StringAtom m2332;
		/// <summary>
		/// The table keeps both spellings of some types: m560 holds System.Int64 and m586 holds
		/// long, and m1440 holds System.Int32 and m128 holds int.
		/// </summary>
		public static StringAtom m560;
		public static StringAtom m1948;
		public static StringAtom z12213;
		public static IntegerAtom z12589;
		public static StringAtom m1412;
		public static StringAtom z11209;
		public static StringAtom z12335;
		public static StringAtom m3696;
		public static StringAtom m3668;
		public static IntegerAtom z12559;
		public static StringAtom z12451;
		public static StringAtom m1016;
		public static IntegerAtom z12919;
		public static StringAtom m2336;
		public static StringAtom m304;
		public static StringAtom z1481;
		public static StringAtom m1544;
		public static StringAtom z1113;
		public static StringAtom z1565;
		public static StringAtom m2096;
		public static StringAtom m2416;
		public static StringAtom m1752;
		public static StringAtom m2334;
		public static StringAtom z1589;
		public static StringAtom m480;
		public static StringAtom z15181;
		public static StringAtom m320;
		public static IntegerAtom z12669;
		public static StringAtom m4488;
		public static StringAtom z1581;
		public static StringAtom z12315;
		public static StringAtom m344;
		public static StringAtom m128;
		public static StringAtom m564;
		public static StringAtom m4500;
		public static StringAtom z1387;
		public static StringAtom m616;
		public static StringAtom z11059;
		public static StringAtom m4416;
		public static StringAtom m2254;
		public static StringAtom z13401;
		/// <summary>
		/// z12679 receives 1033. Together with z12729 it fills the gap between z12719 with 1031 and
		/// z12909 with 1034.
		/// </summary>
		public static IntegerAtom z12679;
		public static StringAtom m4062;
		public static StringAtom m1968;
		public static StringAtom m2042;
		public static StringAtom z11157;
		public static StringAtom z1415;
		public static StringAtom m2240;
		public static StringAtom z11199;
		public static StringAtom m1978;
		public static StringAtom z1203;
		public static StringAtom z12009;
		public static StringAtom m4866;
		public static StringAtom z1561;
		public static StringAtom m2140;
		public static StringAtom z13639;
		public static IntegerAtom z13287;
		public static IntegerAtom m3210;
		public static IntegerAtom m3364;
		public static IntegerAtom m3238;
		public static StringAtom m1998;
		public static IntegerAtom m3306;
		public static StringAtom z11465;
		public static IntegerAtom m3160;
		public static IntegerAtom z13325;
		public static IntegerAtom z13335;
		public static StringAtom z13767;
		public static StringAtom z13465;
		public static StringAtom m3494;
		public static StringAtom z1615;
		public static StringAtom z14475;
		public static StringAtom z14765;
		public static StringAtom m1464;
		public static StringAtom z13599;
		public static StringAtom m3710;
		public static StringAtom m526;
		public static StringAtom z13653;
		public static StringAtom z14063;
		public static StringAtom z1707;
		public static StringAtom z11545;
		public static StringAtom m1830;
		public static StringAtom m4088;
		public static IntegerAtom m3200;
		public static StringAtom z12337;
		public static StringAtom m1958;
		public static StringAtom m96;
		public static IntegerAtom z13131;
		public static StringAtom z15171;
		public static StringAtom z11295;
		public static StringAtom m2020;
		public static StringAtom m4366;
		public static StringAtom m146;
		public static StringAtom m2490;
		public static StringAtom m4380;
		public static StringAtom z11587;
		public static StringAtom z14337;
		public static StringAtom z1591;
		public static StringAtom m1170;
		public static StringAtom m518;
		public static StringAtom m4398;
		public static StringAtom z12031;
		public static StringAtom z1563;
		public static StringAtom m384;
		public static StringAtom m3548;
		public static StringAtom m1816;
		public static StringAtom z11323;
		public static StringAtom m1130;
		public static StringAtom m1858;
		public static StringAtom z1675;
		/// <summary>
		/// z11311 is the last field, and it is also the last one the constructor assigns. The
		/// constructor assigns the fields in the same order they are declared.
		/// </summary>
		public static StringAtom z11311;
		//@}
	
		static xxxxx() {
			//@{
			z13777 = new StringAtom("Commit");
			// Each assignment in this constructor passes a literal to a new atom and never reads
			// another field of this class, so no assignment depends on an earlier one. If any atom
			// constructor throws, the static constructor fails as a whole, and every later access
			// to the class throws a TypeInitializationException.
			m154 = new IntegerAtom(1);
			m3724 = new StringAtom("SetComplete");
			// z1261 gets 0, which means a zero value is stored as its own atom instead of being
			// left as null in the field.
			z1261 = new IntegerAtom(0);
			z14865 = new StringAtom("DirectCaller");
			z1371 = new StringAtom("ToIntArray");
			m1928 = new StringAtom("RegType_Expand_Sz");
			m1938 = new StringAtom("RegType_Link");
			m1918 = new StringAtom("RegType_DWord_Little_Endian");
			z12287 = new StringAtom("System.Windows.Forms.InputLanguage");
			m562 = new StringAtom("System");
			m4352 = new StringAtom("CreatePropertyByPosition");
			z1247 = new IntegerAtom(16);
			m1764 = new StringAtom("'Microsoft.Win32.Registry.Users'");
			m4174 = new StringAtom("System.EnterpriseServices.SecurityCallers");
			m1312 = new StringAtom("ClassesRoot");
			z12849 = new IntegerAtom(22);
			z12333 = new StringAtom("InputLanguage");
			z11277 = new StringAtom("System.MulticastNotSupportedException");
			m1908 = new StringAtom("RegType_DWord_Big_Endian");
			m4892 = new StringAtom("OriginalCaller");
			z11337 = new StringAtom("DeleteSubKey");
			m5146 = new StringAtom("System.Windows.Forms.DragDropEffects");
			m3508 = new StringAtom("DeactivateOnReturn");
			z12929 = new IntegerAtom(1054);
			m1790 = new StringAtom("RegKeyEnum");
			m590 = new StringAtom("BaseStream.Seek");
			m3480 = new StringAtom("EnableCommit");
			z12331 = new StringAtom("Windows");
			m4228 = new StringAtom("System.EnterpriseServices.SecurityIdentity");
			m74 = new StringAtom("Capacity");
			z12899 = new IntegerAtom(2074);
			z15191 = new StringAtom("None");
			m1440 = new StringAtom("System.Int32");
			z14073 = new StringAtom("System.EnterpriseServices.SecurityCallContext");
			m3766 = new StringAtom("TransactionVote");
			// The quoted form again: z11307 keeps its single quotes around a dotted path. z11567
			// below holds com.ms.lang.RegKey without quotes, and m1466 holds a quoted path that
			// ends in getRootKey.
			z11307 = new StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
			z13277 = new IntegerAtom(3079);
			m1844 = new StringAtom("IsDWord");
			m3170 = new IntegerAtom(3081);
			m3374 = new IntegerAtom(3082);
			m3248 = new IntegerAtom(3084);
			z1601 = new StringAtom("System.IO.Path");
			m1116 = new StringAtom("Equals");
			m4164 = new StringAtom("IsUserInRole");
			m3682 = new StringAtom("IsInTransaction");
			z133 = new StringAtom("Add");
			z1633 = new StringAtom("GetExtension");
			z113 = new StringAtom("System.Collections.ArrayList");
			m1778 = new StringAtom("RegKeyEnumerator");
			z11753 = new StringAtom("CurrentUser");
			z1275 = new StringAtom("Insert");
			z11567 = new StringAtom("com.ms.lang.RegKey");
			z13435 = new StringAtom("com.ms.com._Guid");
			z15161 = new StringAtom("DragDropEffects");
			m1802 = new StringAtom("Name");
			z153 = new StringAtom("AddRange");
			z11751 = new StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
			// java.lang.String is kept as a separate atom from z1387, which is built from
			// System.String further down.
			z11573 = new StringAtom("java.lang.String");
			m1898 = new StringAtom("RegType_DWord");
			z12063 = new StringAtom("KeyValue");
			z11763 = new StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
			z11387 = new StringAtom("GetEnumValue");
			m88 = new StringAtom("Clone");
			z11653 = new StringAtom("SetValue");
			z14487 = new StringAtom("PropertyReleaseMode");
			m3190 = new IntegerAtom(6153);
			z11309 = new StringAtom("Microsoft");
			z14001 = new StringAtom("ActivityId");
			z14325 = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
			z14283 = new StringAtom("System.EnterpriseServices.SharedProperty");
			z12051 = new StringAtom("RegKeyEnumByteArray");
			m1466 = new StringAtom("'com.ms.lang.RegKey.getRootKey'");
			m1308 = new StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
			m1310 = new StringAtom("Win32");
			z1469 = new StringAtom("System.IO.BinaryReader");
			// z1585 and z1583 differ only in their final letter, B and A, and z1559 holds the same
			// text without that letter.
			z1585 = new StringAtom("temp_Int64B");
			z1583 = new StringAtom("temp_Int64A");
			m1352 = new StringAtom("DeleteValue");
			z1557 = new StringAtom("temp_BinaryReader");
			m4818 = new StringAtom("com.ms.mtx.SecurityCaller");
			z13121 = new IntegerAtom(3076);
			m188 = new StringAtom("GetIntArray");
			z1317 = new StringAtom("Clear");
			z12579 = new IntegerAtom(1025);
			z12599 = new IntegerAtom(1026);
			z12619 = new IntegerAtom(1027);
			z12629 = new IntegerAtom(1028);
			z12649 = new IntegerAtom(1029);
			z12659 = new IntegerAtom(1030);
			z12719 = new IntegerAtom(1031);
			// m586 holds the keyword long, while z1581 holds temp_Long, another string built on
			// the same word.
			m586 = new StringAtom("long");
			z11143 = new StringAtom("Method");
			z12909 = new IntegerAtom(1034);
			z12699 = new IntegerAtom(1035);
			z12709 = new IntegerAtom(1036);
			z12739 = new IntegerAtom(1037);
			z12749 = new IntegerAtom(1038);
			z12759 = new IntegerAtom(1039);
			z12779 = new IntegerAtom(1040);
			z12789 = new IntegerAtom(1041);
			z12799 = new IntegerAtom(1042);
			z14443 = new StringAtom("Group");
			z12829 = new IntegerAtom(1044);
			z1437 = new StringAtom("System.Collections.ICollection");
			z13345 = new IntegerAtom(1046);
			z12183 = new StringAtom("System.Exception");
			z12869 = new IntegerAtom(1049);
			z12639 = new IntegerAtom(1050);
			z12879 = new IntegerAtom(1051);
			m4294 = new StringAtom("Value");
			z14463 = new StringAtom("PropertyLockMode");
			m54 = new StringAtom("GetRange");
			z12939 = new IntegerAtom(1055);
			z1153 = new StringAtom("Count");
			z11765 = new StringAtom("Users");
			z12949 = new IntegerAtom(1058);
			z12609 = new IntegerAtom(1059);
			m1888 = new StringAtom("RegType_Binary");
			z12689 = new IntegerAtom(1061);
			z12809 = new IntegerAtom(1062);
			z12819 = new IntegerAtom(1063);
			z11779 = new StringAtom("Values");
			z1219 = new StringAtom("InsertElements");
			// This is where 1032 is assigned to z12729; the surrounding lines assign unrelated
			// strings, so the order of the integers here does not follow their values.
			z12729 = new IntegerAtom(1032);
			z11441 = new StringAtom("GetValue");
			m3754 = new StringAtom("System.EnterpriseServices.TransactionVote");
			z14087 = new StringAtom("Callers");
			m2316 = new StringAtom("Copy");
			z14085 = new StringAtom("SecurityCallContext");
			z13463 = new StringAtom("EnterpriseServices");
			z11543 = new StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
			z12365 = new StringAtom("Collect");
			m1102 = new StringAtom("DynamicInvoke");
			z1691 = new StringAtom("RemoveBeginEndQuotes");
			z12839 = new IntegerAtom(1045);
			z1559 = new StringAtom("temp_Int64");
			z12859 = new IntegerAtom(1048);
			z13141 = new IntegerAtom(4100);
			// GC and Collect are stored as two separate atoms, m2364 and z12365. No atom holds
			// them joined into a single dotted name.
			m2364 = new StringAtom("GC");
			z12569 = new IntegerAtom(1052);
			m170 = new StringAtom("temp_Int");
			m3180 = new IntegerAtom(4105);
			m4086 = new StringAtom("CurrentCall");
			m3258 = new IntegerAtom(4108);
			z12769 = new IntegerAtom(1057);
			m3464 = new StringAtom("ContextUtil");
			z12889 = new IntegerAtom(1060);
			m2332 = new StringAtom("Forms");
			m560 = new StringAtom("System.Int64");
			m1948 = new StringAtom("RegType_Multi_Sz");
			z12213 = new StringAtom("HasMoreValues");
			z12589 = new IntegerAtom(1069);
			m1412 = new StringAtom("Flush");
			z11209 = new StringAtom("System.MulticastDelegate");
			z12335 = new StringAtom("Culture");
			m3696 = new StringAtom("IsSecurityEnabled");
			m3668 = new StringAtom("IsCallerInRole");
			z12559 = new IntegerAtom(1078);
			z12451 = new StringAtom("GetInstalledLanguages");
			m1016 = new StringAtom("System.Delegate");
			z12919 = new IntegerAtom(1053);
			m2336 = new StringAtom("CompareInfo");
			m304 = new StringAtom("RemoveRange");
			z1481 = new StringAtom("Position");
			m1544 = new StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
			z1113 = new StringAtom("CopyInto");
			z1565 = new StringAtom("Current");
			m2096 = new StringAtom("RegKeyEnumInt");
			m2416 = new StringAtom("LCID");
			m1752 = new StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
			m2334 = new StringAtom("CurrentInputLanguage");
			// The dotted member paths BaseStream.Position and BaseStream.Seek, in z1589 and m590,
			// exist alongside the single words BaseStream, Position and Seek, in m480, z1481 and
			// z1561.
			z1589 = new StringAtom("BaseStream.Position");
			m480 = new StringAtom("BaseStream");
			z15181 = new StringAtom("Move");
			m320 = new StringAtom("System.Void");
			z12669 = new IntegerAtom(1043);
			m4488 = new StringAtom("Process");
			z1581 = new StringAtom("temp_Long");
			z12315 = new StringAtom("Array");
			m344 = new StringAtom("TrimToSize");
			m128 = new StringAtom("int");
			m564 = new StringAtom("SeekOrigin");
			m4500 = new StringAtom("Standard");
			z1387 = new StringAtom("System.String");
			m616 = new StringAtom("Combine");
			z11059 = new StringAtom("Delegate");
			m4416 = new StringAtom("CreatePropertyGroup");
			m2254 = new StringAtom("NextValue");
			z13401 = new StringAtom("System.EnterpriseServices.ContextUtil");
			z12679 = new IntegerAtom(1033);
			m4062 = new StringAtom("Convert");
			m1968 = new StringAtom("RegType_Resourse_List");
			m2042 = new StringAtom("Type_String");
			z11157 = new StringAtom("Target");
			// z1415 holds write in lower case, while other member names here, such as Read in
			// m526, start with a capital letter; each atom stores its literal exactly as written.
			z1415 = new StringAtom("write");
			m2240 = new StringAtom("NextElement");
			z11199 = new StringAtom("Remove");
			m1978 = new StringAtom("RegType_Sz");
			z1203 = new StringAtom("GetInts");
			z12009 = new StringAtom("Type_DWord");
			m4866 = new StringAtom("AccountName");
			z1561 = new StringAtom("Seek");
			m2140 = new StringAtom("RegKeyEnumString");
			z13639 = new StringAtom("Transaction");
			z13287 = new IntegerAtom(2055);
			m3210 = new IntegerAtom(2057);
			m3364 = new IntegerAtom(2058);
			m3238 = new IntegerAtom(2060);
			m1998 = new StringAtom("Type_Binary");
			m3306 = new IntegerAtom(2064);
			// z11465 holds method in lower case and z11143 holds Method. They are distinct atoms
			// whose text differs only in the case of the first letter.
			z11465 = new StringAtom("method");
			m3160 = new IntegerAtom(2067);
			z13325 = new IntegerAtom(2068);
			z13335 = new IntegerAtom(2070);
			z13767 = new StringAtom("Abort");
			z13465 = new StringAtom("DisableCommit");
			m3494 = new StringAtom("ContextId");
			z1615 = new StringAtom("Path");
			z14475 = new StringAtom("SetGet");
			z14765 = new StringAtom("com.ms.com.Variant");
			// m1464 holds type and m1816 holds Type, another pair of atoms that differ only in the
			// case of the first letter.
			m1464 = new StringAtom("type");
			z13599 = new StringAtom("GetNamedProperty");
			m3710 = new StringAtom("SetAbort");
			m526 = new StringAtom("Read");
			z13653 = new StringAtom("TransactionId");
			z14063 = new StringAtom("ToInt32");
			z1707 = new StringAtom("RemoveTrailingSlash");
			z11545 = new StringAtom("LocalMachine");
			m1830 = new StringAtom("IsBinary");
			m4088 = new StringAtom("GetEnumerator");
			m3200 = new IntegerAtom(5129);
			z12337 = new StringAtom("Compare");
			m1958 = new StringAtom("RegType_None");
			m96 = new StringAtom("System.Object");
			z13131 = new IntegerAtom(2052);
			z15171 = new StringAtom("Link");
			// z11295 holds the full dotted name Microsoft.Win32.RegistryKey. The segments
			// Microsoft, Win32 and Registry are stored separately in z11309, m1310 and z11311, and
			// no single-segment atom holds RegistryKey.
			z11295 = new StringAtom("Microsoft.Win32.RegistryKey");
			m2020 = new StringAtom("Type_Expand_String");
			m4366 = new StringAtom("Property");
			m146 = new StringAtom("temp_ArrayList");
			m2490 = new StringAtom("InstalledInputLanguages");
			m4380 = new StringAtom("PropertyByPosition");
			z11587 = new StringAtom("OpenSubKey");
			z14337 = new StringAtom("CreateProperty");
			z1591 = new StringAtom("System.IO.SeekOrigin");
			m1170 = new StringAtom("GetHashCode");
			m518 = new StringAtom("ReadInput");
			m4398 = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
			z12031 = new StringAtom("Type_None");
			z1563 = new StringAtom("IO");
			m384 = new StringAtom("ToString");
			m3548 = new StringAtom("MyTransactionVote");
			m1816 = new StringAtom("Type");
			z11323 = new StringAtom("Close");
			m1130 = new StringAtom("GetInvocationList");
			m1858 = new StringAtom("IsString");
			z1675 = new StringAtom("IsValidFileChar");
			// This last assignment sets z11311 to Registry, which completes the set of segments
			// for the Microsoft.Win32 names stored earlier in the table.
			z11311 = new StringAtom("Registry");
			//@}
		}
	}
}
