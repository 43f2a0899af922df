/*
 * Builds a fixed table of shared s-expression atoms: each field wraps one literal text or whole
 * number in a StringAtom or IntegerAtom, under a field name that code elsewhere reads directly.
 * The class has no methods and no instance state. All of its work happens once, when the runtime
 * initializes the type before the first field is read; from then on every reader of a given field
 * gets the same atom object. The texts include .NET type and member names, registry and
 * drag-and-drop names, single words that are segments of dotted names, and a set of integers. None
 * of the initializers reads another field.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vj_xjoepxnbobhfs00_nmtq {
    /// <summary>
    /// Every member is static, so callers only ever reach the atoms as xxxxx.fieldName. The
    /// compiler still supplies a public parameterless constructor, but an instance carries no data
    /// of its own. Because the file has no using directives, every atom type is written with its
    /// full namespace path.
    /// </summary>
    public class xxxxx {
        /// <summary>
        /// Each initializer is a single constructor call on a literal and refers to no other field,
        /// so the order of the declarations does not matter. Moving, adding or removing a line
        /// changes nothing for the others. The fields are public and not readonly, so any code may
        /// assign a new atom to one of them, and every later read anywhere in the program then sees
        /// the replacement. If any constructor call here threw, the type would fail to initialize,
        /// and every access to any field would then throw TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13777 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
        /// <summary>
        /// The integer atoms are built from long literals (1L here, 0L in z1261). The value is
        /// fixed when the type is initialized, and every reader of m154 shares this one object
        /// rather than getting a fresh atom for 1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3724 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetComplete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15359 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Continue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        /// <summary>
        /// z14865 and m4892 are separate atoms with different texts, "DirectCaller" and
        /// "OriginalCaller". Nothing in this class links either one to the SecurityCaller-related
        /// names declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectCaller");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToIntArray");
        /// <summary>
        /// The strings with the "RegType_" prefix are spread through the file rather than grouped:
        /// m1928, m1938, m1918, m1908, m1888, m1898, m1948, m1958, m1968 and m1978. A search for
        /// every member of that family has to go by the text, not by position. The shorter "Type_"
        /// texts (m2042, z12009, m1998, m2020, z12031) are a separate set of atoms with different
        /// values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Expand_Sz");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1938 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Link");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord_Little_Endian");
        /// <summary>
        /// z12287 holds the whole dotted type name as one text. The single-word atoms m562
        /// "System", z12331 "Windows", m2332 "Forms" and z12333 "InputLanguage" exist separately.
        /// This field is not built from them, so changing one of those segment atoms leaves this
        /// text as it is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.InputLanguage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreatePropertyByPosition");
        /// <summary>
        /// z1247 holds 16 and z12849 holds 22. Like the other integer fields, they are plain whole
        /// numbers, and their names say nothing about their values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16L);
        /// <summary>
        /// The single quotes belong to the stored text. For example,
        /// "Microsoft.Win32.Registry.Users" is 30 characters long (9 + 1 + 5 + 1 + 8 + 1 + 5), and
        /// m1764 holds 32 because of the opening and closing quote. Removing the quotes would
        /// produce a different value. The same holds for m1308, m1544 and m1752, and for the other
        /// quoted dotted names in the file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.Users'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallers");
        /// <summary>
        /// m1312 is the short, unquoted name "ClassesRoot". It is a separate atom from the quoted
        /// full path in m1308. In the same way, z11753 "CurrentUser", z11765 "Users" and z11545
        /// "LocalMachine" sit beside their quoted full forms m1752, m1764 and m1544.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassesRoot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(22L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InputLanguage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MulticastNotSupportedException");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord_Big_Endian");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalCaller");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteSubKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragDropEffects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3508 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeactivateOnReturn");
        /// <summary>
        /// The larger integers start here. Their field names are not ordered by value, so the value
        /// can't be worked out from the name. For example, z12629 holds 1028, but z12639, ten
        /// higher in name, holds 1050. Any lookup has to go by field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12929 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1054L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Seek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnableCommit");
        /// <summary>
        /// A quoted dotted constant name, stored with its quotes, like z15281, z15307, m5328,
        /// z15347, m5250 and m5280. The unquoted single words used alongside them (m5266 "Control",
        /// z15255 "Alt", z15329 "Shift", z15297 "LButton", m5308 "MButton", m5318 "RButton") are
        /// separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.object.dragdrop.DragSession.CONTROL'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityIdentity");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Capacity");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2074L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
        /// <summary>
        /// Both spellings of the integer types are present as separate atoms. m1440 holds
        /// "System.Int32" and m128 holds "int", and the same pairing exists for m560 "System.Int64"
        /// and m586 "long". Changing one spelling does not change the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14073 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionVote");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
        /// <summary>
        /// z13277 (3079) belongs to a group of values between 3076 and 3084, held in z13121,
        /// z13277, m3170, m3374 and m3248. These are spread through the file, with gaps where no
        /// field holds 3077, 3078 or 3080.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3079L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDWord");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3081L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3082L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3084L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.object.dragdrop.DragSession.getDragModifiers'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsUserInRole");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.DragEventArgs.KeyState'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsInTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetExtension");
        /// <summary>
        /// z113 holds the qualified collection type name. Member names such as z133 "Add", z153
        /// "AddRange", m54 "GetRange", m304 "RemoveRange", m344 "TrimToSize", m74 "Capacity" and
        /// m88 "Clone" are stored as separate plain words, without any owner prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ArrayList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumerator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.lang.RegKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragDropEffects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.object.dragdrop.DragSession.MBUTTON'");
        /// <summary>
        /// z11573 holds "java.lang.String" and z1387 holds "System.String". They are two different
        /// atoms, even though both end in "String".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyReleaseMode");
        /// <summary>
        /// m3190 holds 6153, the only value in this file above 5129 (m3200). It is kept apart from
        /// the 1000s through 4000s groups only by its value, not by anything in its name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6153L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActivityId");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedProperty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumByteArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.getRootKey'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Win32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.BinaryReader");
        /// <summary>
        /// z13435 and z14765 hold dotted names of the same kind as z11567 "com.ms.lang.RegKey" and
        /// m4818, but without surrounding quotes. Whether a dotted name is quoted depends on each
        /// literal, so check the exact text before reusing a field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com._Guid");
        /// <summary>
        /// The "temp_" texts are all distinct atoms: z1585 "temp_Int64B", z1583 "temp_Int64A",
        /// z1559 "temp_Int64", z1581 "temp_Long", m170 "temp_Int", z1557 "temp_BinaryReader" and
        /// m146 "temp_ArrayList". The A and B suffixes make z1583 and z1585 different values from
        /// z1559.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64B");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64A");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_BinaryReader");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4818 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.mtx.SecurityCaller");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3076L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetIntArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1025L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1026L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12619 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1027L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1028L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1029L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1030L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1031L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m586 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long");
        /// <summary>
        /// Case is kept exactly as written. z11143 holds "Method" and z11465 holds "method", two
        /// separate atoms, and the same applies to m1816 "Type" and m1464 "type". Code that
        /// compares these texts can tell the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1034L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1035L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1036L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1037L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1038L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1039L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        /// <summary>
        /// This group has gaps. No field in the file holds 1047 or 1056. The integer fields hold
        /// 1025 to 1063 with those gaps, and then 1069 (z12589) and 1078 (z12559) standing apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1041L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1042L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Group");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1044L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ICollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1046L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1049L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1050L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1051L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyLockMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m54 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRange");
        /// <summary>
        /// z15249 "field" and z11465 "method" are lower-case single words, unlike the capitalised
        /// member names elsewhere in the file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1058L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1059L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1888 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Binary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1061L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1062L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.object.dragdrop.DragSession.SHIFT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertElements");
        /// <summary>
        /// z12729 (1032) is declared well after the other values around 1030. Its position in the
        /// file has no effect, because the order of declaration plays no part in the value or in
        /// initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1032L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.TransactionVote");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14087 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Callers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Copy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecurityCallContext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnterpriseServices");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DynamicInvoke");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveBeginEndQuotes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1045L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1048L);
        /// <summary>
        /// z13141 (4100), m3180 (4105) and m3258 (4108) form the 4000s group. None of the three
        /// fields is next to another, so finding all of them takes a search by value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4100L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15347 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.object.dragdrop.DragSource.CANCEL'");
        /// <summary>
        /// m2364 "GC" and z12365 "Collect" are separate atoms. The dotted form "GC.Collect" does
        /// not appear anywhere in this file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12569 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1052L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4105L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1055L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4108L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1057L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContextUtil");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1060L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1063L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int64");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Multi_Sz");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasMoreValues");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1069L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MulticastDelegate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Culture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3696 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSecurityEnabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3668 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsCallerInRole");
        /// <summary>
        /// z12559 holds 1078, the largest of the values in the 1000s. Together with z12589 (1069),
        /// it lies beyond the otherwise close run that ends at 1063.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1078L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInstalledLanguages");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Delegate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1053L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyInto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumInt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentInputLanguage");
        /// <summary>
        /// The dotted member path "BaseStream.Position" is one atom, distinct from m480
        /// "BaseStream" and z1481 "Position". Likewise, m590 "BaseStream.Seek" is distinct from
        /// z1561 "Seek". Changing a single-word atom does not change the dotted one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1040L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1043L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Process");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimToSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeekOrigin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Combine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delegate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreatePropertyGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.ContextUtil");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1033L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4062 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert");
        /// <summary>
        /// m1968's text, like every literal here, is stored exactly as written. Code that compares
        /// against it must use the same spelling, character for character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Resourse_List");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2042 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("write");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Target");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Sz");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextElement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInts");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_DWord");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4866 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccountName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");
        /// <summary>
        /// The 2000s group spans 2052 (z13131) to 2074 (z12899): 2052, 2055, 2057, 2058, 2060,
        /// 2064, 2067, 2068, 2070 and 2074. Several values in that range have no field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2055L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2057L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2058L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2060L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_Binary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2064L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11465 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2067L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2068L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2070L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13767 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Abort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13465 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisableCommit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContextId");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shift");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetGet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com.Variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNamedProperty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3710 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAbort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionId");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveTrailingSlash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalMachine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsBinary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumerator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragAction");
        /// <summary>
        /// m3200 holds 5129, the only value in the 5000s. Like the others, it is passed as a long
        /// literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5129L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Compare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2052L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Link");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Win32.RegistryKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_Expand_String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ArrayList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2490 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstalledInputLanguages");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyByPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSubKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.object.dragdrop.DragSession.ALT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.SeekOrigin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadInput");
        /// <summary>
        /// m4398 and the other "System.EnterpriseServices." names (m4174, m4228, z14073, z14325,
        /// z14283, m3754, z13401) are complete qualified texts. z13463 "EnterpriseServices" and
        /// m3464 "ContextUtil" exist as separate single-segment atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MyTransactionVote");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInvocationList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsValidFileChar");
        /// <summary>
        /// The last field adds nothing special. As with every field above, its atom is created once
        /// when the type is initialized and is shared by every reader until some code assigns a new
        /// one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Registry");
    }
}
