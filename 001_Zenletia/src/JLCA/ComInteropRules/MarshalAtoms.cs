/*
 * Keeps a fixed table of prebuilt atoms from the Kablok s-expression atom types, mostly strings,
 * holding COM interop vocabulary: VARIANT type tags, UnmanagedType and VarEnum member names,
 * transaction and security options, namespace names, and a few digits and single letters. No logic
 * runs here. Each field is a public static created once when the class's static fields are
 * initialized, and every reader shares that same instance. Code that needs one of these texts can
 * read the shared field rather than build a new atom. Fields sit in no meaningful order, so
 * related texts are spread through the list.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.ComInteropRules
{
	/// <summary>
	/// Has only static members but is not declared static, so instances can still be created,
	/// though they carry no state. Field initializers run in the order written, and none refers to
	/// another, so reordering lines changes nothing but that order.
	/// </summary>
	public class MarshalAtoms
	{
		/// <summary>
		/// Short type codes such as this one (I1 through I8, U1 through U8, R4 and R8) are bare
		/// text with no UnmanagedType prefix. The prefixed forms are separate fields, such as
		/// UnmanagedI8, whose text differs from these.
		/// </summary>
		public static StringAtom Int64Code= new StringAtom("I8"); // "I8"
		public static StringAtom NotSupportedValue= new StringAtom("not-supported"); // "not-supported"
		public static StringAtom Int32Code= new StringAtom("I4"); // "I4"
		/// <summary>
		/// The TransactionOption-qualified names (RequiresNew, Required, Supported, NotSupported)
		/// sit beside lowercase hyphenated words such as requires-new and not-supported. The two
		/// sets are distinct atoms whose texts differ in case and punctuation, so no field of one
		/// set matches a field of the other by text.
		/// </summary>
		public static StringAtom TransactionRequiresNew= new StringAtom("TransactionOption.RequiresNew"); // "TransactionOption.RequiresNew"
		public static StringAtom CharTypeName= new StringAtom("System.Char"); // "System.Char"
		/// <summary>
		/// Uppercase words such as DISPATCH, VOID, BOOLEAN, ARRAY, SAFEARRAY and VARIANT form
		/// another spelling set, with no prefix and no VT_. They are separate from both the VT_
		/// texts and the UnmanagedType texts.
		/// </summary>
		public static StringAtom DispatchName= new StringAtom("DISPATCH"); // "DISPATCH"
		public static StringAtom TildeAlias= new StringAtom("~A"); // "~A"
		public static StringAtom Int8Code= new StringAtom("I1"); // "I1"
		public static StringAtom Int16Code= new StringAtom("I2"); // "I2"
		/// <summary>
		/// Plain VT_ tags like this one have VarEnum-qualified twins. For example, VtError holds
		/// VT_ERROR while VarEnumError holds VarEnum.VT_ERROR. The two spellings are separate
		/// atoms, so editing one does not change the other.
		/// </summary>
		public static StringAtom VtError= new StringAtom("VT_ERROR"); // "VT_ERROR"
		public static StringAtom TypeKeyword= new StringAtom("type"); // "type"
		/// <summary>
		/// The C# literal escapes each backslash, so the stored text is two dots, two backslashes,
		/// two dots and two backslashes, eight characters in all. The trailing comment shows the
		/// source spelling, not that runtime text.
		/// </summary>
		public static StringAtom ParentDirectoryPath= new StringAtom("..\\\\..\\\\"); // "..\\\\..\\\\"
		public static StringAtom CanBePooledAttr= new StringAtom("CanBePooled"); // "CanBePooled"
		public static StringAtom VoidName= new StringAtom("VOID"); // "VOID"
		public static StringAtom BooleanName= new StringAtom("BOOLEAN"); // "BOOLEAN"
		/// <summary>
		/// Names qualified with UnmanagedType are held in full, prefix included, so each atom's
		/// text is the whole dotted name rather than just the member.
		/// </summary>
		public static StringAtom UnmanagedU4= new StringAtom("UnmanagedType.U4"); // "UnmanagedType.U4"
		/// <summary>
		/// SecurityAction.LinkDemand and SecurityAction.Assert are the two security action names in
		/// the table. Both keep the enum name as a prefix, while SecurityPermissionsNamespace holds
		/// the namespace on its own.
		/// </summary>
		public static StringAtom LinkDemandAction= new StringAtom("SecurityAction.LinkDemand"); // "SecurityAction.LinkDemand"
		public static StringAtom VtEmpty= new StringAtom("VT_EMPTY"); // "VT_EMPTY"
		public static StringAtom ServicedComponentName= new StringAtom("ServicedComponent"); // "ServicedComponent"
		/// <summary>
		/// Unlike most entries, this text is qualified with the System.EnterpriseServices
		/// namespace, which EnterpriseServicesNamespace also holds by itself.
		/// </summary>
		public static StringAtom ApplicationNameKey= new StringAtom("System.EnterpriseServices.ApplicationName"); // "System.EnterpriseServices.ApplicationName"
		public static StringAtom UnmanagedAsAny= new StringAtom("UnmanagedType.AsAny"); // "UnmanagedType.AsAny"
		public static StringAtom VarEnumEmpty= new StringAtom("VarEnum.VT_EMPTY"); // "VarEnum.VT_EMPTY"
		public static StringAtom ArrayName= new StringAtom("ARRAY"); // "ARRAY"
		public static StringAtom UnmanagedR8= new StringAtom("UnmanagedType.R8"); // "UnmanagedType.R8"
		/// <summary>
		/// Decimal digits are kept as string atoms, not numbers: Code14 holds the two characters 1
		/// and 4. The string set covers 0 through 14, 17, 8192 and 16384.
		/// </summary>
		public static StringAtom Code14= new StringAtom("14"); // "14"
		public static StringAtom UnmanagedR4= new StringAtom("UnmanagedType.R4"); // "UnmanagedType.R4"
		public static StringAtom Code17= new StringAtom("17"); // "17"
		public static StringAtom ReturnKeyword= new StringAtom("return"); // "return"
		public static StringAtom Code11= new StringAtom("11"); // "11"
		public static StringAtom Code12= new StringAtom("12"); // "12"
		public static StringAtom Code13= new StringAtom("13"); // "13"
		public static StringAtom R8Code= new StringAtom("R8"); // "R8"
		public static StringAtom VarEnumNull= new StringAtom("VarEnum.VT_NULL"); // "VarEnum.VT_NULL"
		public static StringAtom LayoutSequential= new StringAtom("LayoutKind.Sequential"); // "LayoutKind.Sequential"
		public static StringAtom UnmanagedIUnknown= new StringAtom("UnmanagedType.IUnknown"); // "UnmanagedType.IUnknown"
		public static StringAtom VtUnknown= new StringAtom("VT_UNKNOWN"); // "VT_UNKNOWN"
		public static StringAtom Code5= new StringAtom("5"); // "5"
		public static StringAtom Code4= new StringAtom("4"); // "4"
		public static StringAtom AutoKeyword= new StringAtom("auto"); // "auto"
		public static StringAtom PlaceholderEmpty= new StringAtom(""); // ""
		public static StringAtom Code1= new StringAtom("1"); // "1"
		public static StringAtom VtR4= new StringAtom("VT_R4"); // "VT_R4"
		public static StringAtom DualName= new StringAtom("DUAL"); // "DUAL"
		public static StringAtom Code2= new StringAtom("2"); // "2"
		public static StringAtom Code16384= new StringAtom("16384"); // "16384"
		public static StringAtom VarEnumByRef= new StringAtom("VarEnum.VT_BYREF"); // "VarEnum.VT_BYREF"
		public static StringAtom TcharName= new StringAtom("TCHAR"); // "TCHAR"
		/// <summary>
		/// Activate and Deactivate are bare names with no type or namespace prefix, as are
		/// CanBePooled, RegisterFunction and UnregisterFunction.
		/// </summary>
		public static StringAtom ActivateName= new StringAtom("Activate"); // "Activate"
		public static StringAtom Code9= new StringAtom("9"); // "9"
		public static StringAtom Code8= new StringAtom("8"); // "8"
		public static StringAtom TransactionRequired= new StringAtom("TransactionOption.Required"); // "TransactionOption.Required"
		public static StringAtom VtUi1= new StringAtom("VT_UI1"); // "VT_UI1"
		/// <summary>
		/// The escaped quotes make the stored text contain literal double quotes around
		/// System.DateTime. It therefore reads as UnmanagedType.CustomMarshaler, a comma, then a
		/// MarshalType assignment. CustomMarshalerIntPtr has the same shape, while
		/// UnmanagedCustomMarshaler holds only the bare name.
		/// </summary>
		public static StringAtom CustomMarshalerDateTime= new StringAtom("UnmanagedType.CustomMarshaler, MarshalType = \"System.DateTime\""); // "UnmanagedType.CustomMarshaler, MarshalType = \"System.DateTime\""
		public static StringAtom UnmanagedI4= new StringAtom("UnmanagedType.I4"); // "UnmanagedType.I4"
		public static StringAtom MarshalTypeRefName= new StringAtom("MarshalTypeRef"); // "MarshalTypeRef"
		public static StringAtom VtR8= new StringAtom("VT_R8"); // "VT_R8"
		public static StringAtom UnmanagedI1= new StringAtom("UnmanagedType.I1"); // "UnmanagedType.I1"
		public static StringAtom RequiredKeyword= new StringAtom("required"); // "required"
		public static StringAtom SafeArrayName= new StringAtom("SAFEARRAY"); // "SAFEARRAY"
		public static StringAtom VarEnumError= new StringAtom("VarEnum.VT_ERROR"); // "VarEnum.VT_ERROR"
		public static StringAtom CustomByValName= new StringAtom("CUSTOMBYVAL"); // "CUSTOMBYVAL"
		public static StringAtom SecurityPermissionsNamespace= new StringAtom("System.Security.Permissions"); // "System.Security.Permissions"
		public static StringAtom VarEnumCy= new StringAtom("VarEnum.VT_CY"); // "VarEnum.VT_CY"
		public static StringAtom UnmanagedI8= new StringAtom("UnmanagedType.I8"); // "UnmanagedType.I8"
		public static StringAtom UnmanagedU2= new StringAtom("UnmanagedType.U2"); // "UnmanagedType.U2"
		public static StringAtom VarEnumBool= new StringAtom("VarEnum.VT_BOOL"); // "VarEnum.VT_BOOL"
		public static StringAtom VtDate= new StringAtom("VT_DATE"); // "VT_DATE"
		public static StringAtom EnterpriseServicesNamespace= new StringAtom("System.EnterpriseServices"); // "System.EnterpriseServices"
		public static StringAtom UnmanagedLpArray= new StringAtom("UnmanagedType.LPArray"); // "UnmanagedType.LPArray"
		/// <summary>
		/// Character atoms hold a single char rather than text. The trailing comment writes that
		/// char as an octal escape: 133 octal is 91 decimal, the code of the opening bracket, and
		/// 135 octal, or 93, is the closing bracket.
		/// </summary>
		public static CharacterAtom OpenBracketChar= new CharacterAtom('['); // "\133"
		public static StringAtom UnmanagedByValTStr= new StringAtom("UnmanagedType.ByValTStr"); // "UnmanagedType.ByValTStr"
		public static CharacterAtom CloseBracketChar= new CharacterAtom(']'); // "\135"
		public static StringAtom VarEnumDecimal= new StringAtom("VarEnum.VT_DECIMAL"); // "VarEnum.VT_DECIMAL"
		public static CharacterAtom LetterAChar= new CharacterAtom('A'); // "A"
		public static StringAtom CustomByRefName= new StringAtom("CUSTOMBYREF"); // "CUSTOMBYREF"
		public static StringAtom UnmanagedSafeArray= new StringAtom("UnmanagedType.SafeArray"); // "UnmanagedType.SafeArray"
		public static StringAtom VarEnumDate= new StringAtom("VarEnum.VT_DATE"); // "VarEnum.VT_DATE"
		public static StringAtom UnmanagedI2= new StringAtom("UnmanagedType.I2"); // "UnmanagedType.I2"
		public static StringAtom VarEnumVariant= new StringAtom("VarEnum.VT_VARIANT"); // "VarEnum.VT_VARIANT"
		public static StringAtom VtDispatch= new StringAtom("VT_DISPATCH"); // "VT_DISPATCH"
		public static CharacterAtom LetterHChar= new CharacterAtom('H'); // "H"
		public static StringAtom VtVariant= new StringAtom("VT_VARIANT"); // "VT_VARIANT"
		public static StringAtom UnmanagedBStr= new StringAtom("UnmanagedType.BStr"); // "UnmanagedType.BStr"
		public static StringAtom Code6= new StringAtom("6"); // "6"
		public static StringAtom U1Code= new StringAtom("U1"); // "U1"
		public static StringAtom U2Code= new StringAtom("U2"); // "U2"
		public static StringAtom U4Code= new StringAtom("U4"); // "U4"
		public static CharacterAtom LetterRChar= new CharacterAtom('R'); // "R"
		public static StringAtom VarEnumArray= new StringAtom("VarEnum.VT_ARRAY"); // "VarEnum.VT_ARRAY"
		public static StringAtom OffKeyword= new StringAtom("off"); // "off"
		/// <summary>
		/// Qualified ComInterfaceType names for IDispatch, dual and IUnknown interfaces sit beside
		/// the uppercase words DISPATCH, DUAL and VTABLE elsewhere in the table. The class links
		/// none of them to each other, so any pairing between the two sets lives in the code that
		/// reads them.
		/// </summary>
		public static StringAtom InterfaceIsIDispatch= new StringAtom("ComInterfaceType.InterfaceIsIDispatch"); // "ComInterfaceType.InterfaceIsIDispatch"
		public static StringAtom InterfaceIsDual= new StringAtom("ComInterfaceType.InterfaceIsDual"); // "ComInterfaceType.InterfaceIsDual"
		public static StringAtom ObjectName= new StringAtom("OBJECT"); // "OBJECT"
		public static CharacterAtom LetterTChar= new CharacterAtom('T'); // "T"
		public static StringAtom UnmanagedStruct= new StringAtom("UnmanagedType.Struct"); // "UnmanagedType.Struct"
		public static CharacterAtom LetterCChar= new CharacterAtom('C'); // "C"
		public static StringAtom Code10= new StringAtom("10"); // "10"
		public static StringAtom StringName= new StringAtom("STRING"); // "STRING"
		public static StringAtom VtBstr= new StringAtom("VT_BSTR"); // "VT_BSTR"
		public static StringAtom ArraySubTypeKey= new StringAtom("ArraySubType"); // "ArraySubType"
		public static StringAtom VtNull= new StringAtom("VT_NULL"); // "VT_NULL"
		public static StringAtom UnregisterFunctionName= new StringAtom("UnregisterFunction"); // "UnregisterFunction"
		public static StringAtom RequiresNewKeyword= new StringAtom("requires-new"); // "requires-new"
		public static StringAtom VarEnumDispatch= new StringAtom("VarEnum.VT_DISPATCH"); // "VarEnum.VT_DISPATCH"
		/// <summary>
		/// The text includes the leading dot. Its trailing comment shows that dot as the octal
		/// escape 056, which is 46 decimal, the code of a period.
		/// </summary>
		public static StringAtom SnkExtension= new StringAtom(".snk"); // "\056snk"
		public static StringAtom OnComRegisterName= new StringAtom("onCOMRegister"); // "onCOMRegister"
		public static StringAtom VtDecimal= new StringAtom("VT_DECIMAL"); // "VT_DECIMAL"
		public static StringAtom VtArray= new StringAtom("VT_ARRAY"); // "VT_ARRAY"
		public static StringAtom TransactionNotSupported= new StringAtom("TransactionOption.NotSupported"); // "TransactionOption.NotSupported"
		public static StringAtom DeactivateName= new StringAtom("Deactivate"); // "Deactivate"
		public static StringAtom UnmanagedU1= new StringAtom("UnmanagedType.U1"); // "UnmanagedType.U1"
		public static StringAtom PreserveSigName= new StringAtom("PreserveSig"); // "PreserveSig"
		public static StringAtom UnmanagedIDispatch= new StringAtom("UnmanagedType.IDispatch"); // "UnmanagedType.IDispatch"
		public static StringAtom AssertAction= new StringAtom("SecurityAction.Assert"); // "SecurityAction.Assert"
		public static StringAtom VtByRef= new StringAtom("VT_BYREF"); // "VT_BYREF"
		public static StringAtom Code8192= new StringAtom("8192"); // "8192"
		public static StringAtom TransactionSupported= new StringAtom("TransactionOption.Supported"); // "TransactionOption.Supported"
		public static StringAtom InterfaceIsIUnknown= new StringAtom("ComInterfaceType.InterfaceIsIUnknown"); // "ComInterfaceType.InterfaceIsIUnknown"
		public static StringAtom FixedArrayName= new StringAtom("FIXEDARRAY"); // "FIXEDARRAY"
		public static StringAtom VarEnumBstr= new StringAtom("VarEnum.VT_BSTR"); // "VarEnum.VT_BSTR"
		public static StringAtom PtrName= new StringAtom("PTR"); // "PTR"
		public static StringAtom StructName= new StringAtom("STRUCT"); // "STRUCT"
		public static StringAtom VtableName= new StringAtom("VTABLE"); // "VTABLE"
		/// <summary>
		/// This is the only IntegerAtom in the table. Code16384 holds the same value as text, so
		/// the two are atoms of different kinds even though their digits match.
		/// </summary>
		public static IntegerAtom IntegerCode16384= new IntegerAtom(16384);
		public static StringAtom U8Code= new StringAtom("U8"); // "U8"
		public static StringAtom VarEnumUnknown= new StringAtom("VarEnum.VT_UNKNOWN"); // "VarEnum.VT_UNKNOWN"
		public static StringAtom VarEnumR4= new StringAtom("VarEnum.VT_R4"); // "VarEnum.VT_R4"
		public static StringAtom VarEnumR8= new StringAtom("VarEnum.VT_R8"); // "VarEnum.VT_R8"
		public static StringAtom TypeName= new StringAtom("Type"); // "Type"
		public static StringAtom R4Code= new StringAtom("R4"); // "R4"
		public static StringAtom MarshalTypeKey= new StringAtom("MarshalType"); // "MarshalType"
		public static StringAtom VarEnumUi1= new StringAtom("VarEnum.VT_UI1"); // "VarEnum.VT_UI1"
		/// <summary>
		/// Ends with a dot and has no spaces around the equals sign. Only the prefix is held here,
		/// with no member name after the dot.
		/// </summary>
		public static StringAtom CharSetPrefix= new StringAtom("CharSet=CharSet."); // "CharSet=CharSet."
		public static StringAtom SizeConstKey= new StringAtom("SizeConst"); // "SizeConst"
		public static StringAtom VtI2= new StringAtom("VT_I2"); // "VT_I2"
		public static StringAtom CustomMarshalerIntPtr= new StringAtom("UnmanagedType.CustomMarshaler, MarshalType = \"System.IntPtr\""); // "UnmanagedType.CustomMarshaler, MarshalType = \"System.IntPtr\""
		public static StringAtom VtI4= new StringAtom("VT_I4"); // "VT_I4"
		public static StringAtom SupportedKeyword= new StringAtom("supported"); // "supported"
		public static StringAtom UnmanagedCurrency= new StringAtom("UnmanagedType.Currency"); // "UnmanagedType.Currency"
		public static StringAtom CurrencyName= new StringAtom("CURRENCY"); // "CURRENCY"
		public static StringAtom VtBool= new StringAtom("VT_BOOL"); // "VT_BOOL"
		/// <summary>
		/// A single dot, the same character that separates the parts of the qualified names around
		/// it. Its trailing comment uses the same 056 octal form as SnkExtension.
		/// </summary>
		public static StringAtom DotSeparator= new StringAtom("."); // "\056"
		public static StringAtom VarEnumI2= new StringAtom("VarEnum.VT_I2"); // "VarEnum.VT_I2"
		public static StringAtom VarEnumI4= new StringAtom("VarEnum.VT_I4"); // "VarEnum.VT_I4"
		public static StringAtom AssemblyKeyFileKey= new StringAtom("AssemblyKeyFile"); // "AssemblyKeyFile"
		public static StringAtom DateName= new StringAtom("DATE"); // "DATE"
		public static StringAtom Code7= new StringAtom("7"); // "7"
		public static StringAtom UnmanagedU8= new StringAtom("UnmanagedType.U8"); // "UnmanagedType.U8"
		public static StringAtom LayoutExplicit= new StringAtom("LayoutKind.Explicit"); // "LayoutKind.Explicit"
		public static StringAtom Code0= new StringAtom("0"); // "0"
		public static StringAtom Code3= new StringAtom("3"); // "3"
		public static StringAtom VariantName= new StringAtom("VARIANT"); // "VARIANT"
		public static StringAtom UnmanagedVariantBool= new StringAtom("UnmanagedType.VariantBool"); // "UnmanagedType.VariantBool"
		public static StringAtom OnKeyword= new StringAtom("on"); // "on"
		/// <summary>
		/// Namespace names are held without a trailing dot, unlike CharSetPrefix.
		/// InteropServicesNamespace, SecurityPermissionsNamespace and EnterpriseServicesNamespace
		/// each hold one full dotted name.
		/// </summary>
		public static StringAtom InteropServicesNamespace= new StringAtom("System.Runtime.InteropServices"); // "System.Runtime.InteropServices"
		public static StringAtom UnmanagedByValArray= new StringAtom("UnmanagedType.ByValArray"); // "UnmanagedType.ByValArray"
		public static StringAtom UnmanagedCustomMarshaler= new StringAtom("UnmanagedType.CustomMarshaler"); // "UnmanagedType.CustomMarshaler"
		public static StringAtom RegisterFunctionName= new StringAtom("RegisterFunction"); // "RegisterFunction"
		public static StringAtom VtCy= new StringAtom("VT_CY"); // "VT_CY"
		public static StringAtom SafeArraySubTypeKey= new StringAtom("SafeArraySubType"); // "SafeArraySubType"
		/// <summary>
		/// CUSTOM stands apart from CUSTOMBYVAL and CUSTOMBYREF as a third separate atom, and none
		/// of the three is built from another.
		/// </summary>
		public static StringAtom CustomName= new StringAtom("CUSTOM"); // "CUSTOM"
	}
}
