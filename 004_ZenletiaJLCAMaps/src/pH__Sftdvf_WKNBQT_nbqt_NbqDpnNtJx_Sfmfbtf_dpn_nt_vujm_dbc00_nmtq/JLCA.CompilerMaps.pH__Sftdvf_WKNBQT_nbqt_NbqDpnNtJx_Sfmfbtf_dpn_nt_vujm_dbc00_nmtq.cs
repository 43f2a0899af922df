/*
 * Declares one class, xxxxx, that holds a table of shared constant atoms. Each public static field
 * holds one StringAtom or IntegerAtom built from a literal. The table includes .NET and com.ms
 * type names, their dotted segments, member names, culture-name strings, single-quoted qualified
 * names, and small integers that are mostly written in hex. The class has no methods, and no
 * initializer reads another field, so the order of the initializers has no effect on any value.
 * All initializers run before any field is first read, and each field then yields the same atom
 * instance to every reader. The fields are neither readonly nor const, so assigning to one
 * replaces the atom that every later reader sees.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_dbc00_nmtq {



	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	// WIN64

	public class xxxxx {
		/// <summary>
		/// The single quotes are part of the string's value, so m1544 holds the quote characters as
		/// well as the dotted name. It is a different string from the bare segment "LocalMachine"
		/// in z11545, and an exact comparison between the two never matches.
		/// </summary>
		static public StringAtom m1544 = new StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
		/// <summary>
		/// The interface name here differs from the class name in m7984 only by the leading "I"
		/// after the last dot, so each needs its own field and its own exact match.
		/// </summary>
		static public StringAtom m5698 = new StringAtom("System.Collections.IComparer");
		/// <summary>
		/// z1261 and m154 pass plain int literals, while the later IntegerAtom fields pass hex
		/// literals with an L suffix, which makes them long. Both forms compile, so the constructor
		/// accepts an int argument as well as a long one.
		/// </summary>
		static public IntegerAtom z1261 = new IntegerAtom(0);
		static public IntegerAtom m154 = new IntegerAtom(1);
		static public StringAtom z11545 = new StringAtom("LocalMachine");
		static public StringAtom m5348 = new StringAtom("DragAction");
		static public StringAtom m4164 = new StringAtom("IsUserInRole");
		/// <summary>
		/// Culture-name strings are scattered through the table rather than kept together, so they
		/// can't be found by position. Some are two letters, such as "nl" in z16835, and some add a
		/// region, such as "nl-BE" in z16745. Find them by value, not by where they sit.
		/// </summary>
		static public StringAtom z16825 = new StringAtom("da");
		static public StringAtom z16745 = new StringAtom("nl-BE");
		static public StringAtom m5738 = new StringAtom("Diagnostics");
		/// <summary>
		/// Two separately prefixed families sit side by side. "Type_DWord" here matches
		/// "RegType_DWord" in m1898, and "Type_Binary" in m1998 matches "RegType_Binary" in m1888.
		/// Each prefixed form is its own string and its own field.
		/// </summary>
		static public StringAtom z12009 = new StringAtom("Type_DWord");
		/// <summary>
		/// This field holds one string that contains a dot. It is the text of m480 "BaseStream",
		/// then ".", then z1481 "Position", all in a single atom rather than two. m590
		/// "BaseStream.Seek" is built the same way from m480 and z1561.
		/// </summary>
		static public StringAtom z1589 = new StringAtom("BaseStream.Position");
		static public StringAtom z1565 = new StringAtom("Current");
		static public StringAtom m7984 = new StringAtom("System.Collections.Comparer");
		static public StringAtom z15255 = new StringAtom("Alt");
		static public StringAtom m7430 = new StringAtom("Enqueue");
		static public StringAtom z18119 = new StringAtom("Enabled");
		/// <summary>
		/// The quoted text ends in "RemoveRanges", which is plural. The bare m304 holds
		/// "RemoveRange", singular. The two differ by more than the quotes, so neither can be made
		/// from the other by stripping or adding quote characters.
		/// </summary>
		static public StringAtom m6546 = new StringAtom("'System.Collections.ArrayList.RemoveRanges'");
		/// <summary>
		/// Worked value: 0x00000016L is 1*16 + 6 = 22. The value z1247 two lines below,
		/// 0x00000010L, is 16. The leading zeros change nothing; they only pad the literal to eight
		/// hex digits.
		/// </summary>
		static public IntegerAtom z12849 = new IntegerAtom(0x00000016L);
		/// <summary>
		/// The full name is the segment fields joined with dots. Tracing it: m562 "System" + "." +
		/// z12331 "Windows" + "." + m2332 "Forms" + "." + m5348 "DragAction" gives exactly this
		/// string. The table keeps both the joined name and each segment as separate atoms.
		/// </summary>
		static public StringAtom z15337 = new StringAtom("System.Windows.Forms.DragAction");
		static public IntegerAtom z1247 = new IntegerAtom(0x00000010L);
		static public StringAtom m5728 = new StringAtom("System.Diagnostics.EventLog");
		static public StringAtom m616 = new StringAtom("Combine");
		static public StringAtom z1633 = new StringAtom("GetExtension");
		static public StringAtom m1790 = new StringAtom("RegKeyEnum");
		static public StringAtom m5146 = new StringAtom("System.Windows.Forms.DragDropEffects");
		static public StringAtom m564 = new StringAtom("SeekOrigin");
		/// <summary>
		/// The hex IntegerAtoms fall into several ranges: 0x401–0x436, 0x804–0x81A, 0xC04–0xC0C,
		/// 0x1004–0x100C, plus 0x1409 and 0x1809. Worked value for this field: 0x1809 is 1*4096 +
		/// 8*256 + 9 = 6153.
		/// </summary>
		static public IntegerAtom m3190 = new IntegerAtom(0x00001809L);
		static public StringAtom m5308 = new StringAtom("MButton");
		static public StringAtom m4294 = new StringAtom("Value");
		static public StringAtom z16967 = new StringAtom("en-IE");
		static public StringAtom m7066 = new StringAtom("pl");
		static public StringAtom m5664 = new StringAtom("Sort");
		static public StringAtom m8094 = new StringAtom("AutoReset");
		/// <summary>
		/// The quoted com.ms.lang.RegKey root names are here and in z11307, z11543 and z11765, with
		/// the quotes kept in the value. Quoted Microsoft.Win32.Registry names, such as m1544,
		/// m1752, m1764 and m1308, sit in a separate family. Their bare final segments, such as
		/// z11753 "CurrentUser" and z11765's counterpart z11765 aside, z11765 "Users" in z11765's
		/// neighbour z11765, are held in other fields.
		/// </summary>
		static public StringAtom z11751 = new StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
		/// <summary>
		/// This lowercase word is separate from any capitalized form. Likewise "method" in z11465
		/// differs only in case from "Method" in z11143, and "type" in m1464 from "Type" in m1816.
		/// Under an exact, case-sensitive comparison each pair are two different strings, which is
		/// why each has its own field.
		/// </summary>
		static public StringAtom m6064 = new StringAtom("constructor");
		static public StringAtom m4366 = new StringAtom("Property");
		static public StringAtom z17401 = new StringAtom("RemoveIntArray");
		/// <summary>
		/// The full name splits into m562 "System", z13463 "EnterpriseServices" and m3464
		/// "ContextUtil", and each of those is also a field. Other System.EnterpriseServices names
		/// follow the same pattern, such as z14325 SharedPropertyGroup and m3754 TransactionVote.
		/// </summary>
		static public StringAtom z13401 = new StringAtom("System.EnterpriseServices.ContextUtil");
		static public StringAtom z14001 = new StringAtom("ActivityId");
		static public StringAtom z17531 = new StringAtom("QueuePop");
		static public StringAtom m304 = new StringAtom("RemoveRange");
		/// <summary>
		/// Both endian variants exist as separate strings, this one and m1908
		/// "RegType_DWord_Big_Endian". They share the prefix "RegType_DWord", which is itself the
		/// whole value of m1898. So a prefix test on "RegType_DWord" would match all three fields,
		/// and only an exact comparison tells them apart.
		/// </summary>
		static public StringAtom m1918 = new StringAtom("RegType_DWord_Little_Endian");
		static public StringAtom m6890 = new StringAtom("CultureTypes");
		static public StringAtom m7166 = new StringAtom("es");
		static public StringAtom z16845 = new StringAtom("et");
		static public StringAtom z13463 = new StringAtom("EnterpriseServices");
		static public StringAtom z16927 = new StringAtom("he");
		static public StringAtom m1958 = new StringAtom("RegType_None");
		static public StringAtom z12451 = new StringAtom("GetInstalledLanguages");
		static public StringAtom z16891 = new StringAtom("NeutralCultures");
		static public StringAtom z15191 = new StringAtom("None");
		static public StringAtom z13639 = new StringAtom("Transaction");
		static public StringAtom m5760 = new StringAtom("Error");
		static public StringAtom z18077 = new StringAtom("Interval");
		/// <summary>
		/// "com.ms.util.IntRanges" in m8666 is not a prefix of this value, because "Unsigned" comes
		/// between the shared package and "IntRanges". Its class name is a trailing part of this
		/// string, so a suffix test on "IntRanges" would match both, while an exact test would not.
		/// </summary>
		static public StringAtom m8640 = new StringAtom("com.ms.util.UnsignedIntRanges");
		static public StringAtom m5798 = new StringAtom("Information");
		static public StringAtom z12315 = new StringAtom("Array");
		static public IntegerAtom m3200 = new IntegerAtom(0x00001409L);
		/// <summary>
		/// The ArrayList name pairs with quoted member names such as m6350 IndexOf, z16269 Contains
		/// and z16595 Count. Those also exist bare, as z16351 "IndexOf", m6270 "Contains" and z1153
		/// "Count". Each quoted string is the full dotted path wrapped in single quotes, not just
		/// the bare word in quotes.
		/// </summary>
		static public StringAtom z113 = new StringAtom("System.Collections.ArrayList");
		static public StringAtom z16805 = new StringAtom("hr");
		static public StringAtom z15171 = new StringAtom("Link");
		static public StringAtom z13599 = new StringAtom("GetNamedProperty");
		static public StringAtom z16875 = new StringAtom("de-CH");
		static public StringAtom z11337 = new StringAtom("DeleteSubKey");
		static public StringAtom m3494 = new StringAtom("ContextId");
		static public StringAtom m7346 = new StringAtom("MoveIntArray");
		static public StringAtom z16705 = new StringAtom("af");
		static public StringAtom z15349 = new StringAtom("Cancel");
		static public StringAtom z15265 = new StringAtom("'com.ms.object.dragdrop.DragSession.CONTROL'");
		static public StringAtom m7086 = new StringAtom("ro");
		static public StringAtom z14765 = new StringAtom("com.ms.com.Variant");
		static public StringAtom m8092 = new StringAtom("'com.ms.util.Timer.getRepeat()'");
		static public StringAtom z13653 = new StringAtom("TransactionId");
		static public StringAtom m54 = new StringAtom("GetRange");
		static public StringAtom m3508 = new StringAtom("DeactivateOnReturn");
		/// <summary>
		/// The strings that start with "temp_" are ordinary identifier-shaped text: temp_Long here,
		/// plus z1557, m146, m170, z1559, and z1583 and z1585, which differ only by a trailing A or
		/// B. Every one is a distinct value.
		/// </summary>
		static public StringAtom z1581 = new StringAtom("temp_Long");
		static public StringAtom m590 = new StringAtom("BaseStream.Seek");
		static public StringAtom z13465 = new StringAtom("DisableCommit");
		/// <summary>
		/// Keyword spellings and full type names are kept as separate strings. "long" in m586 and
		/// "System.Int64" in m560 are different text, as are "int" in m128 and "System.Int32" in
		/// m1440, so each form needs its own exact match.
		/// </summary>
		static public StringAtom m320 = new StringAtom("System.Void");
		static public StringAtom z14475 = new StringAtom("SetGet");
		static public StringAtom m586 = new StringAtom("long");
		static public StringAtom z15283 = new StringAtom("KeyState");
		static public StringAtom m4866 = new StringAtom("AccountName");
		static public StringAtom z1557 = new StringAtom("temp_BinaryReader");
		static public StringAtom m1998 = new StringAtom("Type_Binary");
		static public StringAtom z13777 = new StringAtom("Commit");
		static public StringAtom z18133 = new StringAtom("remove_Disposed");
		static public StringAtom z16755 = new StringAtom("fr-BE");
		static public StringAtom m1102 = new StringAtom("DynamicInvoke");
		static public StringAtom z14325 = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		static public StringAtom m4086 = new StringAtom("CurrentCall");
		static public StringAtom m6076 = new StringAtom("FullName");
		static public StringAtom m4062 = new StringAtom("Convert");
		/// <summary>
		/// The underscore before Guid is part of the value, so this string does not equal a dotted
		/// name that ends in "Guid".
		/// </summary>
		static public StringAtom z13435 = new StringAtom("com.ms.com._Guid");
		static public StringAtom z16765 = new StringAtom("pt-BR");
		static public StringAtom z15359 = new StringAtom("Continue");
		static public StringAtom z1437 = new StringAtom("System.Collections.ICollection");
		static public StringAtom m6268 = new StringAtom("'com.ms.util.IntRanges.contains'");
		static public StringAtom z16775 = new StringAtom("bg");
		/// <summary>
		/// Worked value: 0x804 is 8*256 + 4 = 2052. The neighbours in this range climb to 0x81A,
		/// which is 2074, but not every step is present; 0x805 and 0x806, for example, have no
		/// field.
		/// </summary>
		static public IntegerAtom z13131 = new IntegerAtom(0x00000804L);
		static public StringAtom z11143 = new StringAtom("Method");
		static public IntegerAtom z13287 = new IntegerAtom(0x00000807L);
		static public StringAtom m6048 = new StringAtom("System.Diagnostics.FileVersionInfo");
		static public IntegerAtom m3364 = new IntegerAtom(0x0000080AL);
		static public StringAtom z12337 = new StringAtom("Compare");
		static public IntegerAtom m3238 = new IntegerAtom(0x0000080CL);
		static public StringAtom m1310 = new StringAtom("Win32");
		static public StringAtom m146 = new StringAtom("temp_ArrayList");
		static public StringAtom m1466 = new StringAtom("'com.ms.lang.RegKey.getRootKey'");
		static public IntegerAtom m3306 = new IntegerAtom(0x00000810L);
		static public IntegerAtom m3160 = new IntegerAtom(0x00000813L);
		static public IntegerAtom z13325 = new IntegerAtom(0x00000814L);
		static public IntegerAtom z13335 = new IntegerAtom(0x00000816L);
		static public StringAtom m4416 = new StringAtom("CreatePropertyGroup");
		static public IntegerAtom z12899 = new IntegerAtom(0x0000081AL);
		static public StringAtom m1352 = new StringAtom("DeleteValue");
		static public StringAtom m8190 = new StringAtom("com.ms.util.TimerListener");
		static public StringAtom z12333 = new StringAtom("InputLanguage");
		static public StringAtom z16725 = new StringAtom("en-AU");
		/// <summary>
		/// The delegate-related names sit together: this exception type, z11209
		/// System.MulticastDelegate and m1016 System.Delegate. The bare "Delegate" in z11059 is the
		/// last dot segment of m1016, and it is also a trailing part of z11209.
		/// </summary>
		static public StringAtom z11277 = new StringAtom("System.MulticastNotSupportedException");
		static public StringAtom m562 = new StringAtom("System");
		static public StringAtom m128 = new StringAtom("int");
		static public StringAtom z1275 = new StringAtom("Insert");
		static public StringAtom m4398 = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		static public StringAtom m5232 = new StringAtom("System.Windows.Forms.DragEventArgs");
		static public StringAtom z1675 = new StringAtom("IsValidFileChar");
		static public StringAtom z11573 = new StringAtom("java.lang.String");
		static public StringAtom m188 = new StringAtom("GetIntArray");
		static public StringAtom m3464 = new StringAtom("ContextUtil");
		static public StringAtom z1203 = new StringAtom("GetInts");
		static public StringAtom m6888 = new StringAtom("CultureInfo");
		static public StringAtom z16855 = new StringAtom("fi");
		static public StringAtom m7096 = new StringAtom("ru");
		static public StringAtom m1816 = new StringAtom("Type");
		static public StringAtom m5254 = new StringAtom("Keys");
		static public StringAtom m74 = new StringAtom("Capacity");
		static public StringAtom m1778 = new StringAtom("RegKeyEnumerator");
		static public StringAtom z15739 = new StringAtom("EventLogEntryType");
		static public StringAtom z14283 = new StringAtom("System.EnterpriseServices.SharedProperty");
		static public StringAtom m4818 = new StringAtom("com.ms.mtx.SecurityCaller");
		static public StringAtom z16393 = new StringAtom("CreateArrayList");
		static public StringAtom z11653 = new StringAtom("SetValue");
		static public StringAtom m4228 = new StringAtom("System.EnterpriseServices.SecurityIdentity");
		static public StringAtom z18421 = new StringAtom("System.Threading.ManualResetEvent");
		static public StringAtom m8184 = new StringAtom("com.ms.util.TaskManager");
		static public StringAtom z16695 = new StringAtom("System.Globalization.CultureInfo");
		static public StringAtom z11387 = new StringAtom("GetEnumValue");
		static public StringAtom z12365 = new StringAtom("Collect");
		static public StringAtom z12335 = new StringAtom("Culture");
		static public IntegerAtom m3210 = new IntegerAtom(0x00000809L);
		static public StringAtom z12063 = new StringAtom("KeyValue");
		static public StringAtom m2364 = new StringAtom("GC");
		static public StringAtom m8050 = new StringAtom("System.Timers.Timer");
		static public StringAtom z11059 = new StringAtom("Delegate");
		static public StringAtom z11763 = new StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
		static public StringAtom z16145 = new StringAtom("AddRanges");
		static public StringAtom m7186 = new StringAtom("sv");
		/// <summary>
		/// The quoted com.ms drag-session names use all-capitals constants, as in z15307 MBUTTON,
		/// m5250 ALT, m5328 SHIFT and z15265 CONTROL. The bare words use mixed case, as in m5308
		/// "MButton", z15255 "Alt", z15329 "Shift" and m5266 "Control". Matching one family against
		/// the other is therefore case-sensitive text, not the same text.
		/// </summary>
		static public StringAtom m5280 = new StringAtom("'com.ms.object.dragdrop.DragSession.getDragModifiers'");
		static public StringAtom z15307 = new StringAtom("'com.ms.object.dragdrop.DragSession.MBUTTON'");
		static public StringAtom m1978 = new StringAtom("RegType_Sz");
		static public StringAtom z16715 = new StringAtom("sq");
		static public StringAtom m4500 = new StringAtom("Standard");
		static public StringAtom m4352 = new StringAtom("CreatePropertyByPosition");
		/// <summary>
		/// Inside these quotes the member starts with a lowercase "r", "removeRanges". m6546 quotes
		/// an ArrayList member that starts with an uppercase "R". The two differ in both the type
		/// path and the case, so they are unrelated strings.
		/// </summary>
		static public StringAtom z16545 = new StringAtom("'com.ms.util.IntRanges.removeRanges'");
		static public StringAtom m1908 = new StringAtom("RegType_DWord_Big_Endian");
		static public StringAtom z16351 = new StringAtom("IndexOf");
		static public StringAtom m6270 = new StringAtom("Contains");
		static public StringAtom z14073 = new StringAtom("System.EnterpriseServices.SecurityCallContext");
		static public StringAtom m2334 = new StringAtom("CurrentInputLanguage");
		static public StringAtom z1563 = new StringAtom("IO");
		static public StringAtom m2140 = new StringAtom("RegKeyEnumString");
		static public StringAtom m5266 = new StringAtom("Control");
		static public StringAtom z11157 = new StringAtom("Target");
		static public StringAtom z16957 = new StringAtom("id");
		static public StringAtom m3766 = new StringAtom("TransactionVote");
		static public StringAtom m7146 = new StringAtom("sl");
		static public StringAtom m7136 = new StringAtom("sk");
		static public StringAtom z18159 = new StringAtom("Start");
		static public StringAtom m4488 = new StringAtom("Process");
		static public StringAtom m8062 = new StringAtom("add_Disposed");
		static public StringAtom m560 = new StringAtom("System.Int64");
		static public StringAtom z11309 = new StringAtom("Microsoft");
		static public StringAtom z11765 = new StringAtom("Users");
		static public StringAtom z14865 = new StringAtom("DirectCaller");
		static public StringAtom m8172 = new StringAtom("Stop");
		static public StringAtom z11323 = new StringAtom("Close");
		static public StringAtom z17007 = new StringAtom("lt");
		static public StringAtom z16997 = new StringAtom("lv");
		static public StringAtom z15161 = new StringAtom("DragDropEffects");
		static public StringAtom z1585 = new StringAtom("temp_Int64B");
		static public StringAtom z1583 = new StringAtom("temp_Int64A");
		static public StringAtom m1948 = new StringAtom("RegType_Multi_Sz");
		static public StringAtom m1016 = new StringAtom("System.Delegate");
		/// <summary>
		/// The quoted path ends with "KeyState", which is the whole value of z15283. The enclosing
		/// type's full name is m5232 "System.Windows.Forms.DragEventArgs", and this string is that
		/// name, then ".KeyState", wrapped in quotes.
		/// </summary>
		static public StringAtom z15281 = new StringAtom("'System.Windows.Forms.DragEventArgs.KeyState'");
		static public StringAtom m344 = new StringAtom("TrimToSize");
		static public StringAtom m1440 = new StringAtom("System.Int32");
		static public StringAtom z16887 = new StringAtom("Globalization");
		static public StringAtom z1317 = new StringAtom("Clear");
		static public StringAtom m6040 = new StringAtom("Warning");
		static public StringAtom z11587 = new StringAtom("OpenSubKey");
		static public IntegerAtom m3258 = new IntegerAtom(0x0000100CL);
		static public StringAtom z13767 = new StringAtom("Abort");
		static public StringAtom m4174 = new StringAtom("System.EnterpriseServices.SecurityCallers");
		static public StringAtom m526 = new StringAtom("Read");
		static public StringAtom z16785 = new StringAtom("be");
		static public StringAtom m1844 = new StringAtom("IsDWord");
		static public StringAtom z16889 = new StringAtom("GetCultures");
		static public StringAtom m7016 = new StringAtom("");
		static public StringAtom m2316 = new StringAtom("Copy");
		static public StringAtom z14487 = new StringAtom("PropertyReleaseMode");
		static public StringAtom z1113 = new StringAtom("CopyInto");
		static public StringAtom m7156 = new StringAtom("en-ZA");
		static public StringAtom m4380 = new StringAtom("PropertyByPosition");
		static public StringAtom m2336 = new StringAtom("CompareInfo");
		static public StringAtom m3696 = new StringAtom("IsSecurityEnabled");
		static public StringAtom z12183 = new StringAtom("System.Exception");
		static public StringAtom z15897 = new StringAtom("System.Diagnostics.EventLogEntryType");
		static public StringAtom m2042 = new StringAtom("Type_String");
		static public StringAtom m7106 = new StringAtom("sr-SP-Latn");
		static public StringAtom m1858 = new StringAtom("IsString");
		static public StringAtom m5784 = new StringAtom("Finalize");
		/// <summary>
		/// This hex form is held as a StringAtom, so readers get the ten characters of the text,
		/// not a number as the IntegerAtom fields give. It sits apart from the hex IntegerAtom
		/// values and can't be compared with them as a number without parsing it first.
		/// </summary>
		static public StringAtom z18593 = new StringAtom("0x80000000");
		static public StringAtom m4088 = new StringAtom("GetEnumerator");
		static public StringAtom z1691 = new StringAtom("RemoveBeginEndQuotes");
		static public StringAtom z16349 = new StringAtom("'com.ms.util.IntRanges.indexOf'");
		static public StringAtom z1415 = new StringAtom("write");
		static public StringAtom m3754 = new StringAtom("System.EnterpriseServices.TransactionVote");
		static public StringAtom m1968 = new StringAtom("RegType_Resourse_List");
		static public StringAtom z1615 = new StringAtom("Path");
		static public StringAtom z16795 = new StringAtom("ca");
		static public StringAtom m3682 = new StringAtom("IsInTransaction");
		static public StringAtom z14463 = new StringAtom("PropertyLockMode");
		static public StringAtom z11209 = new StringAtom("System.MulticastDelegate");
		static public StringAtom m5896 = new StringAtom("WriteEntry");
		static public StringAtom m7196 = new StringAtom("fr-CH");
		static public StringAtom m170 = new StringAtom("temp_Int");
		static public StringAtom z16865 = new StringAtom("de-AT");
		static public StringAtom m96 = new StringAtom("System.Object");
		static public StringAtom m1888 = new StringAtom("RegType_Binary");
		static public StringAtom m6350 = new StringAtom("'System.Collections.ArrayList.IndexOf'");
		static public StringAtom z12331 = new StringAtom("Windows");
		static public StringAtom m7542 = new StringAtom("System.Single");
		static public StringAtom m7116 = new StringAtom("zh-CN");
		static public StringAtom m1130 = new StringAtom("GetInvocationList");
		static public StringAtom m6594 = new StringAtom("'com.ms.util.IntRanges.size'");
		static public StringAtom m2332 = new StringAtom("Forms");
		/// <summary>
		/// In the 0x401–0x436 run, field names do not follow value order. z12669 holds 0x413 while
		/// z12679 holds 0x409, and z12909 holds 0x40A but is declared much lower down. Find a value
		/// by reading it, never from a field's name or its position.
		/// </summary>
		static public IntegerAtom z12599 = new IntegerAtom(0x00000402L);
		static public IntegerAtom z12619 = new IntegerAtom(0x00000403L);
		static public IntegerAtom z12629 = new IntegerAtom(0x00000404L);
		static public IntegerAtom z12649 = new IntegerAtom(0x00000405L);
		static public IntegerAtom z12659 = new IntegerAtom(0x00000406L);
		static public IntegerAtom z12719 = new IntegerAtom(0x00000407L);
		static public IntegerAtom z12729 = new IntegerAtom(0x00000408L);
		static public IntegerAtom z12679 = new IntegerAtom(0x00000409L);
		static public StringAtom m2096 = new StringAtom("RegKeyEnumInt");
		static public IntegerAtom z12699 = new IntegerAtom(0x0000040BL);
		static public IntegerAtom z12709 = new IntegerAtom(0x0000040CL);
		static public IntegerAtom z12739 = new IntegerAtom(0x0000040DL);
		static public IntegerAtom z12749 = new IntegerAtom(0x0000040EL);
		static public IntegerAtom z12759 = new IntegerAtom(0x0000040FL);
		static public IntegerAtom z12779 = new IntegerAtom(0x00000410L);
		static public IntegerAtom z12789 = new IntegerAtom(0x00000411L);
		static public IntegerAtom z12799 = new IntegerAtom(0x00000412L);
		static public IntegerAtom z12669 = new IntegerAtom(0x00000413L);
		static public IntegerAtom z12829 = new IntegerAtom(0x00000414L);
		static public IntegerAtom z12839 = new IntegerAtom(0x00000415L);
		/// <summary>
		/// 0x416 is followed directly by 0x418 two lines below, and no field in the table holds
		/// 0x417. Likewise 0x41F is followed by 0x421 with no 0x420, so the run has gaps and isn't
		/// contiguous.
		/// </summary>
		static public IntegerAtom z13345 = new IntegerAtom(0x00000416L);
		static public StringAtom z16937 = new StringAtom("hu");
		static public IntegerAtom z12859 = new IntegerAtom(0x00000418L);
		static public IntegerAtom z12869 = new IntegerAtom(0x00000419L);
		static public IntegerAtom z12639 = new IntegerAtom(0x0000041AL);
		static public IntegerAtom z12879 = new IntegerAtom(0x0000041BL);
		static public IntegerAtom z12569 = new IntegerAtom(0x0000041CL);
		static public IntegerAtom z12919 = new IntegerAtom(0x0000041DL);
		static public IntegerAtom z12929 = new IntegerAtom(0x0000041EL);
		static public IntegerAtom z12939 = new IntegerAtom(0x0000041FL);
		static public StringAtom m7216 = new StringAtom("zh-TW");
		static public IntegerAtom z12769 = new IntegerAtom(0x00000421L);
		static public IntegerAtom z12949 = new IntegerAtom(0x00000422L);
		static public IntegerAtom z12609 = new IntegerAtom(0x00000423L);
		static public IntegerAtom z12889 = new IntegerAtom(0x00000424L);
		static public IntegerAtom z12689 = new IntegerAtom(0x00000425L);
		static public IntegerAtom z12809 = new IntegerAtom(0x00000426L);
		static public IntegerAtom z12819 = new IntegerAtom(0x00000427L);
		static public StringAtom z14337 = new StringAtom("CreateProperty");
		static public StringAtom m7176 = new StringAtom("es-ES");
		static public StringAtom z14087 = new StringAtom("Callers");
		static public StringAtom m2254 = new StringAtom("NextValue");
		/// <summary>
		/// Worked value: 0x42D is 4*256 + 2*16 + 13 = 1069. 0x436 in z12559, further down, is 1078.
		/// These are the two values above 0x427 in the 0x4xx range.
		/// </summary>
		static public IntegerAtom z12589 = new IntegerAtom(0x0000042DL);
		static public StringAtom z15329 = new StringAtom("Shift");
		static public StringAtom z16127 = new StringAtom("AddToArray");
		static public StringAtom m3548 = new StringAtom("MyTransactionVote");
		/// <summary>
		/// Worked value: 0x1004 is 4096 + 4 = 4100. The other values here, m3180's 0x1009 (4105)
		/// and m3258's 0x100C (4108), complete this range.
		/// </summary>
		static public IntegerAtom z13141 = new IntegerAtom(0x00001004L);
		static public StringAtom z15347 = new StringAtom("'com.ms.object.dragdrop.DragSource.CANCEL'");
		static public IntegerAtom z12559 = new IntegerAtom(0x00000436L);
		static public IntegerAtom m3180 = new IntegerAtom(0x00001009L);
		static public StringAtom m2020 = new StringAtom("Type_Expand_String");
		static public StringAtom z16067 = new StringAtom("GetVersionInfo");
		static public StringAtom z16947 = new StringAtom("is");
		static public StringAtom m2416 = new StringAtom("LCID");
		static public StringAtom m1116 = new StringAtom("Equals");
		static public StringAtom m7046 = new StringAtom("no");
		static public StringAtom m5250 = new StringAtom("'com.ms.object.dragdrop.DragSession.ALT'");
		static public StringAtom z1559 = new StringAtom("temp_Int64");
		static public StringAtom z16835 = new StringAtom("nl");
		static public StringAtom m8076 = new StringAtom("System.Double");
		static public StringAtom m3480 = new StringAtom("EnableCommit");
		static public IntegerAtom z12909 = new IntegerAtom(0x0000040AL);
		static public StringAtom z16595 = new StringAtom("'System.Collections.ArrayList.Count'");
		static public StringAtom m7056 = new StringAtom("nn-NO");
		static public StringAtom z14085 = new StringAtom("SecurityCallContext");
		static public StringAtom m1928 = new StringAtom("RegType_Expand_Sz");
		static public StringAtom m1898 = new StringAtom("RegType_DWord");
		static public StringAtom m1802 = new StringAtom("Name");
		static public StringAtom z12287 = new StringAtom("System.Windows.Forms.InputLanguage");
		static public StringAtom z16815 = new StringAtom("cs-CZ");
		static public StringAtom z16175 = new StringAtom("AppendToStringBuffer");
		static public StringAtom z18063 = new StringAtom("System.EventHandler");
		static public StringAtom z1561 = new StringAtom("Seek");
		static public StringAtom m7126 = new StringAtom("zh-SG");
		static public StringAtom z11307 = new StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
		static public StringAtom z11543 = new StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
		static public StringAtom m88 = new StringAtom("Clone");
		static public StringAtom m1170 = new StringAtom("GetHashCode");
		static public StringAtom z16501 = new StringAtom("com.ms.util.IIntRangeComparator");
		static public StringAtom z16735 = new StringAtom("eu");
		static public StringAtom z11199 = new StringAtom("Remove");
		static public StringAtom m480 = new StringAtom("BaseStream");
		static public StringAtom z16631 = new StringAtom("GetStringItems");
		static public StringAtom m4892 = new StringAtom("OriginalCaller");
		static public StringAtom m6068 = new StringAtom("java.io.File");
		static public StringAtom z16917 = new StringAtom("el-GR");
		static public StringAtom z12051 = new StringAtom("RegKeyEnumByteArray");
		static public StringAtom m7226 = new StringAtom("tr");
		static public StringAtom z11311 = new StringAtom("Registry");
		static public StringAtom m1830 = new StringAtom("IsBinary");
		/// <summary>
		/// The quoted com.ms Timer member includes its parentheses in m8092's value
		/// "'com.ms.util.Timer.getRepeat()'". This quoted System.Timers path has none, and its last
		/// segment is the bare "AutoReset" held in m8094.
		/// </summary>
		static public StringAtom z18093 = new StringAtom("'System.Timers.Timer.AutoReset'");
		/// <summary>
		/// This is the lowest value, 0x401, which is 1025, in the run that starts at z12599 far
		/// above. Being declared apart from the rest changes nothing, because no initializer
		/// depends on another.
		/// </summary>
		static public IntegerAtom z12579 = new IntegerAtom(0x00000401L);
		static public StringAtom m5750 = new StringAtom("SuccessAudit");
		static public StringAtom z133 = new StringAtom("Add");
		static public StringAtom z1469 = new StringAtom("System.IO.BinaryReader");
		static public StringAtom m3668 = new StringAtom("IsCallerInRole");
		static public StringAtom z1219 = new StringAtom("InsertElements");
		static public StringAtom m1752 = new StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
		static public StringAtom m7206 = new StringAtom("th");
		static public StringAtom m5318 = new StringAtom("RButton");
		static public StringAtom z15181 = new StringAtom("Move");
		static public StringAtom m7246 = new StringAtom("MultiComparer");
		/// <summary>
		/// Worked value: 0xC04 is 12*256 + 4 = 3076. This range has 0xC04, 0xC07, 0xC09 in m3170,
		/// 0xC0A and 0xC0C, with no fields for the values in between.
		/// </summary>
		static public IntegerAtom z13121 = new IntegerAtom(0x00000C04L);
		static public StringAtom z15249 = new StringAtom("field");
		static public IntegerAtom z13277 = new IntegerAtom(0x00000C07L);
		static public StringAtom z11441 = new StringAtom("GetValue");
		static public IntegerAtom m3170 = new IntegerAtom(0x00000C09L);
		static public IntegerAtom m3374 = new IntegerAtom(0x00000C0AL);
		static public IntegerAtom m3248 = new IntegerAtom(0x00000C0CL);
		static public StringAtom z11295 = new StringAtom("Microsoft.Win32.RegistryKey");
		static public StringAtom m6066 = new StringAtom("FileVersionInfo");
		static public StringAtom z12213 = new StringAtom("HasMoreValues");
		static public StringAtom z15297 = new StringAtom("LButton");
		static public StringAtom z153 = new StringAtom("AddRange");
		static public StringAtom z15377 = new StringAtom("Drop");
		static public StringAtom z14063 = new StringAtom("ToInt32");
		static public StringAtom m8666 = new StringAtom("com.ms.util.IntRanges");
		static public StringAtom m2490 = new StringAtom("InstalledInputLanguages");
		static public StringAtom z12031 = new StringAtom("Type_None");
		static public StringAtom z1371 = new StringAtom("ToIntArray");
		static public StringAtom z14443 = new StringAtom("Group");
		static public StringAtom m7236 = new StringAtom("uk");
		static public StringAtom m7026 = new StringAtom("es-MX");
		static public StringAtom z11465 = new StringAtom("method");
		static public StringAtom m7036 = new StringAtom("en-NZ");
		static public StringAtom z1387 = new StringAtom("System.String");
		static public StringAtom m5328 = new StringAtom("'com.ms.object.dragdrop.DragSession.SHIFT'");
		static public StringAtom z1601 = new StringAtom("System.IO.Path");
		static public StringAtom z16269 = new StringAtom("'System.Collections.ArrayList.Contains'");
		static public StringAtom m1412 = new StringAtom("Flush");
		static public StringAtom z11567 = new StringAtom("com.ms.lang.RegKey");
		static public StringAtom z1707 = new StringAtom("RemoveTrailingSlash");
		/// <summary>
		/// Both sort entries are quoted dotted paths, this one ending in "doSort" and z17953 ending
		/// in "Sort". The bare "Sort" in m5664 is the last segment of z17953 only, so it equals
		/// neither quoted string.
		/// </summary>
		static public StringAtom m7952 = new StringAtom("'com.ms.util.Sort.doSort'");
		static public StringAtom z11779 = new StringAtom("Values");
		static public StringAtom m3724 = new StringAtom("SetComplete");
		static public StringAtom z16977 = new StringAtom("ja");
		static public StringAtom z16987 = new StringAtom("ko");
		static public StringAtom z1591 = new StringAtom("System.IO.SeekOrigin");
		static public StringAtom m3710 = new StringAtom("SetAbort");
		static public StringAtom z17953 = new StringAtom("'System.Array.Sort'");
		static public StringAtom z1153 = new StringAtom("Count");
		static public StringAtom z15623 = new StringAtom("System.Array");
		static public StringAtom m1938 = new StringAtom("RegType_Link");
		static public StringAtom z1481 = new StringAtom("Position");
		static public StringAtom m518 = new StringAtom("ReadInput");
		static public StringAtom m7418 = new StringAtom("System.Collections.Queue");
		/// <summary>
		/// This quoted name ends in "FileVersionInformation", while m6066 holds "FileVersionInfo"
		/// and m6048 holds "System.Diagnostics.FileVersionInfo". The shorter text is a prefix of
		/// the longer segment, so a prefix test would confuse them.
		/// </summary>
		static public StringAtom z16065 = new StringAtom("'com.ms.util.FileVersionInformation'");
		static public StringAtom z11753 = new StringAtom("CurrentUser");
		static public StringAtom m5740 = new StringAtom("FailureAudit");
		static public StringAtom m2240 = new StringAtom("NextElement");
		static public StringAtom m1764 = new StringAtom("'Microsoft.Win32.Registry.Users'");
		static public StringAtom m7076 = new StringAtom("pt");
		static public StringAtom m1312 = new StringAtom("ClassesRoot");
		static public StringAtom m384 = new StringAtom("ToString");
		static public StringAtom m1464 = new StringAtom("type");
		/// <summary>
		/// This quoted Registry name is the last field declared. Its bare final segment is
		/// "ClassesRoot" in m1312, and the com.ms counterpart z11307 uses the all-capitals form
		/// CLASSES_ROOT. Each is a separate string.
		/// </summary>
		static public StringAtom m1308 = new StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
	}
}
