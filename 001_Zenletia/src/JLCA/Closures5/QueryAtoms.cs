/*
 * Holds a fixed set of parser atoms, each a public static field that wraps one literal in an
 * IntegerAtom, StringAtom or CharacterAtom. Nothing is computed here. Every value is created by
 * its field initializer when the type is initialized. By text, the string atoms fall into
 * families: hyphenated heads such as "get-parent ", "st+" heads, camelCase prefixes and bare
 * names, access keywords, punctuation and readable phrases. Trailing spaces and the " 0" endings
 * are part of each value, so editing spacing changes what the atom holds.
 */
using System.Linq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Closures5
{
	/// <summary>
	/// The class has no instance members, so all use goes through its static fields. Each
	/// initializer runs once, in the order written, during type initialization. The object it
	/// creates is what that field returns until something assigns the field, since none of the
	/// fields is declared readonly.
	/// </summary>
	public class QueryAtoms
	{
		/// <summary>
		/// The integer atoms in this class carry 0, 1, 2, 3, 15, int.MaxValue and -256. Each field
		/// name spells its value, so changing a literal without renaming the field would leave the
		/// name stating a different number.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		/// <summary>
		/// "&gt;&gt;" here and "&lt;&lt;" in ShiftLeftSymbol are two-character StringAtoms, not
		/// CharacterAtoms, unlike the single-character punctuation fields further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShiftRightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerThree = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		/// <summary>
		/// A hyphenated name followed by one trailing space leaves room for an argument: appending
		/// "Foo" to this text gives "get-parent Foo" with exactly one space between head and
		/// argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParentQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-parent ");
		/// <summary>
		/// This is IsInterfaceQuery's text with "0" already written after the space. IsClass,
		/// IsAbstract, IsActivex, GetOriginalParamTypes and GetRefParams have the same pairing of a
		/// spaced head and a Zero form. Editing one member of a pair without the other makes them
		/// differ in more than the argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsInterfaceZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Interface 0");
		/// <summary>
		/// The camelCase command prefixes setMainModule, setCurrentFile, setCurrentClass, addVar
		/// and addImport end in a space. Names such as getMainModule and endCurrentClass do not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetMainModulePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setMainModule ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		/// <summary>
		/// Ends in one space, so the head plus "0" gives exactly the text of
		/// GetOriginalParamTypesZeroQuery.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetOriginalParamTypesQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-original-param-types ");
		/// <summary>
		/// Name-only texts have no trailing space. This one, GetTypeHandleName,
		/// GetSingleVarHandleName, GetQualifiedVarHandleName, GetSingleAmbiguousHandleName,
		/// GetQualifiedAmbiguousHandleName and GetClassHandleName follow that form, while each
		/// handle field named Prefix ends in a space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetComplexAmbiguousHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getComplexAmbiguousHandle");
		/// <summary>
		/// One of four lowercase access-modifier words, with PublicKeyword, InternalKeyword and
		/// ProtectedKeyword, none padded with spaces.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrivateKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("private");
		/// <summary>
		/// Same letters as GetTypeHandlePrefix, which differs only by its trailing space.
		/// "getTypeHandle " starts with "getTypeHandle", but not the reverse, so exact or
		/// start-of-text comparisons treat the two differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getTypeHandle");
		/// <summary>
		/// The question-style heads (is-user-package?, is-from-user?, is-library-package?,
		/// is-system-import?, Inherits?, Implements?) keep the question mark before a single
		/// trailing space. HasConflictsQuery keeps the mark but has no space after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsUserPackageQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is-user-package? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCurrentFilePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCurrentFile ");
		/// <summary>
		/// Starts with two hyphens and a space, ends with a space, and uses spaced words rather
		/// than a hyphenated name. IsInInterfaceMessage, InitAnonymousClassMessage,
		/// InnerClassExistsMessage and IsStructMessage are phrase-style texts of the same kind.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParentFromVarHandleComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("-- Get Parent from var handle ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerFifteen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetInterfacePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInterface ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsJspPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isJSP ");
		/// <summary>
		/// Differs from IsInterfaceQuery in both spacing and hyphenation ("Is in Interface? "
		/// against "Is-Interface "), so the two texts never compare equal and neither starts with
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsInInterfaceMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is in Interface? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSingleVarHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSingleVarHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddVarPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("addVar ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPathQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-path ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PublicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InternalKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("internal");
		/// <summary>
		/// Ends in two spaces, one more than most heads. Appending "P" gives "get-class-package  P"
		/// with a double gap. GetTypeModifiersQuery has the same two-space ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetClassPackageQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-class-package  ");
		/// <summary>
		/// A CharacterAtom of ' '. SpaceString on the next line holds the same character as a
		/// one-character StringAtom, so the two are different atom types built from one character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
		/// <summary>
		/// The six "st+" heads (find-parent-method, Is-Name-In-Class, get-method-by-name,
		/// get-property-of-class, get-methods-of-class, get-event-of-class) all have "st+" as
		/// literal text, then the name, then one space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindParentMethodQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("st+find-parent-method ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShiftLeftSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<<");
		/// <summary>
		/// The single quote must be escaped inside a char literal, which is why this one reads
		/// '\''. DoubleQuoteChar holds '"' without an escape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom QuoteChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\'');
		/// <summary>
		/// Paired with CloseParenChar. OpenBracketChar and CloseBracketChar form the other pair,
		/// and SpaceOpenBracketString holds a space before "[" as a two-character StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
		/// <summary>
		/// AddLocalScope and CloseLocalScope begin with a capital letter, unlike camelCase names
		/// such as addVar. Letter case is part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddLocalScopeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddLocalScope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsFromUserQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is-from-user? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritsQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inherits? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitAnonymousClassMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Init Anonymous Class ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMethodHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMethodHandle ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DoubleQuoteChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('"');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsLibraryPackageQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is-library-package? ");
		/// <summary>
		/// Has no trailing space, as does AddConflictScopeQuery, while IsKeywordInConflictQuery
		/// ends in one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasConflictsQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("has-conflicts?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImplementsQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Implements? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPackageHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getPackageHandle ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetComplexMethodHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getComplexMethodHandle ");
		/// <summary>
		/// Equals IsActivexQuery's text followed by "0".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsActivexZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Activex 0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCurrentClassPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCurrentClass ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsNameInClassQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("st+Is-Name-In-Class ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseLocalScopeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CloseLocalScope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetQualifiedVarHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getQualifiedVarHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProtectedKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsClassZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Class 0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetComplexVarHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getComplexVarHandle ");
		/// <summary>
		/// Two characters. It and UnresolvedTilde are the only texts here beginning with a tilde.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TildeAString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsKeywordInConflictQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is-keyword-in-conflict ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsAbstractQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Abstract ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetOriginalParamTypesZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-original-param-types 0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMethodByNameQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("st+get-method-by-name ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedTilde = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~unresolved");
		/// <summary>
		/// Written as the literal 2147483647, which is int.MaxValue. In unchecked int arithmetic,
		/// adding 1 to it wraps to -2147483648.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerMaxValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2147483647);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenBracketChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('[');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPropertyOfClassQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("st+get-property-of-class ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseBracketChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(']');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsAbstractZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Abstract 0");
		/// <summary>
		/// Bare name with no trailing space, unlike SetMainModulePrefix, which ends in one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMainModuleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMainModule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMethodsOfClassQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("st+get-methods-of-class ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddImportPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("addImport ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeTwoFiftySix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-256);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsInScopePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isInScope ");
		/// <summary>
		/// A whole sentence stored as one atom. It keeps two spaces after "Warning:" and after the
		/// first full stop, and no trailing space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPackageHandleWarning = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Warning:  Get-Package-Handle was Invokated.  There must be an error in the names resolution");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetEventOfClassQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("st+get-event-of-class ");
		/// <summary>
		/// A lowercase hyphenated head with a trailing space, unlike the camelCase ambiguous-handle
		/// names such as GetSingleAmbiguousHandleName, which have none.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetAmbiguousHandleQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-ambiguous-handle ");
		/// <summary>
		/// Ends in two spaces, while GetTypeModifiersZeroQuery has one space before "0". So this
		/// text plus "0" is "get-type-modifiers  0", which is not equal to the Zero form, unlike
		/// the other head and Zero pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeModifiersQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-type-modifiers  ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getTypeHandle ");
		/// <summary>
		/// IsOverrided and IsOverload are capitalized, unhyphenated heads that end in a space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsOverridedQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsOverrided ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeModifiersZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-type-modifiers 0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRefParamsQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-ref-params ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsStructMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is Struct: ");
		/// <summary>
		/// A space then "0": appending it to "Is-Class", which has no trailing space, gives
		/// "Is-Class 0", the text of IsClassZeroQuery.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZeroSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" 0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSingleAmbiguousHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSingleAmbiguousHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetVarHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getVarHandle ");
		/// <summary>
		/// Starts with the text of GetTypeHandleName but not of GetTypeHandlePrefix. After
		/// "getTypeHandle", this text continues with "C" where the prefix has a space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeHandleCompletePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getTypeHandleComplete ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRefParamsZeroQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-ref-params 0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceOpenBracketString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" [");
		/// <summary>
		/// Mixes a capital G with hyphens and has no trailing space. It is a separate value from
		/// GetComplexVarHandlePrefix ("getComplexVarHandle ") despite the similar wording.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetVarHandleComplexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get-var-handle-complex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InnerClassExistsMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("This InnerClass Exists ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddConflictScopeQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("add-conflict-scope");
		/// <summary>
		/// Hyphenated lowercase with a trailing space. IsStaticQuery uses camelCase "isStatic "
		/// instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsFinalQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is-final ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsSystemImportQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is-system-import? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsInterfaceQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Interface ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetClassHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getClassHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsOverloadQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsOverload ");
		/// <summary>
		/// GetTypeQuery ("get-type ") is not the start of GetTypeNameQuery ("get-type-name ").
		/// Their ninth characters are a space and a hyphen. Without the trailing space, "get-type"
		/// would match the start of both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCompleteNameQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-complete-name ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeNameQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-type-name ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-type ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetConstructorHandlePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getConstructorHandle ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsClassQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Class ");
		/// <summary>
		/// No trailing space, unlike SetCurrentClassPrefix ("setCurrentClass "), which ends in one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndCurrentClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("endCurrentClass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetQualifiedAmbiguousHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getQualifiedAmbiguousHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsStaticQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isStatic ");
		/// <summary>
		/// Pairs with IsActivexZeroQuery, whose text is this one followed by "0".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsActivexQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Is-Activex ");
	}
}
