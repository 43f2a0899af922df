/*
 * Holds a fixed set of StringAtom and IntegerAtom values from the imported s-expression atoms
 * namespace as public static fields of one class, so other code can refer to a value by field name
 * instead of building a new atom. The strings include fully qualified .NET type names, single
 * namespace segments, member and enum-member names, quoted dotted names, temp_ identifiers and
 * culture tags. The integers are two small counts, 0 and 1, and a set of four-digit values. The
 * class has no methods and no instance state. Every field is initialized once, before the class is
 * first used, and no initializer reads another field, so declaration order does not affect any
 * value.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq
{
/// <summary>
/// Shared atoms used by the mapping rules: type, member and culture names
/// and numeric locale identifiers.
/// </summary>
public class xxxxx
    {
    /// <summary>
    /// The single quotes are part of the stored text, so this atom differs from the bare name
    /// LocalMachine in z11545. Every other quoted field below also has a quote at each end.
    /// </summary>
    public static StringAtom m1544 = new StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
    public static StringAtom m5698 = new StringAtom("System.Collections.IComparer");
    /// <summary>
    /// IntegerAtom takes a long here (the L suffix). z1261 is the only atom holding 0, and m154 is
    /// the only one holding 1.
    /// </summary>
    public static IntegerAtom z1261 = new IntegerAtom(0L);
    public static IntegerAtom m154 = new IntegerAtom(1L);
    public static StringAtom z11545 = new StringAtom("LocalMachine");
    public static StringAtom m5348 = new StringAtom("DragAction");
    public static StringAtom m4164 = new StringAtom("IsUserInRole");
    /// <summary>
    /// Culture tags come in two shapes. A bare two-letter code such as da or nl names a language,
    /// and a hyphenated form such as nl-BE adds a region. Both shapes are separate atoms (nl is
    /// z16835, nl-BE is z16745), and sr-SP-Latn in m7106 has three parts.
    /// </summary>
    public static StringAtom z16825 = new StringAtom("da");
    public static StringAtom z16745 = new StringAtom("nl-BE");
    /// <summary>
    /// Namespace segments such as Diagnostics, System, IO, Win32, Windows, Forms, Globalization and
    /// EnterpriseServices are stored as single atoms alongside full dotted names like
    /// System.Diagnostics.EventLog. Editing a full name does not update the matching segment atoms,
    /// and editing a segment does not update the full name.
    /// </summary>
    public static StringAtom m5738 = new StringAtom("Diagnostics");
    public static StringAtom z12009 = new StringAtom("Type_DWord");
    /// <summary>
    /// This is one atom whose text contains a dot. BaseStream on its own is m480, and Position on
    /// its own is z1481.
    /// </summary>
    public static StringAtom z1589 = new StringAtom("BaseStream.Position");
    public static StringAtom z1565 = new StringAtom("Current");
    public static StringAtom m7984 = new StringAtom("System.Collections.Comparer");
    public static StringAtom z15255 = new StringAtom("Alt");
    public static StringAtom m7430 = new StringAtom("Enqueue");
    public static StringAtom z18119 = new StringAtom("Enabled");
    public static StringAtom m6546 = new StringAtom("'System.Collections.ArrayList.RemoveRanges'");
    /// <summary>
    /// z12849 (22) and z1247 (16) are the only two-digit integers here. They sit apart from the
    /// four-digit values that make up most of the IntegerAtom fields.
    /// </summary>
    public static IntegerAtom z12849 = new IntegerAtom(22L);
    public static StringAtom z15337 = new StringAtom("System.Windows.Forms.DragAction");
    public static IntegerAtom z1247 = new IntegerAtom(16L);
    public static StringAtom m5728 = new StringAtom("System.Diagnostics.EventLog");
    public static StringAtom m616 = new StringAtom("Combine");
    public static StringAtom z1633 = new StringAtom("GetExtension");
    public static StringAtom m1790 = new StringAtom("RegKeyEnum");
    public static StringAtom m5146 = new StringAtom("System.Windows.Forms.DragDropEffects");
    public static StringAtom m564 = new StringAtom("SeekOrigin");
    /// <summary>
    /// m3190 (6153) and m3200 (5129) fall outside the four ranges that hold the other four-digit
    /// atoms: 1025–1078, 2052–2074, 3076–3084 and 4100–4108.
    /// </summary>
    public static IntegerAtom m3190 = new IntegerAtom(6153L);
    public static StringAtom m5308 = new StringAtom("MButton");
    public static StringAtom m4294 = new StringAtom("Value");
    public static StringAtom z16967 = new StringAtom("en-IE");
    public static StringAtom m7066 = new StringAtom("pl");
    public static StringAtom m5664 = new StringAtom("Sort");
    public static StringAtom m8094 = new StringAtom("AutoReset");
    /// <summary>
    /// The com.ms.lang.RegKey root names (USER_ROOT, USERS_ROOT, CLASSES_ROOT, LOCALMACHINE_ROOT)
    /// and the Microsoft.Win32.Registry root names are separate atoms. This class holds no link
    /// between any pair of them.
    /// </summary>
    public static StringAtom z11751 = new StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
    /// <summary>
    /// The lower-case words constructor, field, method, type and write differ from the capitalised
    /// Method (z11143) and Type (m1816) only in case. They are distinct atoms, and merging a pair
    /// would change the text that one of them carries.
    /// </summary>
    public static StringAtom m6064 = new StringAtom("constructor");
    public static StringAtom m4366 = new StringAtom("Property");
    public static StringAtom z17401 = new StringAtom("RemoveIntArray");
    public static StringAtom z13401 = new StringAtom("System.EnterpriseServices.ContextUtil");
    public static StringAtom z14001 = new StringAtom("ActivityId");
    public static StringAtom z17531 = new StringAtom("QueuePop");
    public static StringAtom m304 = new StringAtom("RemoveRange");
    /// <summary>
    /// Two separate sets of registry value-kind names are kept. One uses the RegType_ prefix, as
    /// here and in m1898, m1908 and m1958. The other uses the shorter Type_ prefix, as in z12009,
    /// m1998 and m2042. The suffixes do not line up one for one, for example RegType_Sz beside
    /// Type_String.
    /// </summary>
    public static StringAtom m1918 = new StringAtom("RegType_DWord_Little_Endian");
    public static StringAtom m6890 = new StringAtom("CultureTypes");
    public static StringAtom m7166 = new StringAtom("es");
    public static StringAtom z16845 = new StringAtom("et");
    public static StringAtom z13463 = new StringAtom("EnterpriseServices");
    public static StringAtom z16927 = new StringAtom("he");
    public static StringAtom m1958 = new StringAtom("RegType_None");
    public static StringAtom z12451 = new StringAtom("GetInstalledLanguages");
    public static StringAtom z16891 = new StringAtom("NeutralCultures");
    public static StringAtom z15191 = new StringAtom("None");
    public static StringAtom z13639 = new StringAtom("Transaction");
    public static StringAtom m5760 = new StringAtom("Error");
    public static StringAtom z18077 = new StringAtom("Interval");
    public static StringAtom m8640 = new StringAtom("com.ms.util.UnsignedIntRanges");
    public static StringAtom m5798 = new StringAtom("Information");
    public static StringAtom z12315 = new StringAtom("Array");
    public static IntegerAtom m3200 = new IntegerAtom(5129L);
    /// <summary>
    /// z113 holds the bare type name. The quoted ArrayList member names in m6546, m6350, z16269 and
    /// z16595 carry both the full type prefix and the quotes in their text.
    /// </summary>
    public static StringAtom z113 = new StringAtom("System.Collections.ArrayList");
    public static StringAtom z16805 = new StringAtom("hr");
    public static StringAtom z15171 = new StringAtom("Link");
    public static StringAtom z13599 = new StringAtom("GetNamedProperty");
    public static StringAtom z16875 = new StringAtom("de-CH");
    public static StringAtom z11337 = new StringAtom("DeleteSubKey");
    public static StringAtom m3494 = new StringAtom("ContextId");
    public static StringAtom m7346 = new StringAtom("MoveIntArray");
    public static StringAtom z16705 = new StringAtom("af");
    public static StringAtom z15349 = new StringAtom("Cancel");
    /// <summary>
    /// The quoted DragSession and DragSource names (CONTROL, ALT, SHIFT, MBUTTON, CANCEL,
    /// getDragModifiers) are kept beside the short names Control, Alt, Shift, LButton, MButton,
    /// RButton, Cancel, Move, Link and KeyState. No field in this class refers to another.
    /// </summary>
    public static StringAtom z15265 = new StringAtom("'com.ms.object.dragdrop.DragSession.CONTROL'");
    public static StringAtom m7086 = new StringAtom("ro");
    public static StringAtom z14765 = new StringAtom("com.ms.com.Variant");
    /// <summary>
    /// This is the only quoted name whose text includes call parentheses. AutoReset (m8094) and the
    /// quoted 'System.Timers.Timer.AutoReset' (z18093) are separate atoms without them.
    /// </summary>
    public static StringAtom m8092 = new StringAtom("'com.ms.util.Timer.getRepeat()'");
    public static StringAtom z13653 = new StringAtom("TransactionId");
    public static StringAtom m54 = new StringAtom("GetRange");
    public static StringAtom m3508 = new StringAtom("DeactivateOnReturn");
    /// <summary>
    /// The temp_ names are temp_Long, temp_BinaryReader, temp_ArrayList, temp_Int, temp_Int64,
    /// temp_Int64A and temp_Int64B. The last three differ only by a trailing letter, so picking the
    /// neighbouring field gives a different name.
    /// </summary>
    public static StringAtom z1581 = new StringAtom("temp_Long");
    public static StringAtom m590 = new StringAtom("BaseStream.Seek");
    public static StringAtom z13465 = new StringAtom("DisableCommit");
    public static StringAtom m320 = new StringAtom("System.Void");
    public static StringAtom z14475 = new StringAtom("SetGet");
    /// <summary>
    /// The keyword spellings long and int (m128) sit beside the framework names System.Int64 (m560)
    /// and System.Int32 (m1440). Their text differs, so each is its own atom.
    /// </summary>
    public static StringAtom m586 = new StringAtom("long");
    public static StringAtom z15283 = new StringAtom("KeyState");
    public static StringAtom m4866 = new StringAtom("AccountName");
    public static StringAtom z1557 = new StringAtom("temp_BinaryReader");
    public static StringAtom m1998 = new StringAtom("Type_Binary");
    public static StringAtom z13777 = new StringAtom("Commit");
    public static StringAtom z18133 = new StringAtom("remove_Disposed");
    public static StringAtom z16755 = new StringAtom("fr-BE");
    public static StringAtom m1102 = new StringAtom("DynamicInvoke");
    public static StringAtom z14325 = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
    public static StringAtom m4086 = new StringAtom("CurrentCall");
    public static StringAtom m6076 = new StringAtom("FullName");
    public static StringAtom m4062 = new StringAtom("Convert");
    public static StringAtom z13435 = new StringAtom("com.ms.com._Guid");
    public static StringAtom z16765 = new StringAtom("pt-BR");
    public static StringAtom z15359 = new StringAtom("Continue");
    public static StringAtom z1437 = new StringAtom("System.Collections.ICollection");
    public static StringAtom m6268 = new StringAtom("'com.ms.util.IntRanges.contains'");
    public static StringAtom z16775 = new StringAtom("bg");
    /// <summary>
    /// The 2052–2074 integers are neither declared in value order nor named in step with their
    /// values. z13131 is 2052, m3364 is 2058, and m3210 (2057) is declared further down. Select
    /// each one by field, not by where it sits.
    /// </summary>
    public static IntegerAtom z13131 = new IntegerAtom(2052L);
    public static StringAtom z11143 = new StringAtom("Method");
    public static IntegerAtom z13287 = new IntegerAtom(2055L);
    public static StringAtom m6048 = new StringAtom("System.Diagnostics.FileVersionInfo");
    public static IntegerAtom m3364 = new IntegerAtom(2058L);
    public static StringAtom z12337 = new StringAtom("Compare");
    public static IntegerAtom m3238 = new IntegerAtom(2060L);
    public static StringAtom m1310 = new StringAtom("Win32");
    public static StringAtom m146 = new StringAtom("temp_ArrayList");
    public static StringAtom m1466 = new StringAtom("'com.ms.lang.RegKey.getRootKey'");
    public static IntegerAtom m3306 = new IntegerAtom(2064L);
    public static IntegerAtom m3160 = new IntegerAtom(2067L);
    public static IntegerAtom z13325 = new IntegerAtom(2068L);
    public static IntegerAtom z13335 = new IntegerAtom(2070L);
    public static StringAtom m4416 = new StringAtom("CreatePropertyGroup");
    public static IntegerAtom z12899 = new IntegerAtom(2074L);
    public static StringAtom m1352 = new StringAtom("DeleteValue");
    public static StringAtom m8190 = new StringAtom("com.ms.util.TimerListener");
    public static StringAtom z12333 = new StringAtom("InputLanguage");
    public static StringAtom z16725 = new StringAtom("en-AU");
    public static StringAtom z11277 = new StringAtom("System.MulticastNotSupportedException");
    public static StringAtom m562 = new StringAtom("System");
    public static StringAtom m128 = new StringAtom("int");
    public static StringAtom z1275 = new StringAtom("Insert");
    public static StringAtom m4398 = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
    public static StringAtom m5232 = new StringAtom("System.Windows.Forms.DragEventArgs");
    public static StringAtom z1675 = new StringAtom("IsValidFileChar");
    public static StringAtom z11573 = new StringAtom("java.lang.String");
    public static StringAtom m188 = new StringAtom("GetIntArray");
    public static StringAtom m3464 = new StringAtom("ContextUtil");
    public static StringAtom z1203 = new StringAtom("GetInts");
    public static StringAtom m6888 = new StringAtom("CultureInfo");
    public static StringAtom z16855 = new StringAtom("fi");
    public static StringAtom m7096 = new StringAtom("ru");
    public static StringAtom m1816 = new StringAtom("Type");
    public static StringAtom m5254 = new StringAtom("Keys");
    public static StringAtom m74 = new StringAtom("Capacity");
    public static StringAtom m1778 = new StringAtom("RegKeyEnumerator");
    public static StringAtom z15739 = new StringAtom("EventLogEntryType");
    public static StringAtom z14283 = new StringAtom("System.EnterpriseServices.SharedProperty");
    public static StringAtom m4818 = new StringAtom("com.ms.mtx.SecurityCaller");
    public static StringAtom z16393 = new StringAtom("CreateArrayList");
    public static StringAtom z11653 = new StringAtom("SetValue");
    public static StringAtom m4228 = new StringAtom("System.EnterpriseServices.SecurityIdentity");
    public static StringAtom z18421 = new StringAtom("System.Threading.ManualResetEvent");
    public static StringAtom m8184 = new StringAtom("com.ms.util.TaskManager");
    /// <summary>
    /// The full name System.Globalization.CultureInfo and the short forms CultureInfo,
    /// CultureTypes, NeutralCultures, GetCultures, LCID and CompareInfo are independent atoms.
    /// Renaming one leaves the others as they are.
    /// </summary>
    public static StringAtom z16695 = new StringAtom("System.Globalization.CultureInfo");
    public static StringAtom z11387 = new StringAtom("GetEnumValue");
    public static StringAtom z12365 = new StringAtom("Collect");
    public static StringAtom z12335 = new StringAtom("Culture");
    public static IntegerAtom m3210 = new IntegerAtom(2057L);
    public static StringAtom z12063 = new StringAtom("KeyValue");
    public static StringAtom m2364 = new StringAtom("GC");
    /// <summary>
    /// The Timer member names used with this type are Start, Stop, Interval, Enabled and AutoReset.
    /// add_Disposed and remove_Disposed are the accessor method names for the Disposed event, kept
    /// as plain text.
    /// </summary>
    public static StringAtom m8050 = new StringAtom("System.Timers.Timer");
    public static StringAtom z11059 = new StringAtom("Delegate");
    public static StringAtom z11763 = new StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
    public static StringAtom z16145 = new StringAtom("AddRanges");
    public static StringAtom m7186 = new StringAtom("sv");
    public static StringAtom m5280 = new StringAtom("'com.ms.object.dragdrop.DragSession.getDragModifiers'");
    public static StringAtom z15307 = new StringAtom("'com.ms.object.dragdrop.DragSession.MBUTTON'");
    public static StringAtom m1978 = new StringAtom("RegType_Sz");
    public static StringAtom z16715 = new StringAtom("sq");
    public static StringAtom m4500 = new StringAtom("Standard");
    public static StringAtom m4352 = new StringAtom("CreatePropertyByPosition");
    public static StringAtom z16545 = new StringAtom("'com.ms.util.IntRanges.removeRanges'");
    public static StringAtom m1908 = new StringAtom("RegType_DWord_Big_Endian");
    public static StringAtom z16351 = new StringAtom("IndexOf");
    public static StringAtom m6270 = new StringAtom("Contains");
    public static StringAtom z14073 = new StringAtom("System.EnterpriseServices.SecurityCallContext");
    public static StringAtom m2334 = new StringAtom("CurrentInputLanguage");
    public static StringAtom z1563 = new StringAtom("IO");
    public static StringAtom m2140 = new StringAtom("RegKeyEnumString");
    public static StringAtom m5266 = new StringAtom("Control");
    public static StringAtom z11157 = new StringAtom("Target");
    public static StringAtom z16957 = new StringAtom("id");
    public static StringAtom m3766 = new StringAtom("TransactionVote");
    public static StringAtom m7146 = new StringAtom("sl");
    public static StringAtom m7136 = new StringAtom("sk");
    public static StringAtom z18159 = new StringAtom("Start");
    public static StringAtom m4488 = new StringAtom("Process");
    public static StringAtom m8062 = new StringAtom("add_Disposed");
    public static StringAtom m560 = new StringAtom("System.Int64");
    public static StringAtom z11309 = new StringAtom("Microsoft");
    public static StringAtom z11765 = new StringAtom("Users");
    public static StringAtom z14865 = new StringAtom("DirectCaller");
    public static StringAtom m8172 = new StringAtom("Stop");
    public static StringAtom z11323 = new StringAtom("Close");
    public static StringAtom z17007 = new StringAtom("lt");
    public static StringAtom z16997 = new StringAtom("lv");
    public static StringAtom z15161 = new StringAtom("DragDropEffects");
    public static StringAtom z1585 = new StringAtom("temp_Int64B");
    public static StringAtom z1583 = new StringAtom("temp_Int64A");
    public static StringAtom m1948 = new StringAtom("RegType_Multi_Sz");
    public static StringAtom m1016 = new StringAtom("System.Delegate");
    public static StringAtom z15281 = new StringAtom("'System.Windows.Forms.DragEventArgs.KeyState'");
    public static StringAtom m344 = new StringAtom("TrimToSize");
    public static StringAtom m1440 = new StringAtom("System.Int32");
    public static StringAtom z16887 = new StringAtom("Globalization");
    public static StringAtom z1317 = new StringAtom("Clear");
    public static StringAtom m6040 = new StringAtom("Warning");
    public static StringAtom z11587 = new StringAtom("OpenSubKey");
    /// <summary>
    /// 4108 belongs numerically with z13141 (4100) and m3180 (4105), which are declared much later.
    /// These three are the only values between 4000 and 4999.
    /// </summary>
    public static IntegerAtom m3258 = new IntegerAtom(4108L);
    public static StringAtom z13767 = new StringAtom("Abort");
    public static StringAtom m4174 = new StringAtom("System.EnterpriseServices.SecurityCallers");
    public static StringAtom m526 = new StringAtom("Read");
    public static StringAtom z16785 = new StringAtom("be");
    public static StringAtom m1844 = new StringAtom("IsDWord");
    public static StringAtom z16889 = new StringAtom("GetCultures");
    public static StringAtom m7016 = new StringAtom("");
    public static StringAtom m2316 = new StringAtom("Copy");
    public static StringAtom z14487 = new StringAtom("PropertyReleaseMode");
    public static StringAtom z1113 = new StringAtom("CopyInto");
    public static StringAtom m7156 = new StringAtom("en-ZA");
    public static StringAtom m4380 = new StringAtom("PropertyByPosition");
    public static StringAtom m2336 = new StringAtom("CompareInfo");
    public static StringAtom m3696 = new StringAtom("IsSecurityEnabled");
    public static StringAtom z12183 = new StringAtom("System.Exception");
    public static StringAtom z15897 = new StringAtom("System.Diagnostics.EventLogEntryType");
    public static StringAtom m2042 = new StringAtom("Type_String");
    public static StringAtom m7106 = new StringAtom("sr-SP-Latn");
    public static StringAtom m1858 = new StringAtom("IsString");
    public static StringAtom m5784 = new StringAtom("Finalize");
    /// <summary>
    /// This value is kept as hexadecimal text in a StringAtom, not as an IntegerAtom, so a reader
    /// of the field gets the characters as written rather than a numeric atom.
    /// </summary>
    public static StringAtom z18593 = new StringAtom("0x80000000");
    public static StringAtom m4088 = new StringAtom("GetEnumerator");
    public static StringAtom z1691 = new StringAtom("RemoveBeginEndQuotes");
    public static StringAtom z16349 = new StringAtom("'com.ms.util.IntRanges.indexOf'");
    public static StringAtom z1415 = new StringAtom("write");
    public static StringAtom m3754 = new StringAtom("System.EnterpriseServices.TransactionVote");
    public static StringAtom m1968 = new StringAtom("RegType_Resourse_List");
    public static StringAtom z1615 = new StringAtom("Path");
    public static StringAtom z16795 = new StringAtom("ca");
    public static StringAtom m3682 = new StringAtom("IsInTransaction");
    public static StringAtom z14463 = new StringAtom("PropertyLockMode");
    public static StringAtom z11209 = new StringAtom("System.MulticastDelegate");
    public static StringAtom m5896 = new StringAtom("WriteEntry");
    public static StringAtom m7196 = new StringAtom("fr-CH");
    public static StringAtom m170 = new StringAtom("temp_Int");
    public static StringAtom z16865 = new StringAtom("de-AT");
    public static StringAtom m96 = new StringAtom("System.Object");
    public static StringAtom m1888 = new StringAtom("RegType_Binary");
    public static StringAtom m6350 = new StringAtom("'System.Collections.ArrayList.IndexOf'");
    public static StringAtom z12331 = new StringAtom("Windows");
    public static StringAtom m7542 = new StringAtom("System.Single");
    public static StringAtom m7116 = new StringAtom("zh-CN");
    public static StringAtom m1130 = new StringAtom("GetInvocationList");
    public static StringAtom m6594 = new StringAtom("'com.ms.util.IntRanges.size'");
    public static StringAtom m2332 = new StringAtom("Forms");
    /// <summary>
    /// The 1025–1078 series has gaps. 1047, 1056 and 1064–1068 have no atom, and nothing lies
    /// between 1069 and 1078. Field names do not follow the values: z12679 holds 1033 while z12669
    /// holds 1043.
    /// </summary>
    public static IntegerAtom z12599 = new IntegerAtom(1026L);
    public static IntegerAtom z12619 = new IntegerAtom(1027L);
    public static IntegerAtom z12629 = new IntegerAtom(1028L);
    public static IntegerAtom z12649 = new IntegerAtom(1029L);
    public static IntegerAtom z12659 = new IntegerAtom(1030L);
    public static IntegerAtom z12719 = new IntegerAtom(1031L);
    public static IntegerAtom z12729 = new IntegerAtom(1032L);
    public static IntegerAtom z12679 = new IntegerAtom(1033L);
    public static StringAtom m2096 = new StringAtom("RegKeyEnumInt");
    public static IntegerAtom z12699 = new IntegerAtom(1035L);
    public static IntegerAtom z12709 = new IntegerAtom(1036L);
    public static IntegerAtom z12739 = new IntegerAtom(1037L);
    public static IntegerAtom z12749 = new IntegerAtom(1038L);
    public static IntegerAtom z12759 = new IntegerAtom(1039L);
    public static IntegerAtom z12779 = new IntegerAtom(1040L);
    public static IntegerAtom z12789 = new IntegerAtom(1041L);
    public static IntegerAtom z12799 = new IntegerAtom(1042L);
    public static IntegerAtom z12669 = new IntegerAtom(1043L);
    public static IntegerAtom z12829 = new IntegerAtom(1044L);
    public static IntegerAtom z12839 = new IntegerAtom(1045L);
    public static IntegerAtom z13345 = new IntegerAtom(1046L);
    public static StringAtom z16937 = new StringAtom("hu");
    public static IntegerAtom z12859 = new IntegerAtom(1048L);
    public static IntegerAtom z12869 = new IntegerAtom(1049L);
    public static IntegerAtom z12639 = new IntegerAtom(1050L);
    public static IntegerAtom z12879 = new IntegerAtom(1051L);
    public static IntegerAtom z12569 = new IntegerAtom(1052L);
    public static IntegerAtom z12919 = new IntegerAtom(1053L);
    public static IntegerAtom z12929 = new IntegerAtom(1054L);
    public static IntegerAtom z12939 = new IntegerAtom(1055L);
    public static StringAtom m7216 = new StringAtom("zh-TW");
    public static IntegerAtom z12769 = new IntegerAtom(1057L);
    public static IntegerAtom z12949 = new IntegerAtom(1058L);
    public static IntegerAtom z12609 = new IntegerAtom(1059L);
    public static IntegerAtom z12889 = new IntegerAtom(1060L);
    public static IntegerAtom z12689 = new IntegerAtom(1061L);
    public static IntegerAtom z12809 = new IntegerAtom(1062L);
    public static IntegerAtom z12819 = new IntegerAtom(1063L);
    public static StringAtom z14337 = new StringAtom("CreateProperty");
    public static StringAtom m7176 = new StringAtom("es-ES");
    public static StringAtom z14087 = new StringAtom("Callers");
    public static StringAtom m2254 = new StringAtom("NextValue");
    public static IntegerAtom z12589 = new IntegerAtom(1069L);
    public static StringAtom z15329 = new StringAtom("Shift");
    public static StringAtom z16127 = new StringAtom("AddToArray");
    public static StringAtom m3548 = new StringAtom("MyTransactionVote");
    /// <summary>
    /// 4100 is declared here, apart from 4105 and 4108. Because each initializer only builds its
    /// own atom, moving the line changes nothing but where it reads.
    /// </summary>
    public static IntegerAtom z13141 = new IntegerAtom(4100L);
    public static StringAtom z15347 = new StringAtom("'com.ms.object.dragdrop.DragSource.CANCEL'");
    /// <summary>
    /// 1078 and 1069 (z12589) are the two values above 1063 in the 1000 range. Both are declared
    /// outside the main 1026–1063 block.
    /// </summary>
    public static IntegerAtom z12559 = new IntegerAtom(1078L);
    public static IntegerAtom m3180 = new IntegerAtom(4105L);
    public static StringAtom m2020 = new StringAtom("Type_Expand_String");
    public static StringAtom z16067 = new StringAtom("GetVersionInfo");
    public static StringAtom z16947 = new StringAtom("is");
    public static StringAtom m2416 = new StringAtom("LCID");
    public static StringAtom m1116 = new StringAtom("Equals");
    public static StringAtom m7046 = new StringAtom("no");
    public static StringAtom m5250 = new StringAtom("'com.ms.object.dragdrop.DragSession.ALT'");
    public static StringAtom z1559 = new StringAtom("temp_Int64");
    public static StringAtom z16835 = new StringAtom("nl");
    public static StringAtom m8076 = new StringAtom("System.Double");
    public static StringAtom m3480 = new StringAtom("EnableCommit");
    /// <summary>
    /// 1034 falls between 1033 (z12679) and 1035 (z12699) in value but is declared here. Its value
    /// does not depend on where the line is placed.
    /// </summary>
    public static IntegerAtom z12909 = new IntegerAtom(1034L);
    public static StringAtom z16595 = new StringAtom("'System.Collections.ArrayList.Count'");
    public static StringAtom m7056 = new StringAtom("nn-NO");
    public static StringAtom z14085 = new StringAtom("SecurityCallContext");
    public static StringAtom m1928 = new StringAtom("RegType_Expand_Sz");
    public static StringAtom m1898 = new StringAtom("RegType_DWord");
    public static StringAtom m1802 = new StringAtom("Name");
    public static StringAtom z12287 = new StringAtom("System.Windows.Forms.InputLanguage");
    public static StringAtom z16815 = new StringAtom("cs-CZ");
    public static StringAtom z16175 = new StringAtom("AppendToStringBuffer");
    public static StringAtom z18063 = new StringAtom("System.EventHandler");
    public static StringAtom z1561 = new StringAtom("Seek");
    public static StringAtom m7126 = new StringAtom("zh-SG");
    public static StringAtom z11307 = new StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
    public static StringAtom z11543 = new StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
    public static StringAtom m88 = new StringAtom("Clone");
    public static StringAtom m1170 = new StringAtom("GetHashCode");
    public static StringAtom z16501 = new StringAtom("com.ms.util.IIntRangeComparator");
    public static StringAtom z16735 = new StringAtom("eu");
    public static StringAtom z11199 = new StringAtom("Remove");
    public static StringAtom m480 = new StringAtom("BaseStream");
    public static StringAtom z16631 = new StringAtom("GetStringItems");
    public static StringAtom m4892 = new StringAtom("OriginalCaller");
    public static StringAtom m6068 = new StringAtom("java.io.File");
    public static StringAtom z16917 = new StringAtom("el-GR");
    public static StringAtom z12051 = new StringAtom("RegKeyEnumByteArray");
    public static StringAtom m7226 = new StringAtom("tr");
    public static StringAtom z11311 = new StringAtom("Registry");
    public static StringAtom m1830 = new StringAtom("IsBinary");
    public static StringAtom z18093 = new StringAtom("'System.Timers.Timer.AutoReset'");
    /// <summary>
    /// 1025 is the lowest value in the 1000 range, yet it is declared after the rest of that block.
    /// </summary>
    public static IntegerAtom z12579 = new IntegerAtom(1025L);
    public static StringAtom m5750 = new StringAtom("SuccessAudit");
    public static StringAtom z133 = new StringAtom("Add");
    public static StringAtom z1469 = new StringAtom("System.IO.BinaryReader");
    public static StringAtom m3668 = new StringAtom("IsCallerInRole");
    public static StringAtom z1219 = new StringAtom("InsertElements");
    public static StringAtom m1752 = new StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
    public static StringAtom m7206 = new StringAtom("th");
    public static StringAtom m5318 = new StringAtom("RButton");
    public static StringAtom z15181 = new StringAtom("Move");
    public static StringAtom m7246 = new StringAtom("MultiComparer");
    /// <summary>
    /// 3076, 3079, 3081, 3082 and 3084 are the only values between 3000 and 3999. They are spread
    /// across several lines rather than kept in one block.
    /// </summary>
    public static IntegerAtom z13121 = new IntegerAtom(3076L);
    public static StringAtom z15249 = new StringAtom("field");
    public static IntegerAtom z13277 = new IntegerAtom(3079L);
    public static StringAtom z11441 = new StringAtom("GetValue");
    public static IntegerAtom m3170 = new IntegerAtom(3081L);
    public static IntegerAtom m3374 = new IntegerAtom(3082L);
    public static IntegerAtom m3248 = new IntegerAtom(3084L);
    /// <summary>
    /// The registry root names are stored three ways: bare (ClassesRoot m1312, CurrentUser z11753,
    /// LocalMachine z11545, Users z11765), as quoted Microsoft.Win32.Registry members, and as
    /// quoted com.ms.lang.RegKey fields.
    /// </summary>
    public static StringAtom z11295 = new StringAtom("Microsoft.Win32.RegistryKey");
    public static StringAtom m6066 = new StringAtom("FileVersionInfo");
    public static StringAtom z12213 = new StringAtom("HasMoreValues");
    public static StringAtom z15297 = new StringAtom("LButton");
    public static StringAtom z153 = new StringAtom("AddRange");
    public static StringAtom z15377 = new StringAtom("Drop");
    public static StringAtom z14063 = new StringAtom("ToInt32");
    public static StringAtom m8666 = new StringAtom("com.ms.util.IntRanges");
    public static StringAtom m2490 = new StringAtom("InstalledInputLanguages");
    public static StringAtom z12031 = new StringAtom("Type_None");
    public static StringAtom z1371 = new StringAtom("ToIntArray");
    public static StringAtom z14443 = new StringAtom("Group");
    public static StringAtom m7236 = new StringAtom("uk");
    public static StringAtom m7026 = new StringAtom("es-MX");
    public static StringAtom z11465 = new StringAtom("method");
    public static StringAtom m7036 = new StringAtom("en-NZ");
    /// <summary>
    /// System.String and java.lang.String (z11573) are separate atoms with different text, as are
    /// System.IO.Path and java.io.File (m6068).
    /// </summary>
    public static StringAtom z1387 = new StringAtom("System.String");
    public static StringAtom m5328 = new StringAtom("'com.ms.object.dragdrop.DragSession.SHIFT'");
    public static StringAtom z1601 = new StringAtom("System.IO.Path");
    public static StringAtom z16269 = new StringAtom("'System.Collections.ArrayList.Contains'");
    public static StringAtom m1412 = new StringAtom("Flush");
    public static StringAtom z11567 = new StringAtom("com.ms.lang.RegKey");
    public static StringAtom z1707 = new StringAtom("RemoveTrailingSlash");
    public static StringAtom m7952 = new StringAtom("'com.ms.util.Sort.doSort'");
    public static StringAtom z11779 = new StringAtom("Values");
    public static StringAtom m3724 = new StringAtom("SetComplete");
    public static StringAtom z16977 = new StringAtom("ja");
    public static StringAtom z16987 = new StringAtom("ko");
    public static StringAtom z1591 = new StringAtom("System.IO.SeekOrigin");
    public static StringAtom m3710 = new StringAtom("SetAbort");
    /// <summary>
    /// The quoted 'System.Array.Sort' is kept apart from System.Array (z15623) and Sort (m5664).
    /// Building the quoted form by joining those two would also need the quotes added.
    /// </summary>
    public static StringAtom z17953 = new StringAtom("'System.Array.Sort'");
    public static StringAtom z1153 = new StringAtom("Count");
    public static StringAtom z15623 = new StringAtom("System.Array");
    public static StringAtom m1938 = new StringAtom("RegType_Link");
    public static StringAtom z1481 = new StringAtom("Position");
    public static StringAtom m518 = new StringAtom("ReadInput");
    /// <summary>
    /// The queue type name goes with Enqueue (m7430) and QueuePop (z17531). All three are
    /// independent atoms with no shared prefix.
    /// </summary>
    public static StringAtom m7418 = new StringAtom("System.Collections.Queue");
    public static StringAtom z16065 = new StringAtom("'com.ms.util.FileVersionInformation'");
    public static StringAtom z11753 = new StringAtom("CurrentUser");
    public static StringAtom m5740 = new StringAtom("FailureAudit");
    public static StringAtom m2240 = new StringAtom("NextElement");
    public static StringAtom m1764 = new StringAtom("'Microsoft.Win32.Registry.Users'");
    public static StringAtom m7076 = new StringAtom("pt");
    public static StringAtom m1312 = new StringAtom("ClassesRoot");
    public static StringAtom m384 = new StringAtom("ToString");
    public static StringAtom m1464 = new StringAtom("type");
    /// <summary>
    /// This quoted ClassesRoot name, together with m1544, m1752 and m1764, completes the quoted
    /// Microsoft.Win32.Registry set for the four roots whose bare names appear elsewhere in the
    /// class.
    /// </summary>
    public static StringAtom m1308 = new StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
    } // end class xxxxx
}
