/*
 * Holds, as public static fields of one class, the SymbolAtom values that SymbolTable.getSymbol
 * returns for a fixed set of name strings, so other code can name a symbol through a field instead
 * of repeating a literal. Every field is set by its own static initializer, and C# runs these in
 * declaration order before any field is first read, so the whole set is looked up together on
 * first use rather than one field at a time. The class has no methods and no per-instance state.
 * Field names are readable spellings of the strings and often differ from them in punctuation,
 * hyphens or extra words, so the string literal, not the field name, is what identifies each
 * symbol.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex {
	/// <summary>
	/// Every member is a public static field that is not readonly, so an assignment anywhere
	/// replaces that atom for every later reader in the process. Creating an instance gives nothing
	/// extra, since the only constructor is the implicit one. If any getSymbol call in the
	/// initializers throws, C# reports a TypeInitializationException, and every later access to any
	/// field of this class fails the same way, not only the field whose lookup failed.
	/// </summary>
	public class SymbolCatalog{
		/// <summary>
		/// Three separate fields carry "extends" spellings: this one with a percent prefix,
		/// ExtendsSymbol further down with a dollar prefix, and Extends with no prefix. The strings
		/// differ only in that first character, so code must use the field whose spelling matches
		/// the tree it reads or writes; swapping one for another would compare against a different
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Trans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle");
		/// <summary>
		/// The "-&gt;" inside this string, and inside number-&gt;string below, appears in the field
		/// name as "To". Searching the source for "HandleToType" finds only this field and its
		/// readers, while the name text that reaches the symbol table is the arrow form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandleToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle->type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// This string is a single letter, as are those of XSymbol, CSymbol and SSymbol; TlSymbol,
		/// Symbol1 to Symbol3, Member1 and Member2 have two-character strings. Their field names
		/// add words that the strings do not contain, so a search for where the symbol is spelled
		/// out needs the literal, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-modifiers");
		/// <summary>
		/// Eight modifier strings in this class use a dollar prefix: "$static" here, then "$final",
		/// "$readonly", "$public", "$abstract", "$default-access", "$private" and "$protected". The
		/// access names among them also exist with a percent prefix (PrivateMarker,
		/// ProtectedMarker, PublicMarker, plus InternalMarker), and those are different strings
		/// held in different fields, so the two sets cannot be swapped for each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$static");
		/// <summary>
		/// Field names drop the asterisks and question marks that several strings carry: this
		/// string is wrapped in asterisks and ends in "?*", and IsProfiling, IsNativeMethod,
		/// IsEmptySegment, StInherits, IsEqual and IsNull likewise leave out a trailing "?". When
		/// adding a field, copy the string exactly and treat the field name only as a label.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingGetSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling-get-set?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$instance-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
		/// <summary>
		/// This string has no prefix, unlike the dollar-prefixed statement strings grouped further
		/// down ("$if", "$while" and the rest), so it is a separate symbol from any of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Profiler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*profiler*");
		/// <summary>
		/// Eight strings in this class start with "vj-": here, then vj-regular-var, vj-constant,
		/// vj-this-init, vj-constant-expression, vj-body-decl, vj-literal-array and vj-param-decl.
		/// The field names write the prefix as "Vj"; nothing in this class ties the members of the
		/// group together beyond the shared prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-class-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfiling = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteDebug = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-debug");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-ref");
		/// <summary>
		/// Eight strings start with "st+", spelled "St" in the field names: add-new-var here,
		/// get-type-handle-complete, is-class, get-type-modifiers, end-current-class, inherits?,
		/// set-current-class and get-type-handle. The plus sign is part of the string, so a name
		/// typed with a hyphen in its place would be a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StAddNewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+add-new-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
		/// <summary>
		/// This asterisk-wrapped string has an "old-" counterpart, OldOuterLocalVars, whose string
		/// drops the asterisks and adds the prefix. Several other pairs follow the same spelling
		/// pattern; see OldCurrentMethod.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OuterLocalVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*outer-local-vars*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// The strings "s1", "s3" and "s2" are declared in that order, and "m2" comes before "m1"
		/// further down. The order only decides which getSymbol call runs first during
		/// initialization; each field holds its own string's atom whatever its position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-interface*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComMsDllCallbackHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-ms-dll-callback-handle");
		/// <summary>
		/// This string and the one held by StGetTypeHandle differ only by the "-complete" ending.
		/// They are separate fields with separate strings, so replacing one with the other changes
		/// which name the caller passes on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetTypeHandleComplete = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-handle-complete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
		/// <summary>
		/// "%variable" here and "%var" in VarMarker two lines down are different strings, even
		/// though one is a prefix of the other. Any exact comparison against one of the two atoms
		/// will not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Data = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// The string is made of punctuation only, as are those of PlusSymbol and Arrow. A text
		/// search for these symbols needs the literal with its punctuation, since the field names
		/// carry words that do not appear in the strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Classes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		/// <summary>
		/// Five strings use a dollar prefix and a "-decl" ending: "$class-decl" here,
		/// "$field-decl", "$fields-decl", "$interface-decl" and "$method-decl". The singular and
		/// plural field forms are separate strings held in the FieldDecl and FieldsDecl fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$class-decl");
		/// <summary>
		/// Four strings start with a double dollar: "$$implements" here, "$$param-list", "$$throws"
		/// and "$$modifiers". Some have single-prefix or unprefixed relatives with separate fields,
		/// such as ParamList ("param-list") and Modifiers ("modifiers"); those are different
		/// symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		/// <summary>
		/// The string has no hyphens, while the field name splits it into words. The same holds for
		/// "getinits", "restfields" and "makehash", so a search for a hyphenated form will not find
		/// these strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitNewBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-new-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Content = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// The three "ids-…-context-token" strings, here, on the next line and in
		/// IdsInterfaceLowerContextToken, differ in the class or interface word and the upper or
		/// lower word. Each gets its own field, and an atom from one will not equal an atom from
		/// another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsClassUpperContextToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-class-upper-context-token");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsInterfaceUpperContextToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-interface-upper-context-token");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Init = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$field-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsInterfaceLowerContextToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-interface-lower-context-token");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjRegularVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-regular-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuperMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$new-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$new-array");
		/// <summary>
		/// The string is a dollar sign followed by empty braces, taken as literal text. It is not a
		/// C# interpolated string, because the literal has no leading dollar sign before its
		/// opening quote.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterpolationMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("${}");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-constant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjThisInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-this-init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local-classes");
		/// <summary>
		/// "find-localclass" here and "insert-localclass" in InsertLocalClass run "local" and
		/// "class" together, while "local-classes" on the line above keeps the hyphen. The field
		/// names hide this difference, so copy the literal when writing these names elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindLocalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-localclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Find = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalVarsCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local-vars-count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncLocalVarsCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inc-local-vars-counter");
		/// <summary>
		/// Nine strings start with "old-": old-current-method here, old-outer-local-vars,
		/// old-current-class-ref, old-inside-function, old-property-declarations,
		/// old-event-declarations, old-inside-interface, old-migrated-class-name and
		/// old-class-name. For the first eight, dropping "old-" and adding asterisks gives another
		/// string in this class, such as "*current-method*". The "old-class-name" string has no
		/// such match; the nearest, "*current-class-name*", adds a word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldCurrentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-current-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarCountersLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-var-counters-local*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restfields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-constant-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arr-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyChanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-changes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interface-init*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetFieldDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-field-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructureMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Interface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StIsClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nparams");
		/// <summary>
		/// "$constructor" here and "*constructor-params*" in ConstructorParams share a word, but
		/// one has a dollar prefix and the other is wrapped in asterisks; they are unrelated
		/// strings as far as this class goes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$throws");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetTypeModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$final");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheMethodCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-method-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheTypeHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldOuterLocalVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-outer-local-vars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Member2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Member1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%internal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		/// <summary>
		/// Four strings mention anonymous classes: "insert-anonymous-class",
		/// "$anonymous-class-trans", "set-anonymous-class" and "anonymous-classes". Only the second
		/// has a prefix, and its field name drops the dollar sign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertAnonymousClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-anonymous-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnonymousClassTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$anonymous-class-trans");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldCurrentClassRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-current-class-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldInsideFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-inside-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldPropertyDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-property-declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldEventDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-event-declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Some = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("some");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldInsideInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-inside-interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldMigratedClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-migrated-class-name");
		/// <summary>
		/// This string and "restore-environment" in RestoreEnvironment form a set/restore pair by
		/// name. This class only fetches their atoms; nothing here makes one depend on the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetEnvironment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-environment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-ref*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadonlyModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$readonly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-function*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-interface*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Meth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("meth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NestedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nested-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*property-declarations*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*event-declarations*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticBlocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*static-blocks*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNativeMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native-method?");
		/// <summary>
		/// This string and "vb7" on the next line are all lowercase, while the field names
		/// capitalise them. Text that spells these names in another case is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Csharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("csharp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjBodyDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-body-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjLiteralArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-literal-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestoreEnvironment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restore-environment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StEndCurrentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+end-current-class");
		/// <summary>
		/// Header and footer comments each have a plain, an "add-" and a "get-" string; the
		/// embedded-comments group further down uses "set-" and "get-" instead of "add-" and
		/// "get-". A rule that expects an "add-embedded-comments" name will not find it in this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-header-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-header-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("footer-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddFooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-footer-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-footer-comments");
		/// <summary>
		/// Three strings differ only by prefix: "embedded-comments" here, "$embedded-comments" in
		/// EmbeddedCommentsMarker on the next line, and "%embedded-comments" in
		/// EmbeddedCommentsTag. Each is a separate symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("embedded-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedCommentsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$embedded-comments");
		/// <summary>
		/// Ten statement strings with a dollar prefix start here: while, try, catch, finally,
		/// synchronized-block, if, do, for, switch and case; "$label-statement" comes a few lines
		/// later. Each has its own field, so a caller that handles statements has to compare
		/// against every one it cares about.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$try");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SynchronizedBlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$synchronized-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$switch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$interface-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$method-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$label-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-embedded-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-embedded-comments");
		/// <summary>
		/// The string contains "-a-" ("used-in-a-delegate-new"), which the field name leaves out. A
		/// search for the field name's words joined by hyphens will miss this string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyMethodsUsedInDelegateNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-methods-used-in-a-delegate-new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StInherits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+inherits?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		/// <summary>
		/// The string runs "enclosinginstance" together without a hyphen, the same spelling used by
		/// EnclosingInstanceType near the end of the class, while the field name splits the words.
		/// The two strings differ only by the "set-" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetEnclosingInstanceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-enclosinginstance-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$extends");
		/// <summary>
		/// Nine strings deal with segments: append-segment here, segment-first, segment-rest,
		/// empty-segment?, segment-flatten, map-segment, segment-minus, segment and
		/// process-segment. Their field names reorder some words, for example IsEmptySegment for
		/// "empty-segment?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-needed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetAnonymousClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-anonymous-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// "block" here, "$block" in BlockMarker, "%temp-block" in TempBlockMarker and
		/// "$static-block" in StaticBlockMarker are four distinct strings. The same words also
		/// appear in "start-block", "finish-block", "close-block" and "init-new-block", which are
		/// separate symbols again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Block = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedCommentsTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-class-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$fields-decl");
		/// <summary>
		/// Unlike every "old-" string above, this one wraps its name in asterisks and keeps "old"
		/// inside them. The field name gives no hint of the difference, so a search for the "old-"
		/// prefix will not find it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*old-interface*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnonymousClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anonymous-classes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Methods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Interfaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interfaces");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash");
		/// <summary>
		/// The string ends with "-in-declarations", which the field name leaves out.
		/// CurrentClassNameForLog further down likewise drops the string's final "-instructions".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupHeaderFooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-header-footer-comments-in-declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SomeModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("some-modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceBlocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*instance-blocks*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetContextClassification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-context-classification");
		/// <summary>
		/// This string has the matching "old-" counterpart old-migrated-class-name, held in
		/// OldMigratedClassName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratedClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrated-class-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StSetCurrentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+set-current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetTypeHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimension-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-exp-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tail = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tail");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Head = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("head");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjParamDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-param-decl");
		/// <summary>
		/// Four strings begin with "logm-" and end with a hyphen and a number: this one,
		/// "logm-nested-interfaces-not-sup-1025", "logm-class-element-not-map-1095" and
		/// "logm-fields-in-interfaces-1045". The number is part of the string; the field names drop
		/// both the prefix and the number, so copy the literal in full.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAnonymousDeclNotSup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-anonymous-decl-not-sup-1024");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-method*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticBlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$static-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*constructor-params*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNestedInterfacesNotSup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-nested-interfaces-not-sup-1025");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		/// <summary>
		/// The string ends in "?", which the field name turns into an "Is" prefix. The same change
		/// applies to IsNull at the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogClassElementNotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-class-element-not-map-1095");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToCallParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-call-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AbstractModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$abstract");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$default-access");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassNameForLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-name-for-log-instructions*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		/// <summary>
		/// "*current-class-name*" here and "*current-class-name-for-log-instructions*" in
		/// CurrentClassNameForLog are separate strings. Neither one is the starred form of
		/// "old-class-name", so that "old-" string has no counterpart in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertLocalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-localclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-mods");
		/// <summary>
		/// The param family has several spellings: "$param" here, "param", "params", "param-list",
		/// "$$param-list", "new-params", "nparams", "vj-param-decl" and "to-call-param". They
		/// differ in prefix or suffix, so no one of these atoms stands in for another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogFieldsInInterfaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-fields-in-interfaces-1045");
		/// <summary>
		/// "$this" here and "$super" in SuperMarker share the dollar prefix, while "self" in Self
		/// has none. Each is its own string and field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>The anonymous class rule (DeferredStream) reads the class rules' enclosing-instance
		/// type of the class it translated, as the class rules' own holder spells it.</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnclosingInstanceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enclosinginstance-type");
		/// <summary>
		/// As the last initializer it runs after all the others. If any earlier getSymbol call
		/// throws, this field and every other field of the class become unreadable, because the
		/// type initializer fails as a whole.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");

	}

}
