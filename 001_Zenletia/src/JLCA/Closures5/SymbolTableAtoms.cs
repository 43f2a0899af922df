/*
 * Fetches a fixed set of symbol atoms from SymbolTable.getSymbol, one per string name, and keeps
 * each in a public static field of SymbolTableAtoms. Other code can then read the atom through the
 * field instead of passing the name string itself. All the work happens in static field
 * initializers, which C# runs in the order the fields are written when the class is initialized.
 * No initializer reads another field of this class, so that order only fixes the sequence of
 * getSymbol calls. The class holds no other state, has no methods, and depends only on
 * SymbolTable.
 */
namespace Zenletia.JLCA.Closures5
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser;
	/// <summary>
	/// The class has no static constructor, so the runtime may run all the field initializers at
	/// any point before the first static field is read, not exactly at that read. If any getSymbol
	/// call throws during that run, the runtime wraps the failure in a TypeInitializationException.
	/// Every later read of any field of this class then throws again, so one failing name makes
	/// every atom here unreachable, not only its own.
	/// </summary>
	public class SymbolTableAtoms
	{
		/// <summary>
		/// Strings starting with "st+" form the largest family here. Names starting with
		/// "cobjectnode-", "csymboltablemanager-" or "cabstract-" are different text, so related
		/// fields do not share an atom. For example, IsStructSymbol asks for "st+is-struct" while
		/// IsStructNodeSymbol asks for "cobjectnode-isstruct", and IsClassSymbol and
		/// IsClassNodeSymbol split the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStructSymbol= SymbolTable.getSymbol("st+is-struct");
		/// <summary>
		/// The string ends in "interfaz" while the field name ends in Interface. The lookup uses
		/// the string as written, so renaming the field changes only the C# name, while editing the
		/// string changes which name is handed to getSymbol. GetInterfaceMethodSymbol asks for the
		/// separate name "cmethodtype-getinterface".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInterfaceSymbol= SymbolTable.getSymbol("st+get-interfaz");
		/// <summary>
		/// This field and the next share the text "st+modifier-id-&gt;" and differ only after the
		/// arrow. Because the whole string is the lookup key, the shared start does not tie the two
		/// atoms together in any way this class can show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifierIdToEwiTokenSymbol= SymbolTable.getSymbol("st+modifier-id->ewi-token");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifierIdToModifierSymbol= SymbolTable.getSymbol("st+modifier-id->modifier");
		/// <summary>
		/// AddLocalScopeSymbol and CloseLocalScopeSymbol use "st+" names.
		/// AddLocalScopeManagerSymbol and CloseLocalScopeManagerSymbol use the
		/// "csymboltablemanager-" spellings of the same words, so each pair yields two separate
		/// getSymbol requests.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddLocalScopeSymbol= SymbolTable.getSymbol("st+add-local-scope");
		/// <summary>
		/// "class-handle" here and "classhandle" in ClassHandleKeySymbol differ only by the hyphen.
		/// They are passed to getSymbol as different strings, so swapping the two fields changes
		/// which name a caller works with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassHandleSymbol= SymbolTable.getSymbol("class-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewHandleSymbol= SymbolTable.getSymbol("newhandle");
		/// <summary>
		/// DoesImplementSymbol and DoesInheritSymbol carry "csymboltablemanager-" names.
		/// ImplementsSymbol and InheritsSymbol carry "st+implements?" and "st+inherits?". The
		/// trailing question mark is part of those two strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoesImplementSymbol= SymbolTable.getSymbol("csymboltablemanager-doesimplement");
		/// <summary>
		/// The "cabstract-" family is spread through the class: getmodifiersstring,
		/// getcompletename, gettype, getclasstype, isjsp, isfinal, isininterface, isfromuser,
		/// isactivex, isstatic and getpath. Several of these have a "st+" counterpart field, such
		/// as IsFinalStSymbol with "st+is-final?" and GetPathStSymbol with "st+get-path".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModifiersStringSymbol= SymbolTable.getSymbol("cabstract-getmodifiersstring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNameInClassSymbol= SymbolTable.getSymbol("st+is-name-in-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol= SymbolTable.getSymbol("cabstract-getcompletename");
		/// <summary>
		/// "equal?" is one of several names here ending in a question mark, along with "boolean?",
		/// "integer?", "real?", "number?", "string?" and "null?". These carry no family prefix,
		/// unlike most other strings in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol= SymbolTable.getSymbol("equal?");
		/// <summary>
		/// Three separate names share the words get and type: "cabstract-gettype" here, "get-type"
		/// in GetTypeOfSymbol and "st+get-type" in GetTypeStSymbol. A maintainer choosing among
		/// these fields is choosing among three different getSymbol keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol= SymbolTable.getSymbol("cabstract-gettype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassTypeSymbol= SymbolTable.getSymbol("cabstract-getclasstype");
		/// <summary>
		/// This "st+close-conflict-scope" atom pairs in wording with AddConflicScopeSymbol's
		/// "st+add-conflict-scope". The "csymboltablemanager-addconflictscope" and
		/// "csymboltablemanager-closeconflictscope" names live in AddConflictScopeSymbol and
		/// CloseConflictScopeManagerSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseConflictScopeSymbol= SymbolTable.getSymbol("st+close-conflict-scope");
		/// <summary>
		/// Three jsp names are kept apart: "cabstract-isjsp" here, "st+is-jsp" in IsJspStSymbol,
		/// and "*is-jsp-class*" in IsJspClassSymbol, whose asterisks are part of the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsJspSymbol= SymbolTable.getSymbol("cabstract-isjsp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFinalSymbol= SymbolTable.getSymbol("cabstract-isfinal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInInterfaceSymbol= SymbolTable.getSymbol("cabstract-isininterface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserSymbol= SymbolTable.getSymbol("cabstract-isfromuser");
		/// <summary>
		/// Here the field without a suffix holds the "cabstract-" name. IsActiveXStateSymbol holds
		/// "st+is-activex", so the State suffix in that field name lines up with the "st+" family
		/// rather than with a separate word in the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXSymbol= SymbolTable.getSymbol("cabstract-isactivex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanPredicateSymbol= SymbolTable.getSymbol("boolean?");
		/// <summary>
		/// "cobjectnode-getclasspackage" is separate from "st+get-class-package" in
		/// GetClassPackageStSymbol. The suffix St marks which field carries the "st+" form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassPackageSymbol= SymbolTable.getSymbol("cobjectnode-getclasspackage");
		/// <summary>
		/// In this pair the unsuffixed field holds the "st+" name and SetCurrentFileManagerSymbol
		/// holds "csymboltablemanager-setcurrentfile". AddImportSymbol and AddImportManagerSymbol
		/// follow the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentFileSymbol= SymbolTable.getSymbol("st+set-current-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewNameSymbol= SymbolTable.getSymbol("newname");
		/// <summary>
		/// The "cobjectnode-" family includes isabstract, isstruct, isclass, isinterface,
		/// havethisinnerclass, methodofclass, eventofclass, propertyofclass, findparentmethod,
		/// isnameinclass and getclasspackage. Most have a "st+" field with similar words, such as
		/// IsAbstractStSymbol with "st+is-abstract".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAbstractNodeSymbol= SymbolTable.getSymbol("cobjectnode-isabstract");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol= SymbolTable.getSymbol("var-name");
		/// <summary>
		/// Four distinct string names share the word string: "*string-type*" here, "string" in
		/// StringSymbol, "string?" in StringPredicateSymbol and "string-append" in
		/// StringAppendSymbol. The asterisks and question mark are part of their keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol= SymbolTable.getSymbol("*string-type*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStructNodeSymbol= SymbolTable.getSymbol("cobjectnode-isstruct");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportSymbol= SymbolTable.getSymbol("st+add-import");
		/// <summary>
		/// The string uses "havethisinnerclass" while the field says Has. The matching "st+" name
		/// is the differently worded "st+this-innerclass-exists?" in ThisInnerClassExistsSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasThisInnerClassSymbol= SymbolTable.getSymbol("cobjectnode-havethisinnerclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodOfClassSymbol= SymbolTable.getSymbol("cobjectnode-methodofclass");
		/// <summary>
		/// This "st+" name ends with a question mark, while "csymboltablemanager-hasconflicts" in
		/// HasConflictsManagerSymbol does not. The punctuation has to be copied exactly when any
		/// new field targets either name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasConflictsSymbol= SymbolTable.getSymbol("st+has-conflicts?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventOfClassSymbol= SymbolTable.getSymbol("cobjectnode-eventofclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseLocalScopeSymbol= SymbolTable.getSymbol("st+close-local-scope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindParentMethodSymbol= SymbolTable.getSymbol("cobjectnode-findparentmethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandleToTypeSymbol= SymbolTable.getSymbol("handle->type");
		/// <summary>
		/// The "cmethodtype-" family here covers getcompletenamefirstoccurence, getoriginalparams,
		/// getrefparams and getinterface, each spelled as passed. The related "st+" names differ in
		/// wording: GetRefParamsStSymbol uses "st+get-ref-params", and GetOriginalParamTypesSymbol
		/// uses "st+get-original-param-types" with "param-types" rather than "params".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameFirstOccurenceSymbol= SymbolTable.getSymbol("cmethodtype-getcompletenamefirstoccurence");
		/// <summary>
		/// "st+is-in-scope" is separate from "csymboltablemanager-isinscope" in
		/// IsInScopeManagerSymbol. Here the Manager suffix, not a St suffix, distinguishes the
		/// pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInScopeSymbol= SymbolTable.getSymbol("st+is-in-scope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyNameSymbol= SymbolTable.getSymbol("property-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOriginalParamsSymbol= SymbolTable.getSymbol("cmethodtype-getoriginalparams");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRefParamsSymbol= SymbolTable.getSymbol("cmethodtype-getrefparams");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInterfaceMethodSymbol= SymbolTable.getSymbol("cmethodtype-getinterface");
		/// <summary>
		/// "a-type" and the "another-type" string in AnotherTypeSymbol are unrelated keys as far as
		/// this class shows. They simply share the word type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ATypeSymbol= SymbolTable.getSymbol("a-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassNodeSymbol= SymbolTable.getSymbol("cobjectnode-isclass");
		/// <summary>
		/// The "csymboltablemanager-get...handle" lookups are getvarhandle, getmethodhandle,
		/// getconstructorhandle, gettypehandle, gettypehandlecomplete and three "getcomplex" forms.
		/// The plain ones have "st+" fields such as GetVarHandleStSymbol and
		/// GetTypeHandleCompleteStSymbol. No "st+" field in this class matches a "getcomplex" name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVarHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-getvarhandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageNameSymbol= SymbolTable.getSymbol("package-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-getmethodhandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendNamesSymbol= SymbolTable.getSymbol("append-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComplexConstructorHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-getcomplexconstructorhandle");
		/// <summary>
		/// Unlike GetVarHandleSymbol and its neighbours, this unsuffixed field holds a "st+" name.
		/// GetPackageHandleManagerSymbol holds "csymboltablemanager-getpackagehandle", so the field
		/// names alone do not reliably show which family an atom belongs to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPackageHandleSymbol= SymbolTable.getSymbol("st+get-package-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodByNameSymbol= SymbolTable.getSymbol("csymboltablemanager-getmethodbyname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-gettypehandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeHandleCompleteSymbol= SymbolTable.getSymbol("csymboltablemanager-gettypehandlecomplete");
		/// <summary>
		/// "ref", "reference" in ReferenceSymbol and "vj-names-reference" in VjNamesReferenceSymbol
		/// are three separate keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefSymbol= SymbolTable.getSymbol("ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXStateSymbol= SymbolTable.getSymbol("st+is-activex");
		/// <summary>
		/// For current class, the unsuffixed field holds the "csymboltablemanager-" name and
		/// SetCurrentClassStSymbol and EndCurrentClassStSymbol hold the "st+" names. This is the
		/// reverse of the current file pair, so the string, not the suffix, has to be checked
		/// before using a field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentClassSymbol= SymbolTable.getSymbol("csymboltablemanager-setcurrentclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndCurrentClassSymbol= SymbolTable.getSymbol("csymboltablemanager-endcurrentclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentFileManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-setcurrentfile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-addimport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetContextClassificationSymbol= SymbolTable.getSymbol("set-context-classification");
		/// <summary>
		/// Three override names exist: "csymboltablemanager-isoverrided" here, "st+is-overrided" in
		/// IsOverridedStSymbol and "st+is-method-overrided" in IsMethodOverridedSymbol.
		/// IsOverloadsSymbol and IsOverloadsStSymbol pair in the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverridedSymbol= SymbolTable.getSymbol("csymboltablemanager-isoverrided");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverloadsSymbol= SymbolTable.getSymbol("csymboltablemanager-isoverloads");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInScopeManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-isinscope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitAnonymousClassSymbol= SymbolTable.getSymbol("csymboltablemanager-initanonymousclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoesInheritSymbol= SymbolTable.getSymbol("csymboltablemanager-doesinherit");
		/// <summary>
		/// These three "csymboltablemanager-is..." names have "st+" counterparts that add a
		/// question mark: "st+is-user-package?", "st+is-system-import?" and
		/// "st+is-library-package?". The last one also adds the word package, which the manager
		/// name "islibrary" lacks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserPackageSymbol= SymbolTable.getSymbol("csymboltablemanager-isuserpackage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSystemImportSymbol= SymbolTable.getSymbol("csymboltablemanager-issystemimport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLibrarySymbol= SymbolTable.getSymbol("csymboltablemanager-islibrary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddLocalScopeManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-addlocalscope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseLocalScopeManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-closelocalscope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddConflictScopeSymbol= SymbolTable.getSymbol("csymboltablemanager-addconflictscope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseConflictScopeManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-closeconflictscope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasConflictsManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-hasconflicts");
		/// <summary>
		/// The add type names are addprimitivetype, addreferencetype, addarrayreferencetype and,
		/// further down, addarrayprimitivetype. All four carry the "csymboltablemanager-" prefix
		/// and have no "st+" counterpart in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPrimitiveTypeSymbol= SymbolTable.getSymbol("csymboltablemanager-addprimitivetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncLocalVarsCounterSymbol= SymbolTable.getSymbol("inc-local-vars-counter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferenceTypeSymbol= SymbolTable.getSymbol("csymboltablemanager-addreferencetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddArrayReferenceTypeSymbol= SymbolTable.getSymbol("csymboltablemanager-addarrayreferencetype");
		/// <summary>
		/// Several result keys are kept apart: "result", "result1" in Result1Symbol,
		/// "symbol-table-result" in SymbolTableResultSymbol and "profiler-result" in
		/// ProfilerResultSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol= SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPackageHandleManagerSymbol= SymbolTable.getSymbol("csymboltablemanager-getpackagehandle");
		/// <summary>
		/// "csymboltablemanager-getparent" is distinct from "st+get-parent" in GetParentStSymbol
		/// and from "st+get-parent-from-var" in GetParentFromVarSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentSymbol= SymbolTable.getSymbol("csymboltablemanager-getparent");
		/// <summary>
		/// "start-block" here and "finish-block" just below are written as a pair. Neither carries
		/// a family prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlockSymbol= SymbolTable.getSymbol("start-block");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlockSymbol= SymbolTable.getSymbol("finish-block");

		/// <summary>
		/// This is the only "cvjproject-" name in the class. The "st+convert-html-references"
		/// string in ConvertHtmlReferencesSymbol is a separate "st+" key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertUrlSymbol= SymbolTable.getSymbol("cvjproject-converturl");
		/// <summary>
		/// S1Symbol, S2Symbol, SSymbol and XSymbol hold the atoms for the short strings "s1", "s2",
		/// "s" and "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol= SymbolTable.getSymbol("s1");
		/// <summary>
		/// Names starting with "$" include $public, $protected, $private, $default-access, $void,
		/// $boolean, $char, $byte, $short, $integer, $long, $float, $double, $array, $null-type and
		/// $id. The "access-public", "access-protected", "access-private" and "access-default"
		/// strings in the Access fields are different keys from these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifierSymbol= SymbolTable.getSymbol("$public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSideSymbol= SymbolTable.getSymbol("get-right-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInterfaceNodeSymbol= SymbolTable.getSymbol("cobjectnode-isinterface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol= SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritsSymbol= SymbolTable.getSymbol("st+inherits?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassSymbol= SymbolTable.getSymbol("st+is-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol= SymbolTable.getSymbol("param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPredicateSymbol= SymbolTable.getSymbol("integer?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteDebugSymbol= SymbolTable.getSymbol("write-debug");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComplexVarHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-getcomplexvarhandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstructorHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-getconstructorhandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeModifiersSymbol= SymbolTable.getSymbol("st+get-type-modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RealPredicateSymbol= SymbolTable.getSymbol("real?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddArrayPrimitiveTypeSymbol= SymbolTable.getSymbol("csymboltablemanager-addarrayprimitivetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComplexMethodHandleSymbol= SymbolTable.getSymbol("csymboltablemanager-getcomplexmethodhandle");
		/// <summary>
		/// The operator names held here are "&lt;", "&lt;=" and "&gt;=", with "-&gt;" in
		/// ArrowSymbol and "@" in AtSymbol. Each is passed to getSymbol as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThanSymbol= SymbolTable.getSymbol("<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameSymbol= SymbolTable.getSymbol("classname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualSymbol= SymbolTable.getSymbol(">=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualSymbol= SymbolTable.getSymbol("<=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstructorHandleStSymbol= SymbolTable.getSymbol("st+get-constructor-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol= SymbolTable.getSymbol("number?");
		/// <summary>
		/// Strings wrapped in asterisks include "*is-jsp-class*", "*string-type*",
		/// "*inner-class-stack*", "*st+manager*", "*current-method*", "*profiler*",
		/// "*is-profiling?*" and "*is-profiling-symbol-table?*". The asterisks are part of each
		/// key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsJspClassSymbol= SymbolTable.getSymbol("*is-jsp-class*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingSymbol= SymbolTable.getSymbol("anything");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassHandleKeySymbol= SymbolTable.getSymbol("classhandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol= SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyOfClassSymbol= SymbolTable.getSymbol("cobjectnode-propertyofclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStaticSymbol= SymbolTable.getSymbol("cabstract-isstatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNameInClassNodeSymbol= SymbolTable.getSymbol("cobjectnode-isnameinclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableResultSymbol= SymbolTable.getSymbol("symbol-table-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantHandleSymbol= SymbolTable.getSymbol("resultant-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpTypeSymbol= SymbolTable.getSymbol("get-exp-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToStringSymbol= SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol= SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidTypeSymbol= SymbolTable.getSymbol("$void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPathSymbol= SymbolTable.getSymbol("cabstract-getpath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjTypeSymbol= SymbolTable.getSymbol("vj-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVarHandleStSymbol= SymbolTable.getSymbol("st+get-var-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol= SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol= SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerClassStackSymbol= SymbolTable.getSymbol("*inner-class-stack*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol= SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FloatTypeSymbol= SymbolTable.getSymbol("$float");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTypeSymbol= SymbolTable.getSymbol("$double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameSymbol= SymbolTable.getSymbol("type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSystemImportStSymbol= SymbolTable.getSymbol("st+is-system-import?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentClassStSymbol= SymbolTable.getSymbol("st+set-current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndCurrentClassStSymbol= SymbolTable.getSymbol("st+end-current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeHandleStSymbol= SymbolTable.getSymbol("st+get-type-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddParamsToNameSymbol= SymbolTable.getSymbol("add-params-to-name");
		/// <summary>
		/// "*st+manager*" contains "st+" only inside the asterisks, so it is a separate key from
		/// every name that begins with "st+".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StManagerSymbol= SymbolTable.getSymbol("*st+manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LowerTypeHandleSymbol= SymbolTable.getSymbol("lower-type-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol= SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverloadsStSymbol= SymbolTable.getSymbol("st+is-overloads");
		/// <summary>
		/// The four "access-" names are held in AccessPrivateSymbol, AccessDefaultSymbol,
		/// AccessProtectedSymbol and AccessPublicSymbol, in that order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessPrivateSymbol= SymbolTable.getSymbol("access-private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessDefaultSymbol= SymbolTable.getSymbol("access-default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessProtectedSymbol= SymbolTable.getSymbol("access-protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessPublicSymbol= SymbolTable.getSymbol("access-public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForcedTypeNameSymbol= SymbolTable.getSymbol("forced-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeNameStSymbol= SymbolTable.getSymbol("st+get-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResCompleteNameSymbol= SymbolTable.getSymbol("res-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMethodSymbol= SymbolTable.getSymbol("*current-method*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodIdSymbol= SymbolTable.getSymbol("method-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindADotSymbol= SymbolTable.getSymbol("find-a-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallsSymbol= SymbolTable.getSymbol("calls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnotherTypeSymbol= SymbolTable.getSymbol("another-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAbstractStSymbol= SymbolTable.getSymbol("st+is-abstract");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsJspStSymbol= SymbolTable.getSymbol("st+is-jsp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol= SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixBadStringSymbol= SymbolTable.getSymbol("fix-bad-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StNameSymbol= SymbolTable.getSymbol("stname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleNameSymbol= SymbolTable.getSymbol("module-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserPackageStSymbol= SymbolTable.getSymbol("st+is-user-package?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportNameSymbol= SymbolTable.getSymbol("import-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLibraryPackageStSymbol= SymbolTable.getSymbol("st+is-library-package?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordSymbol= SymbolTable.getSymbol("keyword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVisualComponentTypeSymbol= SymbolTable.getSymbol("st+is-visual-component-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodsOfClassSymbol= SymbolTable.getSymbol("st+get-methods-of-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodHandleOfClassSymbol= SymbolTable.getSymbol("st+get-method-handle-of-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol= SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventOfClassSymbol= SymbolTable.getSymbol("st+get-event-of-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventNameSymbol= SymbolTable.getSymbol("event-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindParentMethodStSymbol= SymbolTable.getSymbol("st+find-parent-method");
		/// <summary>
		/// The field names AddConflicScopeSymbol and AddConflictScopeSymbol differ by one letter,
		/// but they hold atoms for different strings. This one is "st+add-conflict-scope" and the
		/// other is "csymboltablemanager-addconflictscope", so mixing them up changes which name a
		/// caller uses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddConflicScopeSymbol= SymbolTable.getSymbol("st+add-conflict-scope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastPrimitiveSymbol= SymbolTable.getSymbol("last-primitive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertHtmlReferencesSymbol= SymbolTable.getSymbol("st+convert-html-references");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol= SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRefParamsStSymbol= SymbolTable.getSymbol("st+get-ref-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultAccessSymbol= SymbolTable.getSymbol("$default-access");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFinalStSymbol= SymbolTable.getSymbol("st+is-final?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedAccessSymbol= SymbolTable.getSymbol("$protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatSymbol= SymbolTable.getSymbol("format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverridedStSymbol= SymbolTable.getSymbol("st+is-overrided");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodHandleStSymbol= SymbolTable.getSymbol("st+get-method-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjNamesReferenceSymbol= SymbolTable.getSymbol("vj-names-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTypeSymbol= SymbolTable.getSymbol("$byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTypeSymbol= SymbolTable.getSymbol("$short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol= SymbolTable.getSymbol("$integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTypeSymbol= SymbolTable.getSymbol("$long");
		/// <summary>
		/// The "crsprojectinfo-" family is getsimpobject, setstartupmodule, getstartupmodule and
		/// iskeywordinconflict. The unprefixed "is-keyword-in-conflict?" in
		/// IsKeywordInConflictQSymbol and the "st+get-main-module" and "st+set-main-module" strings
		/// are separate keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSimpObjectSymbol= SymbolTable.getSymbol("crsprojectinfo-getsimpobject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerSymbol= SymbolTable.getSymbol("*profiler*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionParamsCharsSymbol= SymbolTable.getSymbol("function-params-chars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorCharsSymbol= SymbolTable.getSymbol("functor-chars");
		/// <summary>
		/// "*is-profiling?*" and "*is-profiling-symbol-table?*" differ only in the added words, and
		/// both keep the question mark inside the asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingSymbol= SymbolTable.getSymbol("*is-profiling?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerResultSymbol= SymbolTable.getSymbol("profiler-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSideSymbol= SymbolTable.getSymbol("get-left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetStartupModuleSymbol= SymbolTable.getSymbol("crsprojectinfo-setstartupmodule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStartupModuleSymbol= SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceSymbol= SymbolTable.getSymbol("reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictSymbol= SymbolTable.getSymbol("crsprojectinfo-iskeywordinconflict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitAnonymousClassStSymbol= SymbolTable.getSymbol("st+init-anonymous-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandleSymbol= SymbolTable.getSymbol("handle");


		/// <summary>
		/// "read-from-string", "eval" in EvalSymbol and "format" in FormatSymbol carry no family
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromStringSymbol= SymbolTable.getSymbol("read-from-string");
		
		
		/// <summary>
		/// "dims" and "n-dimensions" in NDimensionsSymbol are two separate keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimsSymbol= SymbolTable.getSymbol("dims");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPathStSymbol= SymbolTable.getSymbol("st+get-path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectSymbol= SymbolTable.getSymbol("getproject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsSymbol= SymbolTable.getSymbol("st+implements?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol= SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVisualComponentSymbol= SymbolTable.getSymbol("is-visual-component?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMainModuleSymbol= SymbolTable.getSymbol("st+get-main-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMainModuleSymbol= SymbolTable.getSymbol("st+set-main-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAmbiguousHandleSymbol= SymbolTable.getSymbol("st+get-ambiguous-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentFromVarSymbol= SymbolTable.getSymbol("st+get-parent-from-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassPackageStSymbol= SymbolTable.getSymbol("st+get-class-package");
		/// <summary>
		/// The handle names without a prefix include "get-handle", "set-handle", "handle",
		/// "type-handle", "handle-&gt;type", "lower-type-handle", "higher-type-handle" and
		/// "resultant-handle". Each is its own getSymbol key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHandleSymbol= SymbolTable.getSymbol("get-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserStSymbol= SymbolTable.getSymbol("st+is-from-user?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStaticStSymbol= SymbolTable.getSymbol("st+is-static");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOriginalParamTypesSymbol= SymbolTable.getSymbol("st+get-original-param-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodByNameStSymbol= SymbolTable.getSymbol("st+get-method-by-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeStSymbol= SymbolTable.getSymbol("st+get-type");
		/// <summary>
		/// The segment names "map-segment", "segment-first", "segment-ref" and "segment" are looked
		/// up as four separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol= SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirstSymbol= SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInInterfaceStSymbol= SymbolTable.getSymbol("st+is-in-interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisInnerClassExistsSymbol= SymbolTable.getSymbol("st+this-innerclass-exists?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol= SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetHandleSymbol= SymbolTable.getSymbol("set-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRefSymbol= SymbolTable.getSymbol("segment-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol= SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowSymbol= SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSymbol= SymbolTable.getSymbol("@");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol= SymbolTable.getSymbol("$id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAccessModifierIdSymbol= SymbolTable.getSymbol("st+get-access-modifier-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyOfClassSymbol= SymbolTable.getSymbol("st+get-property-of-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHandleSymbol= SymbolTable.getSymbol("type-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentStSymbol= SymbolTable.getSymbol("st+get-parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol= SymbolTable.getSymbol("$boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol= SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictQSymbol= SymbolTable.getSymbol("is-keyword-in-conflict?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameStSymbol= SymbolTable.getSymbol("st+get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMethodOverridedSymbol= SymbolTable.getSymbol("st+is-method-overrided");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNewVarSymbol= SymbolTable.getSymbol("st+add-new-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTypeSymbol= SymbolTable.getSymbol("$array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HigherTypeHandleSymbol= SymbolTable.getSymbol("higher-type-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInterfaceStSymbol= SymbolTable.getSymbol("st+is-interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclarationSymbol= SymbolTable.getSymbol("st+new-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result1Symbol= SymbolTable.getSymbol("result1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateAccessSymbol= SymbolTable.getSymbol("$private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol= SymbolTable.getSymbol("array");
		/// <summary>
		/// "get-type" is distinct from "st+get-type" in GetTypeStSymbol and from
		/// "cabstract-gettype" in GetTypeSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeOfSymbol= SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullTypeSymbol= SymbolTable.getSymbol("$null-type");
		/// <summary>
		/// "vj-primitive-type" sits alongside "vj-type" in VjTypeSymbol and "vj-names-reference" in
		/// VjNamesReferenceSymbol. "last-primitive" in LastPrimitiveSymbol is a separate key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjPrimitiveTypeSymbol= SymbolTable.getSymbol("vj-primitive-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NDimensionsSymbol= SymbolTable.getSymbol("n-dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharTypeSymbol= SymbolTable.getSymbol("$char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingSymbolTableSymbol= SymbolTable.getSymbol("*is-profiling-symbol-table?*");
		/// <summary>
		/// This field is the "st+" counterpart of GetTypeHandleCompleteSymbol's
		/// "csymboltablemanager-gettypehandlecomplete". It is the last initializer C# runs in this
		/// class, since the fields are initialized in textual order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeHandleCompleteStSymbol= SymbolTable.getSymbol("st+get-type-handle-complete");
	}
}
