/*
 * Builds a fixed table of shared StringAtom and IntegerAtom constants and exposes them as public
 * static fields. The string atoms hold .NET type names, single-quoted dotted field and method
 * names, bare member names, single namespace segments, registry value-type labels and temp_
 * variable names. The integer atoms hold whole numbers whose field names repeat their values. The
 * static constructor fills every field once, before any field is first read. No assignment depends
 * on another, so their order has no effect. The class keeps no per-instance state, so all use goes
 * through the static fields.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vj_sftpvsdf00_nmtq
{
	
	public class xxxxx
	{
		
		/// <summary>
		/// Every field here is public, static and not readonly. The static constructor gives each
		/// field its first value, but nothing stops later reassignment, and a replaced atom changes
		/// for every reader in the process. This one holds the text "Commit".
		/// </summary>
		public static StringAtom CommitAtom;
		
		/// <summary>
		/// Holds the integer 1. The static constructor widens the literal to a long through
		/// System.Convert.ToInt64. The digits in each IntNAtom name equal the value it holds, so a
		/// changed value and its field name must be kept in step.
		/// </summary>
		public static IntegerAtom Int1Atom;
		
		public static StringAtom SetCompleteAtom;
		
		public static StringAtom ContinueAtom;
		
		/// <summary>
		/// Holds 0. Zero and one are the only integer atoms here below 16.
		/// </summary>
		public static IntegerAtom Int0Atom;
		
		/// <summary>
		/// Holds the bare member name "DirectCaller" with no type qualifier. The owning type's full
		/// dotted name sits in separate atoms such as SecurityCallContextTypeAtom.
		/// </summary>
		public static StringAtom DirectCallerAtom;
		
		public static StringAtom ToIntArrayAtom;
		
		/// <summary>
		/// Holds "RegType_Expand_Sz", one of the underscore-separated RegType_ labels.
		/// TypeExpandStringAtom holds the separate label "Type_Expand_String", so the RegType_ and
		/// Type_ families never share text.
		/// </summary>
		public static StringAtom RegTypeExpandSzAtom;
		
		public static StringAtom RegTypeLinkAtom;
		
		public static StringAtom RegTypeDWordLittleEndianAtom;
		
		/// <summary>
		/// Holds the whole dotted name "System.Windows.Forms.InputLanguage" as one atom, while
		/// InputLanguageAtom holds only the last segment. A text comparison against one form will
		/// not match the other.
		/// </summary>
		public static StringAtom InputLanguageTypeAtom;
		
		/// <summary>
		/// Holds the single segment "System". Together with WindowsAtom, FormsAtom, MicrosoftAtom,
		/// Win32Atom, EnterpriseServicesAtom and IOAtom, it gives each namespace part its own atom,
		/// apart from the dotted names built from those parts.
		/// </summary>
		public static StringAtom SystemAtom;
		
		public static StringAtom CreatePropertyByPositionAtom;
		
		public static IntegerAtom Int16Atom;
		
		/// <summary>
		/// Holds a quoted name under Microsoft.Win32.Registry. RegKeyUsersRootFieldAtom holds a
		/// different quoted name under com.ms.lang.RegKey, so the two are unrelated texts despite
		/// the similar field names.
		/// </summary>
		public static StringAtom RegistryUsersFieldAtom;
		
		public static StringAtom SecurityCallersTypeAtom;
		
		/// <summary>
		/// Holds the bare segment "ClassesRoot". The same word ends the quoted text in
		/// RegistryClassesRootFieldAtom, but the two atoms are separate values.
		/// </summary>
		public static StringAtom ClassesRootAtom;
		
		public static IntegerAtom Int22Atom;
		
		public static StringAtom InputLanguageAtom;
		
		/// <summary>
		/// Holds the full dotted type name "System.MulticastNotSupportedException". The related
		/// delegate types have their own atoms, MulticastDelegateTypeAtom and DelegateTypeAtom.
		/// </summary>
		public static StringAtom MulticastNotSupportedExceptionTypeAtom;
		
		public static StringAtom RegTypeDWordBigEndianAtom;
		
		public static StringAtom OriginalCallerAtom;
		
		public static StringAtom DeleteSubKeyAtom;
		
		public static StringAtom DragDropEffectsTypeAtom;
		
		public static StringAtom DeactivateOnReturnAtom;
		
		/// <summary>
		/// Declared apart from the other 1025-to-1078 atoms further down. Declaration order carries
		/// no meaning, since each field is reached by name.
		/// </summary>
		public static IntegerAtom Int1054Atom;
		
		public static StringAtom InsertAtom;
		
		public static StringAtom RegKeyEnumAtom;
		
		/// <summary>
		/// Holds the dotted member path "BaseStream.Seek" as one atom. BaseStreamAtom and SeekAtom
		/// hold its two parts separately, and BaseStreamPositionAtom holds "BaseStream.Position"
		/// the same way.
		/// </summary>
		public static StringAtom BaseStreamSeekAtom;
		
		public static StringAtom EnableCommitAtom;
		
		public static StringAtom DragSessionControlFieldAtom;
		
		public static StringAtom WindowsAtom;
		
		public static StringAtom SecurityIdentityTypeAtom;
		
		public static StringAtom CapacityAtom;
		
		/// <summary>
		/// Part of a second range, 2052 to 2074, again declared out of numeric order. Like every
		/// integer atom here, its value is written as an int literal and widened through
		/// System.Convert.ToInt64.
		/// </summary>
		public static IntegerAtom Int2074Atom;
		
		/// <summary>
		/// Holds "None". RegTypeNoneAtom and TypeNoneAtom hold the prefixed forms "RegType_None"
		/// and "Type_None", so the three are distinct texts.
		/// </summary>
		public static StringAtom NoneAtom;
		
		/// <summary>
		/// Holds the framework name "System.Int32", while IntKeywordAtom holds the C# keyword
		/// "int". Int64TypeAtom and LongKeywordAtom pair up the same way for "System.Int64" and
		/// "long".
		/// </summary>
		public static StringAtom Int32TypeAtom;
		
		public static StringAtom SecurityCallContextTypeAtom;
		
		/// <summary>
		/// Holds the bare name "TransactionVote". TransactionVoteTypeAtom holds the full
		/// "System.EnterpriseServices.TransactionVote", and MyTransactionVoteAtom holds
		/// "MyTransactionVote", giving three separate texts.
		/// </summary>
		public static StringAtom TransactionVoteAtom;
		
		public static StringAtom RegKeyClassesRootFieldAtom;
		
		/// <summary>
		/// Part of a 3076-to-3084 range of integer atoms. As elsewhere, the number in the name is
		/// the stored value.
		/// </summary>
		public static IntegerAtom Int3079Atom;
		
		public static StringAtom IsDWordAtom;
		
		public static IntegerAtom Int3081Atom;
		
		public static IntegerAtom Int3082Atom;
		
		public static StringAtom DropAtom;
		
		public static IntegerAtom Int3084Atom;
		
		public static StringAtom DragSessionGetDragModifiersAtom;
		
		public static StringAtom EqualsAtom;
		
		public static StringAtom IsUserInRoleAtom;
		
		public static StringAtom DragEventArgsKeyStateFieldAtom;
		
		public static StringAtom IsInTransactionAtom;
		
		public static StringAtom AddAtom;
		
		public static StringAtom GetExtensionAtom;
		
		/// <summary>
		/// Holds the type name "System.Collections.ArrayList". TempArrayListAtom holds the
		/// identifier-style text "temp_ArrayList", which is not a type name.
		/// </summary>
		public static StringAtom ArrayListTypeAtom;
		
		public static StringAtom RegKeyEnumeratorAtom;
		
		public static StringAtom CurrentUserAtom;
		
		public static StringAtom MButtonAtom;
		
		public static StringAtom RegKeyTypeAtom;
		
		public static StringAtom LButtonAtom;
		
		public static StringAtom DragDropEffectsAtom;
		
		public static StringAtom NameAtom;
		
		public static StringAtom AddRangeAtom;
		
		public static StringAtom RegKeyUserRootFieldAtom;
		
		public static StringAtom DragSessionMButtonFieldAtom;
		
		/// <summary>
		/// Holds "java.lang.String", a lowercase-led dotted name. StringTypeAtom holds
		/// "System.String" instead.
		/// </summary>
		public static StringAtom JavaStringTypeAtom;
		
		public static StringAtom RegTypeDWordAtom;
		
		public static StringAtom KeyValueAtom;
		
		public static StringAtom RegKeyUsersRootFieldAtom;
		
		public static StringAtom GetEnumValueAtom;
		
		public static StringAtom CloneAtom;
		
		public static StringAtom SetValueAtom;
		
		public static StringAtom PropertyReleaseModeAtom;
		
		/// <summary>
		/// Holds 6153, the largest integer held by any atom in this class.
		/// </summary>
		public static IntegerAtom Int6153Atom;
		
		public static StringAtom MicrosoftAtom;
		
		public static StringAtom ActivityIdAtom;
		
		public static StringAtom SharedPropertyGroupTypeAtom;
		
		public static StringAtom SharedPropertyTypeAtom;
		
		public static StringAtom RegKeyEnumByteArrayAtom;
		
		public static StringAtom RegKeyGetRootKeyAtom;
		
		public static StringAtom RegistryClassesRootFieldAtom;
		
		public static StringAtom Win32Atom;
		
		/// <summary>
		/// Holds "System.IO.BinaryReader". TempBinaryReaderAtom holds the separate text
		/// "temp_BinaryReader".
		/// </summary>
		public static StringAtom BinaryReaderTypeAtom;
		
		public static StringAtom ComGuidTypeAtom;
		
		/// <summary>
		/// Holds "temp_Int64B". The temp_ atoms (temp_Int, temp_Int64, temp_Int64A, temp_Int64B,
		/// temp_Long, temp_BinaryReader, temp_ArrayList) share a lowercase prefix and an
		/// underscore, unlike the PascalCase member names elsewhere.
		/// </summary>
		public static StringAtom TempInt64BAtom;
		
		public static StringAtom TempInt64AAtom;
		
		public static StringAtom DeleteValueAtom;
		
		public static StringAtom TempBinaryReaderAtom;
		
		public static StringAtom MtxSecurityCallerTypeAtom;
		
		public static IntegerAtom Int3076Atom;
		
		public static StringAtom GetIntArrayAtom;
		
		public static StringAtom ClearAtom;
		
		/// <summary>
		/// Int1025Atom through Int1031Atom get the consecutive values 1025 to 1031. The range
		/// continues, with gaps, up to Int1078Atom, scattered among the string atoms and not in
		/// numeric order, so find a value by its field name rather than by position.
		/// </summary>
		public static IntegerAtom Int1025Atom;
		
		public static IntegerAtom Int1026Atom;
		
		public static IntegerAtom Int1027Atom;
		
		public static IntegerAtom Int1028Atom;
		
		public static IntegerAtom Int1029Atom;
		
		public static IntegerAtom Int1030Atom;
		
		public static IntegerAtom Int1031Atom;
		
		/// <summary>
		/// Holds the lowercase keyword "long". It is one of several atoms holding an all-lowercase
		/// word, with IntKeywordAtom, FieldKeywordAtom, WriteLowerAtom, MethodLowerAtom and
		/// TypeLowerAtom.
		/// </summary>
		public static StringAtom LongKeywordAtom;
		
		/// <summary>
		/// Holds "Method" with a capital M, whereas MethodLowerAtom holds "method". The two differ
		/// only in case and are separate atoms, as are TypeAtom and TypeLowerAtom.
		/// </summary>
		public static StringAtom MethodAtom;
		
		public static IntegerAtom Int1034Atom;
		
		public static IntegerAtom Int1035Atom;
		
		public static IntegerAtom Int1036Atom;
		
		public static IntegerAtom Int1037Atom;
		
		public static IntegerAtom Int1038Atom;
		
		public static IntegerAtom Int1039Atom;
		
		public static StringAtom CountAtom;
		
		public static IntegerAtom Int1041Atom;
		
		public static IntegerAtom Int1042Atom;
		
		public static StringAtom GroupAtom;
		
		public static IntegerAtom Int1044Atom;
		
		/// <summary>
		/// Holds the interface name "System.Collections.ICollection", written out in full like the
		/// other TypeAtom fields.
		/// </summary>
		public static StringAtom ICollectionTypeAtom;
		
		public static IntegerAtom Int1046Atom;
		
		public static StringAtom ExceptionTypeAtom;
		
		public static IntegerAtom Int1049Atom;
		
		public static IntegerAtom Int1050Atom;
		
		public static IntegerAtom Int1051Atom;
		
		public static StringAtom ValueAtom;
		
		/// <summary>
		/// Holds the bare name "PropertyLockMode". PropertyReleaseModeAtom holds
		/// "PropertyReleaseMode" the same way, with no enclosing type name.
		/// </summary>
		public static StringAtom PropertyLockModeAtom;
		
		public static StringAtom GetRangeAtom;
		
		public static StringAtom FieldKeywordAtom;
		
		public static StringAtom KeysAtom;
		
		public static StringAtom UsersAtom;
		
		public static IntegerAtom Int1058Atom;
		
		public static IntegerAtom Int1059Atom;
		
		/// <summary>
		/// Holds "RegType_Binary". TypeBinaryAtom holds "Type_Binary" and IsBinaryAtom holds
		/// "IsBinary", three distinct texts built around the same word.
		/// </summary>
		public static StringAtom RegTypeBinaryAtom;
		
		public static IntegerAtom Int1061Atom;
		
		public static IntegerAtom Int1062Atom;
		
		public static StringAtom DragSessionShiftFieldAtom;
		
		public static StringAtom ValuesAtom;
		
		public static StringAtom InsertElementsAtom;
		
		public static IntegerAtom Int1032Atom;
		
		public static StringAtom GetValueAtom;
		
		public static StringAtom TransactionVoteTypeAtom;
		
		public static StringAtom CallersAtom;
		
		public static StringAtom CopyAtom;
		
		public static StringAtom SecurityCallContextAtom;
		
		public static StringAtom EnterpriseServicesAtom;
		
		public static StringAtom RegKeyLocalMachineRootFieldAtom;
		
		public static StringAtom CancelAtom;
		
		public static StringAtom CollectAtom;
		
		public static StringAtom DynamicInvokeAtom;
		
		public static StringAtom RemoveBeginEndQuotesAtom;
		
		public static IntegerAtom Int1045Atom;
		
		public static StringAtom TempInt64Atom;
		
		public static IntegerAtom Int1048Atom;
		
		/// <summary>
		/// Holds 4100. With Int4105Atom and Int4108Atom, it makes up the only integer atoms in the
		/// 4000s.
		/// </summary>
		public static IntegerAtom Int4100Atom;
		
		public static StringAtom DragSourceCancelFieldAtom;
		
		/// <summary>
		/// Holds the segment "GC". CollectAtom holds "Collect" separately, and no atom here joins
		/// the two into a dotted path.
		/// </summary>
		public static StringAtom GCAtom;
		
		public static IntegerAtom Int1052Atom;
		
		public static StringAtom TempIntAtom;
		
		public static IntegerAtom Int4105Atom;
		
		public static IntegerAtom Int1055Atom;
		
		public static StringAtom CurrentCallAtom;
		
		public static IntegerAtom Int4108Atom;
		
		public static IntegerAtom Int1057Atom;
		
		public static StringAtom ContextUtilAtom;
		
		public static IntegerAtom Int1060Atom;
		
		public static StringAtom FormsAtom;
		
		public static IntegerAtom Int1063Atom;
		
		public static StringAtom Int64TypeAtom;
		
		public static StringAtom RegTypeMultiSzAtom;
		
		public static StringAtom HasMoreValuesAtom;
		
		public static IntegerAtom Int1069Atom;
		
		public static StringAtom FlushAtom;
		
		public static StringAtom MulticastDelegateTypeAtom;
		
		public static StringAtom CultureAtom;
		
		public static StringAtom IsSecurityEnabledAtom;
		
		/// <summary>
		/// Declared across three lines but an ordinary field like the rest. It holds
		/// "IsCallerInRole", distinct from IsUserInRoleAtom's "IsUserInRole".
		/// </summary>
		public static
			StringAtom
			IsCallerInRoleAtom;
		
		public static IntegerAtom Int1078Atom;
		
		public static StringAtom GetInstalledLanguagesAtom;
		
		public static StringAtom DelegateTypeAtom;
		
		public static StringAtom ControlAtom;
		
		public static IntegerAtom Int1053Atom;
		
		public static StringAtom CompareInfoAtom;
		
		public static StringAtom RemoveRangeAtom;
		
		public static StringAtom PositionAtom;
		
		public static StringAtom RegistryLocalMachineFieldAtom;
		
		public static StringAtom CopyIntoAtom;
		
		public static StringAtom CurrentAtom;
		
		public static StringAtom RegKeyEnumIntAtom;
		
		public static StringAtom LcidAtom;
		
		public static StringAtom RegistryCurrentUserFieldAtom;
		
		public static StringAtom CurrentInputLanguageAtom;
		
		public static StringAtom BaseStreamPositionAtom;
		
		public static StringAtom BaseStreamAtom;
		
		public static StringAtom MoveAtom;
		
		public static IntegerAtom Int1040Atom;
		
		/// <summary>
		/// Holds "System.Void". ObjectTypeAtom and StringTypeAtom hold the other System base type
		/// names in the same dotted form.
		/// </summary>
		public static StringAtom VoidTypeAtom;
		
		public static IntegerAtom Int1043Atom;
		
		public static StringAtom ProcessAtom;
		
		public static StringAtom DragActionTypeAtom;
		
		public static StringAtom ArrayAtom;
		
		public static StringAtom TrimToSizeAtom;
		
		public static StringAtom IntKeywordAtom;
		
		public static StringAtom SeekOriginAtom;
		
		public static StringAtom StandardAtom;
		
		public static StringAtom StringTypeAtom;
		
		public static StringAtom CombineAtom;
		
		public static StringAtom DelegateAtom;
		
		public static StringAtom CreatePropertyGroupAtom;
		
		public static StringAtom NextValueAtom;
		
		public static StringAtom ContextUtilTypeAtom;
		
		public static IntegerAtom Int1033Atom;
		
		public static StringAtom ConvertAtom;
		
		/// <summary>
		/// Part of the RegType_ label family. Its text is fixed by the static constructor, and
		/// anything compared with this atom must use that exact text.
		/// </summary>
		public static StringAtom RegTypeResourceListAtom;
		
		public static StringAtom PathTypeAtom;
		
		public static StringAtom TypeStringAtom;
		
		public static StringAtom KeyStateAtom;
		
		public static StringAtom WriteLowerAtom;
		
		public static StringAtom TargetAtom;
		
		public static StringAtom RemoveAtom;
		
		public static StringAtom RegTypeSzAtom;
		
		public static StringAtom NextElementAtom;
		
		public static StringAtom GetIntsAtom;
		
		/// <summary>
		/// Holds "Type_DWord". The Type_ family has five members: Type_String, Type_DWord,
		/// Type_Binary, Type_Expand_String and Type_None.
		/// </summary>
		public static StringAtom TypeDWordAtom;
		
		public static StringAtom AccountNameAtom;
		
		public static StringAtom SeekAtom;
		
		public static StringAtom RegKeyEnumStringAtom;
		
		public static StringAtom TransactionAtom;
		
		public static IntegerAtom Int2055Atom;
		
		public static IntegerAtom Int2057Atom;
		
		public static IntegerAtom Int2058Atom;
		
		public static IntegerAtom Int2060Atom;
		
		public static StringAtom DragEventArgsTypeAtom;
		
		public static StringAtom TypeBinaryAtom;
		
		public static IntegerAtom Int2064Atom;
		
		public static StringAtom MethodLowerAtom;
		
		public static IntegerAtom Int2067Atom;
		
		public static IntegerAtom Int2068Atom;
		
		public static IntegerAtom Int2070Atom;
		
		public static StringAtom AbortAtom;
		
		/// <summary>
		/// Declared across three lines. It holds "DisableCommit", paired by text with
		/// EnableCommitAtom's "EnableCommit".
		/// </summary>
		public static
			StringAtom
			DisableCommitAtom;
		
		public static StringAtom ContextIdAtom;
		
		public static StringAtom AltAtom;
		
		public static StringAtom PathAtom;
		
		public static StringAtom ShiftAtom;
		
		public static StringAtom SetGetAtom;
		
		public static StringAtom ComVariantTypeAtom;
		
		public static StringAtom TypeLowerAtom;
		
		public static StringAtom GetNamedPropertyAtom;
		
		public static StringAtom SetAbortAtom;
		
		public static StringAtom ReadAtom;
		
		public static StringAtom TransactionIdAtom;
		
		public static StringAtom ToInt32Atom;
		
		public static StringAtom RemoveTrailingSlashAtom;
		
		public static StringAtom LocalMachineAtom;
		
		public static StringAtom IsBinaryAtom;
		
		public static StringAtom TempLongAtom;
		
		public static StringAtom GetEnumeratorAtom;
		
		public static StringAtom DragActionAtom;
		
		/// <summary>
		/// Holds 5129, the only integer atom in the 5000s.
		/// </summary>
		public static IntegerAtom Int5129Atom;
		
		public static StringAtom CompareAtom;
		
		public static StringAtom RegTypeNoneAtom;
		
		public static StringAtom ObjectTypeAtom;
		
		public static IntegerAtom Int2052Atom;
		
		public static StringAtom LinkAtom;
		
		public static StringAtom RegistryKeyTypeAtom;
		
		public static StringAtom TypeExpandStringAtom;
		
		public static StringAtom PropertyAtom;
		
		public static StringAtom TempArrayListAtom;
		
		public static StringAtom InstalledInputLanguagesAtom;
		
		public static StringAtom PropertyByPositionAtom;
		
		public static StringAtom OpenSubKeyAtom;
		
		public static StringAtom CreatePropertyAtom;
		
		public static StringAtom DragSessionAltFieldAtom;
		
		public static StringAtom SeekOriginTypeAtom;
		
		public static StringAtom GetHashCodeAtom;
		
		public static StringAtom ReadInputAtom;
		
		public static StringAtom SharedPropertyGroupManagerTypeAtom;
		
		public static StringAtom TypeNoneAtom;
		
		/// <summary>
		/// Holds the single segment "IO". PathTypeAtom, BinaryReaderTypeAtom and SeekOriginTypeAtom
		/// spell out full System.IO type names separately.
		/// </summary>
		public static
			StringAtom
			IOAtom;
		
		public static StringAtom ToStringAtom;
		
		public static StringAtom MyTransactionVoteAtom;
		
		public static StringAtom TypeAtom;
		
		public static StringAtom CloseAtom;
		
		public static StringAtom RButtonAtom;
		
		public static StringAtom GetInvocationListAtom;
		
		public static StringAtom IsStringAtom;
		
		public static StringAtom IsValidFileCharAtom;
		
		/// <summary>
		/// The last field declared and the last one assigned. A new atom needs both a declaration
		/// and an assignment in the static constructor; without the assignment, it stays null.
		/// </summary>
		public static
			StringAtom
			RegistryAtom;
		/// <summary>
		/// Runs once, before the first read of any static field or the first instance. If any
		/// StringAtom or IntegerAtom constructor threw here, the type would fail to initialize, and
		/// every later access to xxxxx would throw TypeInitializationException.
		/// </summary>
		static xxxxx()
		{
			// The assignment order follows neither the declaration order nor the value order. Each
			// line stands alone, so the lines can be reordered without effect.
			CommitAtom = new StringAtom("Commit");
			// System.Convert.ToInt64(1) turns the int literal 1 into the long 1L before
			// IntegerAtom receives it. The same pattern builds every integer atom; for example,
			// 1054 becomes 1054L for Int1054Atom.
			Int1Atom = new IntegerAtom(System.Convert.ToInt64(1));
			SetCompleteAtom = new StringAtom("SetComplete");
			ContinueAtom = new StringAtom("Continue");
			Int0Atom = new IntegerAtom(System.Convert.ToInt64(0));
			DirectCallerAtom = new StringAtom("DirectCaller");
			ToIntArrayAtom = new StringAtom("ToIntArray");
			RegTypeExpandSzAtom = new StringAtom("RegType_Expand_Sz");
			RegTypeLinkAtom = new StringAtom("RegType_Link");
			RegTypeDWordLittleEndianAtom = new StringAtom("RegType_DWord_Little_Endian");
			InputLanguageTypeAtom = new StringAtom("System.Windows.Forms.InputLanguage");
			SystemAtom = new StringAtom("System");
			CreatePropertyByPositionAtom = new StringAtom("CreatePropertyByPosition");
			Int16Atom = new IntegerAtom(System.Convert.ToInt64(16));
			// The single quotes are part of the stored text, so the atom's text begins and ends
			// with an apostrophe and will not equal the unquoted dotted name. Each atom whose name
			// ends in FieldAtom is written this way, as are DragSessionGetDragModifiersAtom and
			// RegKeyGetRootKeyAtom.
			RegistryUsersFieldAtom = new StringAtom("'Microsoft.Win32.Registry.Users'");
			SecurityCallersTypeAtom = new StringAtom("System.EnterpriseServices.SecurityCallers");
			ClassesRootAtom = new StringAtom("ClassesRoot");
			Int22Atom = new IntegerAtom(System.Convert.ToInt64(22));
			InputLanguageAtom = new StringAtom("InputLanguage");
			MulticastNotSupportedExceptionTypeAtom = new StringAtom("System.MulticastNotSupportedException");
			RegTypeDWordBigEndianAtom = new StringAtom("RegType_DWord_Big_Endian");
			OriginalCallerAtom = new StringAtom("OriginalCaller");
			DeleteSubKeyAtom = new StringAtom("DeleteSubKey");
			DragDropEffectsTypeAtom = new StringAtom("System.Windows.Forms.DragDropEffects");
			DeactivateOnReturnAtom = new StringAtom("DeactivateOnReturn");
			Int1054Atom = new IntegerAtom(System.Convert.ToInt64(1054));
			InsertAtom = new StringAtom("Insert");
			RegKeyEnumAtom = new StringAtom("RegKeyEnum");
			BaseStreamSeekAtom = new StringAtom("BaseStream.Seek");
			EnableCommitAtom = new StringAtom("EnableCommit");
			DragSessionControlFieldAtom = new StringAtom("'com.ms.object.dragdrop.DragSession.CONTROL'");
			WindowsAtom = new StringAtom("Windows");
			SecurityIdentityTypeAtom = new StringAtom("System.EnterpriseServices.SecurityIdentity");
			CapacityAtom = new StringAtom("Capacity");
			Int2074Atom = new IntegerAtom(System.Convert.ToInt64(2074));
			NoneAtom = new StringAtom("None");
			Int32TypeAtom = new StringAtom("System.Int32");
			SecurityCallContextTypeAtom = new StringAtom("System.EnterpriseServices.SecurityCallContext");
			TransactionVoteAtom = new StringAtom("TransactionVote");
			RegKeyClassesRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.CLASSES_ROOT'");
			Int3079Atom = new IntegerAtom(System.Convert.ToInt64(3079));
			IsDWordAtom = new StringAtom("IsDWord");
			Int3081Atom = new IntegerAtom(System.Convert.ToInt64(3081));
			Int3082Atom = new IntegerAtom(System.Convert.ToInt64(3082));
			DropAtom = new StringAtom("Drop");
			Int3084Atom = new IntegerAtom(System.Convert.ToInt64(3084));
			DragSessionGetDragModifiersAtom = new StringAtom("'com.ms.object.dragdrop.DragSession.getDragModifiers'");
			EqualsAtom = new StringAtom("Equals");
			IsUserInRoleAtom = new StringAtom("IsUserInRole");
			DragEventArgsKeyStateFieldAtom = new StringAtom("'System.Windows.Forms.DragEventArgs.KeyState'");
			IsInTransactionAtom = new StringAtom("IsInTransaction");
			AddAtom = new StringAtom("Add");
			GetExtensionAtom = new StringAtom("GetExtension");
			ArrayListTypeAtom = new StringAtom("System.Collections.ArrayList");
			RegKeyEnumeratorAtom = new StringAtom("RegKeyEnumerator");
			CurrentUserAtom = new StringAtom("CurrentUser");
			MButtonAtom = new StringAtom("MButton");
			// This type name is stored unquoted, unlike the quoted RegKey field atoms such as
			// RegKeyUserRootFieldAtom. The type name and its field names therefore differ in form
			// as well as in text.
			RegKeyTypeAtom = new StringAtom("com.ms.lang.RegKey");
			LButtonAtom = new StringAtom("LButton");
			DragDropEffectsAtom = new StringAtom("DragDropEffects");
			NameAtom = new StringAtom("Name");
			AddRangeAtom = new StringAtom("AddRange");
			RegKeyUserRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.USER_ROOT'");
			DragSessionMButtonFieldAtom = new StringAtom("'com.ms.object.dragdrop.DragSession.MBUTTON'");
			JavaStringTypeAtom = new StringAtom("java.lang.String");
			RegTypeDWordAtom = new StringAtom("RegType_DWord");
			KeyValueAtom = new StringAtom("KeyValue");
			RegKeyUsersRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.USERS_ROOT'");
			GetEnumValueAtom = new StringAtom("GetEnumValue");
			CloneAtom = new StringAtom("Clone");
			SetValueAtom = new StringAtom("SetValue");
			PropertyReleaseModeAtom = new StringAtom("PropertyReleaseMode");
			Int6153Atom = new IntegerAtom(System.Convert.ToInt64(6153));
			MicrosoftAtom = new StringAtom("Microsoft");
			ActivityIdAtom = new StringAtom("ActivityId");
			SharedPropertyGroupTypeAtom = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
			SharedPropertyTypeAtom = new StringAtom("System.EnterpriseServices.SharedProperty");
			RegKeyEnumByteArrayAtom = new StringAtom("RegKeyEnumByteArray");
			RegKeyGetRootKeyAtom = new StringAtom("'com.ms.lang.RegKey.getRootKey'");
			RegistryClassesRootFieldAtom = new StringAtom("'Microsoft.Win32.Registry.ClassesRoot'");
			Win32Atom = new StringAtom("Win32");
			BinaryReaderTypeAtom = new StringAtom("System.IO.BinaryReader");
			// The underscore before Guid is part of the stored text.
			ComGuidTypeAtom = new StringAtom("com.ms.com._Guid");
			TempInt64BAtom = new StringAtom("temp_Int64B");
			TempInt64AAtom = new StringAtom("temp_Int64A");
			DeleteValueAtom = new StringAtom("DeleteValue");
			TempBinaryReaderAtom = new StringAtom("temp_BinaryReader");
			MtxSecurityCallerTypeAtom = new StringAtom("com.ms.mtx.SecurityCaller");
			Int3076Atom = new IntegerAtom(System.Convert.ToInt64(3076));
			GetIntArrayAtom = new StringAtom("GetIntArray");
			ClearAtom = new StringAtom("Clear");
			Int1025Atom = new IntegerAtom(System.Convert.ToInt64(1025));
			Int1026Atom = new IntegerAtom(System.Convert.ToInt64(1026));
			Int1027Atom = new IntegerAtom(System.Convert.ToInt64(1027));
			Int1028Atom = new IntegerAtom(System.Convert.ToInt64(1028));
			Int1029Atom = new IntegerAtom(System.Convert.ToInt64(1029));
			Int1030Atom = new IntegerAtom(System.Convert.ToInt64(1030));
			Int1031Atom = new IntegerAtom(System.Convert.ToInt64(1031));
			LongKeywordAtom = new StringAtom("long");
			MethodAtom = new StringAtom("Method");
			Int1034Atom = new IntegerAtom(System.Convert.ToInt64(1034));
			Int1035Atom = new IntegerAtom(System.Convert.ToInt64(1035));
			Int1036Atom = new IntegerAtom(System.Convert.ToInt64(1036));
			Int1037Atom = new IntegerAtom(System.Convert.ToInt64(1037));
			Int1038Atom = new IntegerAtom(System.Convert.ToInt64(1038));
			Int1039Atom = new IntegerAtom(System.Convert.ToInt64(1039));
			CountAtom = new StringAtom("Count");
			Int1041Atom = new IntegerAtom(System.Convert.ToInt64(1041));
			Int1042Atom = new IntegerAtom(System.Convert.ToInt64(1042));
			GroupAtom = new StringAtom("Group");
			Int1044Atom = new IntegerAtom(System.Convert.ToInt64(1044));
			ICollectionTypeAtom = new StringAtom("System.Collections.ICollection");
			Int1046Atom = new IntegerAtom(System.Convert.ToInt64(1046));
			ExceptionTypeAtom = new StringAtom("System.Exception");
			Int1049Atom = new IntegerAtom(System.Convert.ToInt64(1049));
			Int1050Atom = new IntegerAtom(System.Convert.ToInt64(1050));
			Int1051Atom = new IntegerAtom(System.Convert.ToInt64(1051));
			ValueAtom = new StringAtom("Value");
			PropertyLockModeAtom = new StringAtom("PropertyLockMode");
			GetRangeAtom = new StringAtom("GetRange");
			FieldKeywordAtom = new StringAtom("field");
			KeysAtom = new StringAtom("Keys");
			UsersAtom = new StringAtom("Users");
			Int1058Atom = new IntegerAtom(System.Convert.ToInt64(1058));
			Int1059Atom = new IntegerAtom(System.Convert.ToInt64(1059));
			RegTypeBinaryAtom = new StringAtom("RegType_Binary");
			Int1061Atom = new IntegerAtom(System.Convert.ToInt64(1061));
			Int1062Atom = new IntegerAtom(System.Convert.ToInt64(1062));
			DragSessionShiftFieldAtom = new StringAtom("'com.ms.object.dragdrop.DragSession.SHIFT'");
			ValuesAtom = new StringAtom("Values");
			InsertElementsAtom = new StringAtom("InsertElements");
			Int1032Atom = new IntegerAtom(System.Convert.ToInt64(1032));
			GetValueAtom = new StringAtom("GetValue");
			TransactionVoteTypeAtom = new StringAtom("System.EnterpriseServices.TransactionVote");
			CallersAtom = new StringAtom("Callers");
			CopyAtom = new StringAtom("Copy");
			SecurityCallContextAtom = new StringAtom("SecurityCallContext");
			EnterpriseServicesAtom = new StringAtom("EnterpriseServices");
			RegKeyLocalMachineRootFieldAtom = new StringAtom("'com.ms.lang.RegKey.LOCALMACHINE_ROOT'");
			CancelAtom = new StringAtom("Cancel");
			CollectAtom = new StringAtom("Collect");
			DynamicInvokeAtom = new StringAtom("DynamicInvoke");
			RemoveBeginEndQuotesAtom = new StringAtom("RemoveBeginEndQuotes");
			Int1045Atom = new IntegerAtom(System.Convert.ToInt64(1045));
			TempInt64Atom = new StringAtom("temp_Int64");
			Int1048Atom = new IntegerAtom(System.Convert.ToInt64(1048));
			Int4100Atom = new IntegerAtom(System.Convert.ToInt64(4100));
			DragSourceCancelFieldAtom = new StringAtom("'com.ms.object.dragdrop.DragSource.CANCEL'");
			GCAtom = new StringAtom("GC");
			Int1052Atom = new IntegerAtom(System.Convert.ToInt64(1052));
			TempIntAtom = new StringAtom("temp_Int");
			Int4105Atom = new IntegerAtom(System.Convert.ToInt64(4105));
			Int1055Atom = new IntegerAtom(System.Convert.ToInt64(1055));
			CurrentCallAtom = new StringAtom("CurrentCall");
			Int4108Atom = new IntegerAtom(System.Convert.ToInt64(4108));
			Int1057Atom = new IntegerAtom(System.Convert.ToInt64(1057));
			ContextUtilAtom = new StringAtom("ContextUtil");
			Int1060Atom = new IntegerAtom(System.Convert.ToInt64(1060));
			FormsAtom = new StringAtom("Forms");
			Int1063Atom = new IntegerAtom(System.Convert.ToInt64(1063));
			Int64TypeAtom = new StringAtom("System.Int64");
			RegTypeMultiSzAtom = new StringAtom("RegType_Multi_Sz");
			HasMoreValuesAtom = new StringAtom("HasMoreValues");
			Int1069Atom = new IntegerAtom(System.Convert.ToInt64(1069));
			FlushAtom = new StringAtom("Flush");
			MulticastDelegateTypeAtom = new StringAtom("System.MulticastDelegate");
			CultureAtom = new StringAtom("Culture");
			IsSecurityEnabledAtom = new StringAtom("IsSecurityEnabled");
			IsCallerInRoleAtom = new StringAtom("IsCallerInRole");
			Int1078Atom = new IntegerAtom(System.Convert.ToInt64(1078));
			GetInstalledLanguagesAtom = new StringAtom("GetInstalledLanguages");
			DelegateTypeAtom = new StringAtom("System.Delegate");
			ControlAtom = new StringAtom("Control");
			Int1053Atom = new IntegerAtom(System.Convert.ToInt64(1053));
			CompareInfoAtom = new StringAtom("CompareInfo");
			RemoveRangeAtom = new StringAtom("RemoveRange");
			PositionAtom = new StringAtom("Position");
			RegistryLocalMachineFieldAtom = new StringAtom("'Microsoft.Win32.Registry.LocalMachine'");
			CopyIntoAtom = new StringAtom("CopyInto");
			CurrentAtom = new StringAtom("Current");
			RegKeyEnumIntAtom = new StringAtom("RegKeyEnumInt");
			LcidAtom = new StringAtom("LCID");
			RegistryCurrentUserFieldAtom = new StringAtom("'Microsoft.Win32.Registry.CurrentUser'");
			CurrentInputLanguageAtom = new StringAtom("CurrentInputLanguage");
			// A dotted member path kept in one atom, like BaseStreamSeekAtom, while BaseStreamAtom
			// and PositionAtom hold the parts.
			BaseStreamPositionAtom = new StringAtom("BaseStream.Position");
			BaseStreamAtom = new StringAtom("BaseStream");
			MoveAtom = new StringAtom("Move");
			Int1040Atom = new IntegerAtom(System.Convert.ToInt64(1040));
			VoidTypeAtom = new StringAtom("System.Void");
			Int1043Atom = new IntegerAtom(System.Convert.ToInt64(1043));
			ProcessAtom = new StringAtom("Process");
			DragActionTypeAtom = new StringAtom("System.Windows.Forms.DragAction");
			ArrayAtom = new StringAtom("Array");
			TrimToSizeAtom = new StringAtom("TrimToSize");
			IntKeywordAtom = new StringAtom("int");
			SeekOriginAtom = new StringAtom("SeekOrigin");
			StandardAtom = new StringAtom("Standard");
			StringTypeAtom = new StringAtom("System.String");
			CombineAtom = new StringAtom("Combine");
			DelegateAtom = new StringAtom("Delegate");
			CreatePropertyGroupAtom = new StringAtom("CreatePropertyGroup");
			NextValueAtom = new StringAtom("NextValue");
			ContextUtilTypeAtom = new StringAtom("System.EnterpriseServices.ContextUtil");
			Int1033Atom = new IntegerAtom(System.Convert.ToInt64(1033));
			ConvertAtom = new StringAtom("Convert");
			RegTypeResourceListAtom = new StringAtom("RegType_Resourse_List");
			PathTypeAtom = new StringAtom("System.IO.Path");
			TypeStringAtom = new StringAtom("Type_String");
			KeyStateAtom = new StringAtom("KeyState");
			// Lowercase "write", unlike the PascalCase member names around it.
			WriteLowerAtom = new StringAtom("write");
			TargetAtom = new StringAtom("Target");
			RemoveAtom = new StringAtom("Remove");
			RegTypeSzAtom = new StringAtom("RegType_Sz");
			NextElementAtom = new StringAtom("NextElement");
			GetIntsAtom = new StringAtom("GetInts");
			TypeDWordAtom = new StringAtom("Type_DWord");
			AccountNameAtom = new StringAtom("AccountName");
			SeekAtom = new StringAtom("Seek");
			RegKeyEnumStringAtom = new StringAtom("RegKeyEnumString");
			TransactionAtom = new StringAtom("Transaction");
			Int2055Atom = new IntegerAtom(System.Convert.ToInt64(2055));
			Int2057Atom = new IntegerAtom(System.Convert.ToInt64(2057));
			Int2058Atom = new IntegerAtom(System.Convert.ToInt64(2058));
			Int2060Atom = new IntegerAtom(System.Convert.ToInt64(2060));
			DragEventArgsTypeAtom = new StringAtom("System.Windows.Forms.DragEventArgs");
			TypeBinaryAtom = new StringAtom("Type_Binary");
			Int2064Atom = new IntegerAtom(System.Convert.ToInt64(2064));
			MethodLowerAtom = new StringAtom("method");
			Int2067Atom = new IntegerAtom(System.Convert.ToInt64(2067));
			Int2068Atom = new IntegerAtom(System.Convert.ToInt64(2068));
			Int2070Atom = new IntegerAtom(System.Convert.ToInt64(2070));
			AbortAtom = new StringAtom("Abort");
			DisableCommitAtom = new StringAtom("DisableCommit");
			ContextIdAtom = new StringAtom("ContextId");
			AltAtom = new StringAtom("Alt");
			PathAtom = new StringAtom("Path");
			ShiftAtom = new StringAtom("Shift");
			SetGetAtom = new StringAtom("SetGet");
			ComVariantTypeAtom = new StringAtom("com.ms.com.Variant");
			TypeLowerAtom = new StringAtom("type");
			GetNamedPropertyAtom = new StringAtom("GetNamedProperty");
			SetAbortAtom = new StringAtom("SetAbort");
			ReadAtom = new StringAtom("Read");
			TransactionIdAtom = new StringAtom("TransactionId");
			ToInt32Atom = new StringAtom("ToInt32");
			RemoveTrailingSlashAtom = new StringAtom("RemoveTrailingSlash");
			LocalMachineAtom = new StringAtom("LocalMachine");
			IsBinaryAtom = new StringAtom("IsBinary");
			TempLongAtom = new StringAtom("temp_Long");
			GetEnumeratorAtom = new StringAtom("GetEnumerator");
			DragActionAtom = new StringAtom("DragAction");
			Int5129Atom = new IntegerAtom(System.Convert.ToInt64(5129));
			CompareAtom = new StringAtom("Compare");
			RegTypeNoneAtom = new StringAtom("RegType_None");
			ObjectTypeAtom = new StringAtom("System.Object");
			Int2052Atom = new IntegerAtom(System.Convert.ToInt64(2052));
			LinkAtom = new StringAtom("Link");
			RegistryKeyTypeAtom = new StringAtom("Microsoft.Win32.RegistryKey");
			TypeExpandStringAtom = new StringAtom("Type_Expand_String");
			PropertyAtom = new StringAtom("Property");
			TempArrayListAtom = new StringAtom("temp_ArrayList");
			InstalledInputLanguagesAtom = new StringAtom("InstalledInputLanguages");
			PropertyByPositionAtom = new StringAtom("PropertyByPosition");
			OpenSubKeyAtom = new StringAtom("OpenSubKey");
			CreatePropertyAtom = new StringAtom("CreateProperty");
			DragSessionAltFieldAtom = new StringAtom("'com.ms.object.dragdrop.DragSession.ALT'");
			SeekOriginTypeAtom = new StringAtom("System.IO.SeekOrigin");
			GetHashCodeAtom = new StringAtom("GetHashCode");
			ReadInputAtom = new StringAtom("ReadInput");
			SharedPropertyGroupManagerTypeAtom = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
			TypeNoneAtom = new StringAtom("Type_None");
			IOAtom = new StringAtom("IO");
			ToStringAtom = new StringAtom("ToString");
			MyTransactionVoteAtom = new StringAtom("MyTransactionVote");
			TypeAtom = new StringAtom("Type");
			CloseAtom = new StringAtom("Close");
			RButtonAtom = new StringAtom("RButton");
			GetInvocationListAtom = new StringAtom("GetInvocationList");
			IsStringAtom = new StringAtom("IsString");
			IsValidFileCharAtom = new StringAtom("IsValidFileChar");
			// The final assignment. After this line, every field declared above holds a fresh
			// atom.
			RegistryAtom = new StringAtom("Registry");
		}
		/// <summary>
		/// Does nothing. All data lives in static fields, so an instance carries no state, and
		/// creating one only triggers the static constructor if it has not run yet.
		/// </summary>
		public xxxxx()
		{
		}
	}
}
