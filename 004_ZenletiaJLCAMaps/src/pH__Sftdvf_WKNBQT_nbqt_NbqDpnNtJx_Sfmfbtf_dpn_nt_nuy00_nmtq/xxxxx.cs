/*
 * Builds a fixed table of s-expression atoms, integer and string, and keeps each one in a public
 * static field of xxxxx so other code can reuse one shared instance instead of building a new one
 * each time. The static constructor creates all of them at once. Because the class declares an
 * explicit static constructor, the runtime runs it exactly once, at the first access to any static
 * field. No atom depends on another, so the constructor's assignment order does not have to follow
 * the declaration order, and it doesn't. The fields are not readonly, so assigning one anywhere
 * replaces that atom for every later reader.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_nuy00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// The class is not static, so instances can be created, but it declares no instance members.
	/// All of its state is in the static fields below.
	/// </summary>
	public class xxxxx
	{
		/// <summary>
		/// Each IntegerAtom field is named Int followed by the number it holds. For example,
		/// Int1059Atom is built from 1059L and Int0Atom from 0L. When adding one, keep the name and
		/// the value in step, because nothing checks that they agree.
		/// </summary>
		public static IntegerAtom Int1059Atom;
		public static IntegerAtom Int1060Atom;
		/// <summary>
		/// Most StringAtom fields are named after their text with the dots removed and Atom
		/// appended. For example, ConvertAtom holds "Convert" and SystemCollectionsICollectionAtom
		/// holds "System.Collections.ICollection". The suffixes Lower, Keyword, Field and Method
		/// mark the exceptions described further down.
		/// </summary>
		public static StringAtom ConvertAtom;
		public static IntegerAtom Int1062Atom;
		/// <summary>
		/// Holds exactly "RegKeyEnum". RegKeyEnumString, RegKeyEnumInt, RegKeyEnumByteArray and
		/// RegKeyEnumerator are separate atoms whose text only starts the same way.
		/// </summary>
		public static StringAtom RegKeyEnumAtom;
		/// <summary>
		/// The full dotted type name is stored as one string. It is not split into a namespace atom
		/// and a type atom.
		/// </summary>
		public static StringAtom SystemCollectionsICollectionAtom;
		public static StringAtom CollectAtom;

		/// <summary>
		/// Holds the dotted type name. Member names such as Add, AddRange, Insert, RemoveRange,
		/// GetRange, TrimToSize and Capacity are separate atoms further down and carry no type
		/// prefix.
		/// </summary>
		public static StringAtom SystemCollectionsArrayListAtom;
		public static IntegerAtom Int1033Atom;
		/// <summary>
		/// A small integer kept as its own shared atom, like Int0Atom, Int16Atom and Int22Atom.
		/// </summary>
		public static IntegerAtom Int1Atom;
		public static StringAtom CompareInfoAtom;
		/// <summary>
		/// The bare word "Registry". It is unrelated in text to the quoted Field atoms, such as
		/// RegistryLocalMachineFieldAtom, whose values carry the whole dotted path.
		/// </summary>
		public static StringAtom RegistryAtom;
		public static StringAtom RemoveTrailingSlashAtom;
		/// <summary>
		/// The longest of the System.EnterpriseServices names. Its text is the full dotted name,
		/// not only the final type name.
		/// </summary>
		public static StringAtom SystemEnterpriseServicesSharedPropertyGroupManagerAtom;
		public static StringAtom SystemStringAtom;
		public static StringAtom HasMoreValuesAtom;
		public static IntegerAtom Int2068Atom;
		public static StringAtom GetEnumValueAtom;
		public static StringAtom RegKeyEnumStringAtom;
		public static IntegerAtom Int1078Atom;
		public static StringAtom ReadAtom;
		/// <summary>
		/// The text keeps the underscores, "RegType_Resourse_List", while the field name drops
		/// them. This holds for all ten RegType_ atoms here, and the spelling in the text is the
		/// one to match.
		/// </summary>
		public static StringAtom RegTypeResourseListAtom;
		public static IntegerAtom Int22Atom;
		public static StringAtom SetValueAtom;
		/// <summary>
		/// PropertyReleaseModeAtom and PropertyLockModeAtom further down are two distinct atoms.
		/// Neither contains the other's text.
		/// </summary>
		public static StringAtom PropertyReleaseModeAtom;
		
		public static IntegerAtom Int16Atom;
		public static IntegerAtom Int1052Atom;
		public static StringAtom IsBinaryAtom;
		public static IntegerAtom Int1055Atom;
		/// <summary>
		/// Holds zero. Creating it in the constructor still gives an object, not a null field, for
		/// code that reads Int0Atom.
		/// </summary>
		public static IntegerAtom Int0Atom;
		public static StringAtom SystemIOPathAtom;
		public static StringAtom GetEnumeratorAtom;


		/// <summary>
		/// One of the RegType_ family, held with underscores as "RegType_Multi_Sz".
		/// </summary>
		public static StringAtom RegTypeMultiSzAtom;
		public static StringAtom SystemInt64Atom;
		/// <summary>
		/// The text starts with lowercase temp_ followed by a suffix. There are seven temp_ atoms
		/// here: temp_Int64A, temp_Int64B, temp_Int64, temp_Int, temp_Long, temp_BinaryReader and
		/// temp_ArrayList. Each one differs from the others in its suffix.
		/// </summary>
		public static StringAtom TempInt64AAtom;
		/// <summary>
		/// The little-endian and big-endian DWord atoms, and plain "RegType_DWord", are three
		/// separate atoms with three different texts.
		/// </summary>
		public static StringAtom RegTypeDWordLittleEndianAtom;
		public static StringAtom ToInt32Atom;
		public static StringAtom GetInvocationListAtom;
		public static StringAtom NextElementAtom;
		public static StringAtom EnterpriseServicesAtom;
		public static StringAtom ArrayAtom;
		public static StringAtom SystemEnterpriseServicesSharedPropertyAtom;
		public static IntegerAtom Int1040Atom;
		/// <summary>
		/// Unlike most atoms, this text is wrapped in single quotes that are part of the value.
		/// Every atom whose name ends in FieldAtom, plus RegKeyGetRootKeyMethodAtom, has this
		/// quoted form, nine in all. Comparing against the dotted name without quotes gives
		/// different text.
		/// </summary>
		public static StringAtom RegKeyClassesRootFieldAtom;
		/// <summary>
		/// The Lower suffix marks all-lowercase text. TypeLowerAtom holds "type" and TypeAtom holds
		/// "Type", so the two differ only by case. MethodLowerAtom and MethodAtom follow the same
		/// pattern.
		/// </summary>
		public static StringAtom TypeLowerAtom;
		public static StringAtom SystemEnterpriseServicesTransactionVoteAtom;
		public static StringAtom DisableCommitAtom;
		public static IntegerAtom Int1045Atom;
		/// <summary>
		/// Holds "Win32" on its own. The dotted form appears only inside longer atoms such as
		/// "Microsoft.Win32.RegistryKey".
		/// </summary>
		public static StringAtom Win32Atom;
		public static StringAtom GetIntArrayAtom;
		public static StringAtom CountAtom;
		public static StringAtom SystemDelegateAtom;
		/// <summary>
		/// The unquoted single word "ClassesRoot". It is a separate atom from both quoted
		/// CLASSES_ROOT and ClassesRoot field atoms.
		/// </summary>
		public static StringAtom ClassesRootAtom;
		public static StringAtom ActivityIdAtom;
		/// <summary>
		/// The single word "BaseStream". BaseStreamSeekAtom and BaseStreamPositionAtom instead keep
		/// "BaseStream.Seek" and "BaseStream.Position" as one dotted atom each, while SeekAtom and
		/// PositionAtom hold the bare member names.
		/// </summary>
		public static StringAtom BaseStreamAtom;
		public static StringAtom SystemInt32Atom;
		public static StringAtom ClearAtom;
		public static IntegerAtom Int1057Atom;
		public static IntegerAtom Int1058Atom;
		public static StringAtom IsUserInRoleAtom;
		public static StringAtom InputLanguageAtom;
		public static StringAtom OpenSubKeyAtom;
		public static StringAtom NameAtom;
		public static StringAtom GroupAtom;
		public static StringAtom RegTypeDWordBigEndianAtom;
		/// <summary>
		/// Quoted form. The text is 'Microsoft.Win32.Registry.LocalMachine' including the
		/// apostrophes, while LocalMachineAtom holds only "LocalMachine".
		/// </summary>
		public static StringAtom RegistryLocalMachineFieldAtom;
		public static StringAtom IsSecurityEnabledAtom;
		public static StringAtom CreatePropertyGroupAtom;
		public static StringAtom TempIntAtom;
		public static StringAtom CurrentUserAtom;
		public static StringAtom DelegateAtom;
		public static StringAtom ToIntArrayAtom;
		public static IntegerAtom Int1044Atom;
		public static StringAtom RegTypeSzAtom;
		/// <summary>
		/// Quoted form with the uppercase LOCALMACHINE_ROOT spelling inside, so its text shares no
		/// exact substring "LocalMachine" with LocalMachineAtom.
		/// </summary>
		public static StringAtom RegKeyLocalMachineRootFieldAtom;
		public static StringAtom SystemEnterpriseServicesSecurityCallersAtom;
		public static StringAtom SeekOriginAtom;
		public static IntegerAtom Int3076Atom;
		/// <summary>
		/// "java.lang.String" and SystemStringAtom's "System.String" are separate atoms. Code that
		/// needs both names must use both fields.
		/// </summary>
		public static StringAtom JavaLangStringAtom;
		public static StringAtom ToStringAtom;
		public static StringAtom InsertAtom;
		/// <summary>
		/// One of five Type_ atoms: Type_Binary, Type_String, Type_None, Type_Expand_String and
		/// Type_DWord. They are distinct from the RegType_ atoms with similar endings.
		/// </summary>
		public static StringAtom TypeBinaryAtom;
		/// <summary>
		/// Holds "GC", and CollectAtom holds "Collect". They are two atoms, not one dotted
		/// "GC.Collect".
		/// </summary>
		public static StringAtom GCAtom;
		public static IntegerAtom Int3084Atom;
		public static StringAtom GetInstalledLanguagesAtom;
		/// <summary>
		/// The full dotted name. The pieces "System", "Windows", "Forms" and "InputLanguage" also
		/// exist as separate atoms, so both the whole and the parts are available.
		/// </summary>
		public static StringAtom SystemWindowsFormsInputLanguageAtom;
		public static StringAtom ComMsComVariantAtom;
		public static StringAtom CallersAtom;
		public static StringAtom InstalledInputLanguagesAtom;
		public static StringAtom PropertyAtom;
		public static StringAtom IsValidFileCharAtom;
		public static StringAtom RegistryCurrentUserFieldAtom;
		/// <summary>
		/// "CopyInto" and CopyAtom's "Copy" are separate atoms. One text is a prefix of the other,
		/// but they are not equal.
		/// </summary>
		public static StringAtom CopyIntoAtom;
		public static StringAtom DeleteValueAtom;
		/// <summary>
		/// The dot is part of the text, so this is one atom, not a pair of BaseStream and Seek.
		/// </summary>
		public static StringAtom BaseStreamSeekAtom;
		public static StringAtom PathAtom;
		public static StringAtom SecurityCallContextAtom;
		public static StringAtom GetHashCodeAtom;
		public static StringAtom GetExtensionAtom;
		public static StringAtom SystemEnterpriseServicesContextUtilAtom;
		public static StringAtom WindowsAtom;
		public static StringAtom ValueAtom;
		public static IntegerAtom Int1050Atom;
		/// <summary>
		/// The Keyword suffix marks lowercase text: IntKeywordAtom holds "int" and LongKeywordAtom
		/// holds "long". The dotted forms are held separately by SystemInt32Atom and
		/// SystemInt64Atom.
		/// </summary>
		public static StringAtom IntKeywordAtom;
		public static StringAtom TypeStringAtom;
		public static StringAtom AbortAtom;
		public static StringAtom GetIntsAtom;
		public static StringAtom TypeNoneAtom;
		public static StringAtom RegTypeExpandSzAtom;
		public static StringAtom DeactivateOnReturnAtom;
		public static StringAtom SystemEnterpriseServicesSharedPropertyGroupAtom;
		public static IntegerAtom Int1063Atom;
		public static IntegerAtom Int1061Atom;
		public static StringAtom IsStringAtom;
		public static StringAtom MicrosoftWin32RegistryKeyAtom;
		public static StringAtom CurrentInputLanguageAtom;
		public static IntegerAtom Int1069Atom;
		public static StringAtom MethodLowerAtom;
		public static IntegerAtom Int6153Atom;
		public static StringAtom RegTypeLinkAtom;
		public static IntegerAtom Int1043Atom;
		public static StringAtom RegistryUsersFieldAtom;
		public static IntegerAtom Int5129Atom;
		public static StringAtom ProcessAtom;
		/// <summary>
		/// Quoted, with USERS_ROOT inside. RegKeyUserRootFieldAtom holds USER_ROOT, so the two
		/// texts differ by a single letter and are easy to swap by mistake.
		/// </summary>
		public static StringAtom RegKeyUsersRootFieldAtom;
		public static StringAtom SeekAtom;
		public static StringAtom TypeExpandStringAtom;
		public static StringAtom RegistryClassesRootFieldAtom;
		public static StringAtom PositionAtom;
		public static StringAtom SetAbortAtom;
		public static StringAtom SystemMulticastDelegateAtom;
		/// <summary>
		/// Capitalised "Type". See TypeLowerAtom for the lowercase one.
		/// </summary>
		public static StringAtom TypeAtom;
		public static StringAtom IsCallerInRoleAtom;
		public static StringAtom CloseAtom;
		public static StringAtom KeyValueAtom;
		public static StringAtom SetGetAtom;
		public static StringAtom TransactionIdAtom;
		public static StringAtom CultureAtom;
		public static StringAtom RegTypeDWordAtom;
		public static StringAtom TransactionVoteAtom;
		public static StringAtom CommitAtom;
		public static StringAtom TempBinaryReaderAtom;
		public static StringAtom TempInt64Atom;
		public static StringAtom AddAtom;
		public static StringAtom TargetAtom;
		public static StringAtom TempArrayListAtom;
		/// <summary>
		/// Quoted USER_ROOT form, distinct from the USERS_ROOT atom above.
		/// </summary>
		public static StringAtom RegKeyUserRootFieldAtom;
		public static StringAtom EnableCommitAtom;
		public static StringAtom DirectCallerAtom;
		public static StringAtom CreatePropertyAtom;
		public static StringAtom SystemEnterpriseServicesSecurityIdentityAtom;
		public static StringAtom FormsAtom;
		public static StringAtom SetCompleteAtom;
		public static StringAtom CurrentAtom;
		public static StringAtom GetRangeAtom;
		/// <summary>
		/// Quoted like the Field atoms, with the lowercase-initial member name getRootKey inside
		/// the quotes.
		/// </summary>
		public static StringAtom RegKeyGetRootKeyMethodAtom;
		public static IntegerAtom Int4100Atom;
		public static StringAtom EqualsAtom;
		/// <summary>
		/// The field name is mixed case, but the text is all capitals, "LCID". This is one place
		/// where the name does not mirror the text's case.
		/// </summary>
		public static StringAtom LcidAtom;
		public static IntegerAtom Int4105Atom;
		public static StringAtom SystemAtom;
		public static IntegerAtom Int4108Atom;
		public static StringAtom RegKeyEnumIntAtom;
		/// <summary>
		/// A lowercase dotted name stored whole. The other SecurityCaller-related names, such as
		/// "SecurityCallContext", are separate atoms.
		/// </summary>
		public static StringAtom ComMsMtxSecurityCallerAtom;
		public static StringAtom UsersAtom;
		public static StringAtom RegTypeBinaryAtom;
		public static StringAtom StandardAtom;
		public static StringAtom SystemExceptionAtom;
		public static StringAtom ValuesAtom;
		public static StringAtom SystemEnterpriseServicesSecurityCallContextAtom;
		public static StringAtom LocalMachineAtom;
		public static StringAtom GetValueAtom;
		public static StringAtom AccountNameAtom;
		/// <summary>
		/// Holds "write" in lowercase. No capitalised "Write" atom is declared here.
		/// </summary>
		public static StringAtom WriteLowerAtom;
		public static StringAtom RemoveAtom;
		public static IntegerAtom Int3079Atom;
		public static IntegerAtom Int3081Atom;
		public static IntegerAtom Int3082Atom;
		public static StringAtom CopyAtom;
		public static StringAtom TypeDWordAtom;
		public static StringAtom CurrentCallAtom;
		public static StringAtom ContextIdAtom;
		public static StringAtom ReadInputAtom;
		public static StringAtom GetNamedPropertyAtom;
		public static StringAtom MyTransactionVoteAtom;
		public static StringAtom PropertyByPositionAtom;
		public static StringAtom CloneAtom;
		public static StringAtom TempLongAtom;
		public static StringAtom RemoveRangeAtom;
		public static StringAtom SystemMulticastNotSupportedExceptionAtom;
		public static StringAtom DynamicInvokeAtom;
		public static StringAtom NextValueAtom;
		public static StringAtom SystemIOSeekOriginAtom;
		public static StringAtom IsDWordAtom;
		public static StringAtom SystemObjectAtom;
		public static StringAtom BaseStreamPositionAtom;
		public static StringAtom SystemVoidAtom;
		public static StringAtom CreatePropertyByPositionAtom;
		public static StringAtom RemoveBeginEndQuotesAtom;
		public static IntegerAtom Int2052Atom;
		/// <summary>
		/// The text is "com.ms.com._Guid", with an underscore before Guid that the field name
		/// leaves out.
		/// </summary>
		public static StringAtom ComMsComGuidAtom;
		public static StringAtom AddRangeAtom;
		public static IntegerAtom Int2055Atom;
		public static IntegerAtom Int2057Atom;
		public static IntegerAtom Int2058Atom;
		public static StringAtom ContextUtilAtom;
		public static IntegerAtom Int2060Atom;
		public static StringAtom IOAtom;
		public static IntegerAtom Int2064Atom;
		public static StringAtom ComMsLangRegKeyAtom;
		public static StringAtom CapacityAtom;
		public static IntegerAtom Int2067Atom;
		public static StringAtom InsertElementsAtom;
		public static IntegerAtom Int2070Atom;
		public static StringAtom MicrosoftAtom;
		public static StringAtom DeleteSubKeyAtom;
		public static IntegerAtom Int2074Atom;
		public static StringAtom TrimToSizeAtom;
		public static StringAtom CombineAtom;
		public static StringAtom TransactionAtom;
		/// <summary>
		/// Consecutive integer atoms from 1025 are declared in runs here. Other values from the
		/// same range, such as 1033, 1040 and 1044, are declared earlier in the list.
		/// </summary>
		public static IntegerAtom Int1025Atom;
		public static IntegerAtom Int1026Atom;
		public static IntegerAtom Int1027Atom;
		public static IntegerAtom Int1028Atom;
		public static IntegerAtom Int1029Atom;
		public static IntegerAtom Int1030Atom;
		public static IntegerAtom Int1031Atom;
		public static IntegerAtom Int1032Atom;
		/// <summary>
		/// "RegType_None" is distinct from TypeNoneAtom's "Type_None".
		/// </summary>
		public static StringAtom RegTypeNoneAtom;
		public static IntegerAtom Int1034Atom;
		public static IntegerAtom Int1035Atom;
		public static IntegerAtom Int1036Atom;
		public static IntegerAtom Int1037Atom;
		public static IntegerAtom Int1038Atom;
		public static IntegerAtom Int1039Atom;
		public static StringAtom FlushAtom;
		public static IntegerAtom Int1041Atom;
		public static IntegerAtom Int1042Atom;
		/// <summary>
		/// The full dotted name. TempBinaryReaderAtom holds the separate temp_BinaryReader text.
		/// </summary>
		public static StringAtom SystemIOBinaryReaderAtom;
		public static StringAtom PropertyLockModeAtom;
		public static StringAtom TempInt64BAtom;
		public static IntegerAtom Int1046Atom;
		public static StringAtom LongKeywordAtom;
		public static IntegerAtom Int1048Atom;
		public static IntegerAtom Int1049Atom;
		public static StringAtom CompareAtom;
		public static IntegerAtom Int1051Atom;
		public static StringAtom RegKeyEnumByteArrayAtom;
		public static IntegerAtom Int1053Atom;
		public static IntegerAtom Int1054Atom;
		public static StringAtom MethodAtom;
		public static StringAtom RegKeyEnumeratorAtom;
		/// <summary>
		/// Holds "IsInTransaction", distinct from TransactionAtom, TransactionIdAtom and
		/// TransactionVoteAtom.
		/// </summary>
		public static StringAtom IsInTransactionAtom;

		/// <summary>
		/// Holds "OriginalCaller". DirectCallerAtom holds the other caller name as a separate atom.
		/// </summary>
		public static StringAtom OriginalCallerAtom;

		/// <summary>
		/// Runs before the first access to any static field of xxxxx, and once per application
		/// domain. If any line here threw, the type would fail to initialise and every later access
		/// would raise TypeInitializationException, so this body should hold only simple
		/// constructions. Each line makes a new atom, so each field holds its own instance, and no
		/// two string atoms here share identical text.
		/// </summary>
		static xxxxx()
		{
			// The L suffix makes each number a long literal. For example, 1059L becomes the value
			// held by Int1059Atom.
			Int1059Atom = new IntegerAtom(1059L);
			Int1060Atom = new IntegerAtom(1060L);
			ConvertAtom = new StringAtom("Convert");
			Int1062Atom = new IntegerAtom(1062L);
			RegKeyEnumAtom = new StringAtom("RegKeyEnum");
			SystemCollectionsICollectionAtom = new StringAtom("System.Collections.ICollection");
			CollectAtom = new StringAtom("Collect");
			SystemCollectionsArrayListAtom = new StringAtom("System.Collections.ArrayList");
			Int1033Atom = new IntegerAtom(1033L);
			Int1Atom = new IntegerAtom(1L);
			CompareInfoAtom = new StringAtom("CompareInfo");
			RegistryAtom = new StringAtom("Registry");
			RemoveTrailingSlashAtom = new StringAtom("RemoveTrailingSlash");
			SystemEnterpriseServicesSharedPropertyGroupManagerAtom = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
			SystemStringAtom = new StringAtom("System.String");
			HasMoreValuesAtom = new StringAtom("HasMoreValues");
			Int2068Atom = new IntegerAtom(2068L);
			GetEnumValueAtom = new StringAtom("GetEnumValue");
			RegKeyEnumStringAtom = new StringAtom("RegKeyEnumString");
			Int1078Atom = new IntegerAtom(1078L);
			ReadAtom = new StringAtom("Read");
			RegTypeResourseListAtom = new StringAtom("RegType_Resourse_List");
			Int22Atom = new IntegerAtom(22L);
			SetValueAtom = new StringAtom("SetValue");
			PropertyReleaseModeAtom = new StringAtom("PropertyReleaseMode");
			Int16Atom = new IntegerAtom(16L);
			Int1052Atom = new IntegerAtom(1052L);
			IsBinaryAtom = new StringAtom("IsBinary");
			Int1055Atom = new IntegerAtom(1055L);
			Int0Atom = new IntegerAtom(0L);
			SystemIOPathAtom = new StringAtom("System.IO.Path");
			GetEnumeratorAtom = new StringAtom("GetEnumerator");
			RegTypeMultiSzAtom = new StringAtom("RegType_Multi_Sz");
			SystemInt64Atom = new StringAtom("System.Int64");
			TempInt64AAtom = new StringAtom("temp_Int64A");
			RegTypeDWordLittleEndianAtom = new StringAtom("RegType_DWord_Little_Endian");
			ToInt32Atom = new StringAtom("ToInt32");
			GetInvocationListAtom = new StringAtom("GetInvocationList");
			NextElementAtom = new StringAtom("NextElement");
			EnterpriseServicesAtom = new StringAtom("EnterpriseServices");
			ArrayAtom = new StringAtom("Array");
			SystemEnterpriseServicesSharedPropertyAtom = new StringAtom("System.EnterpriseServices.SharedProperty");
			Int1040Atom = new IntegerAtom(1040L);
			// The single quotes sit inside the C# string, so the stored text begins and ends with
			// an apostrophe.
			RegKeyClassesRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
			TypeLowerAtom = new StringAtom("type");
			SystemEnterpriseServicesTransactionVoteAtom = new StringAtom("System.EnterpriseServices.TransactionVote");
			DisableCommitAtom = new StringAtom("DisableCommit");
			Int1045Atom = new IntegerAtom(1045L);
			Win32Atom = new StringAtom("Win32");
			GetIntArrayAtom = new StringAtom("GetIntArray");
			CountAtom = new StringAtom("Count");
			SystemDelegateAtom = new StringAtom("System.Delegate");
			ClassesRootAtom = new StringAtom("ClassesRoot");
			ActivityIdAtom = new StringAtom("ActivityId");
			BaseStreamAtom = new StringAtom("BaseStream");
			SystemInt32Atom = new StringAtom("System.Int32");
			ClearAtom = new StringAtom("Clear");
			Int1057Atom = new IntegerAtom(1057L);
			Int1058Atom = new IntegerAtom(1058L);
			IsUserInRoleAtom = new StringAtom("IsUserInRole");
			InputLanguageAtom = new StringAtom("InputLanguage");
			OpenSubKeyAtom = new StringAtom("OpenSubKey");
			NameAtom = new StringAtom("Name");
			GroupAtom = new StringAtom("Group");
			RegTypeDWordBigEndianAtom = new StringAtom("RegType_DWord_Big_Endian");
			RegistryLocalMachineFieldAtom = new StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
			IsSecurityEnabledAtom = new StringAtom("IsSecurityEnabled");
			CreatePropertyGroupAtom = new StringAtom("CreatePropertyGroup");
			TempIntAtom = new StringAtom("temp_Int");
			CurrentUserAtom = new StringAtom("CurrentUser");
			DelegateAtom = new StringAtom("Delegate");
			ToIntArrayAtom = new StringAtom("ToIntArray");
			Int1044Atom = new IntegerAtom(1044L);
			RegTypeSzAtom = new StringAtom("RegType_Sz");
			RegKeyLocalMachineRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
			SystemEnterpriseServicesSecurityCallersAtom = new StringAtom("System.EnterpriseServices.SecurityCallers");
			SeekOriginAtom = new StringAtom("SeekOrigin");
			Int3076Atom = new IntegerAtom(3076L);
			JavaLangStringAtom = new StringAtom("java.lang.String");
			ToStringAtom = new StringAtom("ToString");
			InsertAtom = new StringAtom("Insert");
			TypeBinaryAtom = new StringAtom("Type_Binary");
			GCAtom = new StringAtom("GC");
			Int3084Atom = new IntegerAtom(3084L);
			GetInstalledLanguagesAtom = new StringAtom("GetInstalledLanguages");
			SystemWindowsFormsInputLanguageAtom = new StringAtom("System.Windows.Forms.InputLanguage");
			ComMsComVariantAtom = new StringAtom("com.ms.com.Variant");
			CallersAtom = new StringAtom("Callers");
			InstalledInputLanguagesAtom = new StringAtom("InstalledInputLanguages");
			PropertyAtom = new StringAtom("Property");
			IsValidFileCharAtom = new StringAtom("IsValidFileChar");
			RegistryCurrentUserFieldAtom = new StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
			CopyIntoAtom = new StringAtom("CopyInto");
			DeleteValueAtom = new StringAtom("DeleteValue");
			// The dot stays inside the value, so "BaseStream.Seek" is one atom.
			BaseStreamSeekAtom = new StringAtom("BaseStream.Seek");
			PathAtom = new StringAtom("Path");
			SecurityCallContextAtom = new StringAtom("SecurityCallContext");
			GetHashCodeAtom = new StringAtom("GetHashCode");
			GetExtensionAtom = new StringAtom("GetExtension");
			SystemEnterpriseServicesContextUtilAtom = new StringAtom("System.EnterpriseServices.ContextUtil");
			WindowsAtom = new StringAtom("Windows");
			ValueAtom = new StringAtom("Value");
			Int1050Atom = new IntegerAtom(1050L);
			IntKeywordAtom = new StringAtom("int");
			TypeStringAtom = new StringAtom("Type_String");
			AbortAtom = new StringAtom("Abort");
			GetIntsAtom = new StringAtom("GetInts");
			TypeNoneAtom = new StringAtom("Type_None");
			RegTypeExpandSzAtom = new StringAtom("RegType_Expand_Sz");
			DeactivateOnReturnAtom = new StringAtom("DeactivateOnReturn");
			SystemEnterpriseServicesSharedPropertyGroupAtom = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
			Int1063Atom = new IntegerAtom(1063L);
			Int1061Atom = new IntegerAtom(1061L);
			IsStringAtom = new StringAtom("IsString");
			MicrosoftWin32RegistryKeyAtom = new StringAtom("Microsoft.Win32.RegistryKey");
			CurrentInputLanguageAtom = new StringAtom("CurrentInputLanguage");
			Int1069Atom = new IntegerAtom(1069L);
			MethodLowerAtom = new StringAtom("method");
			Int6153Atom = new IntegerAtom(6153L);
			RegTypeLinkAtom = new StringAtom("RegType_Link");
			Int1043Atom = new IntegerAtom(1043L);
			RegistryUsersFieldAtom = new StringAtom("'Microsoft.Win32.Registry.Users'");
			Int5129Atom = new IntegerAtom(5129L);
			ProcessAtom = new StringAtom("Process");
			RegKeyUsersRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
			SeekAtom = new StringAtom("Seek");
			TypeExpandStringAtom = new StringAtom("Type_Expand_String");
			RegistryClassesRootFieldAtom = new StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
			PositionAtom = new StringAtom("Position");
			SetAbortAtom = new StringAtom("SetAbort");
			SystemMulticastDelegateAtom = new StringAtom("System.MulticastDelegate");
			TypeAtom = new StringAtom("Type");
			IsCallerInRoleAtom = new StringAtom("IsCallerInRole");
			CloseAtom = new StringAtom("Close");
			KeyValueAtom = new StringAtom("KeyValue");
			SetGetAtom = new StringAtom("SetGet");
			TransactionIdAtom = new StringAtom("TransactionId");
			CultureAtom = new StringAtom("Culture");
			RegTypeDWordAtom = new StringAtom("RegType_DWord");
			TransactionVoteAtom = new StringAtom("TransactionVote");
			CommitAtom = new StringAtom("Commit");
			TempBinaryReaderAtom = new StringAtom("temp_BinaryReader");
			TempInt64Atom = new StringAtom("temp_Int64");
			AddAtom = new StringAtom("Add");
			TargetAtom = new StringAtom("Target");
			TempArrayListAtom = new StringAtom("temp_ArrayList");
			RegKeyUserRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
			EnableCommitAtom = new StringAtom("EnableCommit");
			DirectCallerAtom = new StringAtom("DirectCaller");
			CreatePropertyAtom = new StringAtom("CreateProperty");
			SystemEnterpriseServicesSecurityIdentityAtom = new StringAtom("System.EnterpriseServices.SecurityIdentity");
			FormsAtom = new StringAtom("Forms");
			SetCompleteAtom = new StringAtom("SetComplete");
			CurrentAtom = new StringAtom("Current");
			GetRangeAtom = new StringAtom("GetRange");
			// The quoted text keeps the lowercase-initial getRootKey exactly as written.
			RegKeyGetRootKeyMethodAtom = new StringAtom("'com.ms.lang.RegKey.getRootKey'");
			Int4100Atom = new IntegerAtom(4100L);
			EqualsAtom = new StringAtom("Equals");
			// The text is "LCID" in capitals, though the field is named LcidAtom.
			LcidAtom = new StringAtom("LCID");
			Int4105Atom = new IntegerAtom(4105L);
			SystemAtom = new StringAtom("System");
			Int4108Atom = new IntegerAtom(4108L);
			RegKeyEnumIntAtom = new StringAtom("RegKeyEnumInt");
			ComMsMtxSecurityCallerAtom = new StringAtom("com.ms.mtx.SecurityCaller");
			UsersAtom = new StringAtom("Users");
			RegTypeBinaryAtom = new StringAtom("RegType_Binary");
			StandardAtom = new StringAtom("Standard");
			SystemExceptionAtom = new StringAtom("System.Exception");
			ValuesAtom = new StringAtom("Values");
			SystemEnterpriseServicesSecurityCallContextAtom = new StringAtom("System.EnterpriseServices.SecurityCallContext");
			LocalMachineAtom = new StringAtom("LocalMachine");
			GetValueAtom = new StringAtom("GetValue");
			AccountNameAtom = new StringAtom("AccountName");
			WriteLowerAtom = new StringAtom("write");
			RemoveAtom = new StringAtom("Remove");
			Int3079Atom = new IntegerAtom(3079L);
			Int3081Atom = new IntegerAtom(3081L);
			Int3082Atom = new IntegerAtom(3082L);
			CopyAtom = new StringAtom("Copy");
			TypeDWordAtom = new StringAtom("Type_DWord");
			CurrentCallAtom = new StringAtom("CurrentCall");
			ContextIdAtom = new StringAtom("ContextId");
			ReadInputAtom = new StringAtom("ReadInput");
			GetNamedPropertyAtom = new StringAtom("GetNamedProperty");
			MyTransactionVoteAtom = new StringAtom("MyTransactionVote");
			PropertyByPositionAtom = new StringAtom("PropertyByPosition");
			CloneAtom = new StringAtom("Clone");
			TempLongAtom = new StringAtom("temp_Long");
			RemoveRangeAtom = new StringAtom("RemoveRange");
			SystemMulticastNotSupportedExceptionAtom = new StringAtom("System.MulticastNotSupportedException");
			DynamicInvokeAtom = new StringAtom("DynamicInvoke");
			NextValueAtom = new StringAtom("NextValue");
			SystemIOSeekOriginAtom = new StringAtom("System.IO.SeekOrigin");
			IsDWordAtom = new StringAtom("IsDWord");
			SystemObjectAtom = new StringAtom("System.Object");
			BaseStreamPositionAtom = new StringAtom("BaseStream.Position");
			SystemVoidAtom = new StringAtom("System.Void");
			CreatePropertyByPositionAtom = new StringAtom("CreatePropertyByPosition");
			RemoveBeginEndQuotesAtom = new StringAtom("RemoveBeginEndQuotes");
			Int2052Atom = new IntegerAtom(2052L);
			// The underscore in "com.ms.com._Guid" is part of the text.
			ComMsComGuidAtom = new StringAtom("com.ms.com._Guid");
			AddRangeAtom = new StringAtom("AddRange");
			Int2055Atom = new IntegerAtom(2055L);
			Int2057Atom = new IntegerAtom(2057L);
			Int2058Atom = new IntegerAtom(2058L);
			ContextUtilAtom = new StringAtom("ContextUtil");
			Int2060Atom = new IntegerAtom(2060L);
			IOAtom = new StringAtom("IO");
			Int2064Atom = new IntegerAtom(2064L);
			ComMsLangRegKeyAtom = new StringAtom("com.ms.lang.RegKey");
			CapacityAtom = new StringAtom("Capacity");
			Int2067Atom = new IntegerAtom(2067L);
			InsertElementsAtom = new StringAtom("InsertElements");
			Int2070Atom = new IntegerAtom(2070L);
			MicrosoftAtom = new StringAtom("Microsoft");
			DeleteSubKeyAtom = new StringAtom("DeleteSubKey");
			Int2074Atom = new IntegerAtom(2074L);
			TrimToSizeAtom = new StringAtom("TrimToSize");
			CombineAtom = new StringAtom("Combine");
			TransactionAtom = new StringAtom("Transaction");
			Int1025Atom = new IntegerAtom(1025L);
			Int1026Atom = new IntegerAtom(1026L);
			Int1027Atom = new IntegerAtom(1027L);
			Int1028Atom = new IntegerAtom(1028L);
			Int1029Atom = new IntegerAtom(1029L);
			Int1030Atom = new IntegerAtom(1030L);
			Int1031Atom = new IntegerAtom(1031L);
			Int1032Atom = new IntegerAtom(1032L);
			RegTypeNoneAtom = new StringAtom("RegType_None");
			Int1034Atom = new IntegerAtom(1034L);
			Int1035Atom = new IntegerAtom(1035L);
			Int1036Atom = new IntegerAtom(1036L);
			Int1037Atom = new IntegerAtom(1037L);
			Int1038Atom = new IntegerAtom(1038L);
			Int1039Atom = new IntegerAtom(1039L);
			FlushAtom = new StringAtom("Flush");
			Int1041Atom = new IntegerAtom(1041L);
			Int1042Atom = new IntegerAtom(1042L);
			SystemIOBinaryReaderAtom = new StringAtom("System.IO.BinaryReader");
			PropertyLockModeAtom = new StringAtom("PropertyLockMode");
			TempInt64BAtom = new StringAtom("temp_Int64B");
			Int1046Atom = new IntegerAtom(1046L);
			LongKeywordAtom = new StringAtom("long");
			Int1048Atom = new IntegerAtom(1048L);
			Int1049Atom = new IntegerAtom(1049L);
			CompareAtom = new StringAtom("Compare");
			Int1051Atom = new IntegerAtom(1051L);
			RegKeyEnumByteArrayAtom = new StringAtom("RegKeyEnumByteArray");
			Int1053Atom = new IntegerAtom(1053L);
			Int1054Atom = new IntegerAtom(1054L);
			MethodAtom = new StringAtom("Method");
			RegKeyEnumeratorAtom = new StringAtom("RegKeyEnumerator");
			IsInTransactionAtom = new StringAtom("IsInTransaction");
			// The last atom the constructor creates. After this line returns, the fields are ready
			// for use by any caller.
			OriginalCallerAtom = new StringAtom("OriginalCaller");
		}
	}
}
