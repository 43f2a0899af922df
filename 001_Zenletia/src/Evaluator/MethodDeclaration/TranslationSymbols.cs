/*
 * Holds, as public static fields, the SymbolAtom values that the Kablok runtime's
 * SymbolTable.getSymbol returns for a fixed list of names, so code can pass or compare these atoms
 * when building or matching s-expressions without repeating the string lookups. The fields have no
 * per-instance state: the type initializer sets each one by running its getSymbol call in the
 * order written, once, before the first access to any field, and the runtime runs that initializer
 * on only one thread even when several threads touch the class at once. The class is declared
 * partial, so C# allows further declarations of TranslationSymbols in this namespace to add
 * members.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.MethodDeclaration
{
  public partial class TranslationSymbols
  {
    /// <summary>
    /// Each field stores whatever SymbolTable.getSymbol returns for its string literal; the C#
    /// identifier is only a label, and the literal is the name that has to match exactly. The
    /// identifiers follow a pattern: strings starting with "%" get a Marker suffix, as here, and
    /// strings starting with "$" get a Keyword suffix. So "%final" here and "$final" in
    /// FinalKeyword are two different names that must not be swapped.
    /// </summary>
    public static SymbolAtom FinalMarker = SymbolTable.getSymbol("%final");
    /// <summary>
    /// These are plain static fields, not readonly. An assignment to one anywhere changes the atom
    /// seen by every later reader of TranslationSymbols.OtherName, not just by the code that made
    /// the assignment.
    /// </summary>
    public static SymbolAtom OtherName = SymbolTable.getSymbol("other-name");
    /// <summary>
    /// The literal is "letter1", with no hyphen before the digit. FirstLetter just below holds the
    /// hyphenated "first-letter", so the two are unrelated names even though they read alike.
    /// </summary>
    public static SymbolAtom Letter1 = SymbolTable.getSymbol("letter1");
    /// <summary>
    /// The literal is "restletters", with no hyphen, while RestLetters on the next line holds
    /// "rest-letters". Despite the similar identifiers these are distinct names. Changing either
    /// literal changes which symbol every user of that field refers to.
    /// </summary>
    public static SymbolAtom ConcatRestLetters = SymbolTable.getSymbol("restletters");
    public static SymbolAtom FirstLetter = SymbolTable.getSymbol("first-letter");
    public static SymbolAtom RestLetters = SymbolTable.getSymbol("rest-letters");
    public static SymbolAtom SetComParams = SymbolTable.getSymbol("set-com-params");
    /// <summary>
    /// Names wrapped in asterisks, like this one and MapToNonVirtualMethods, MethodModifiersTable
    /// and CurrentClassRef, follow the Lisp naming convention for global variables. The asterisks
    /// belong to the string, so "com-parameters" without them is a different name from this one.
    /// </summary>
    public static SymbolAtom ComParameters = SymbolTable.getSymbol("*com-parameters*");
    /// <summary>
    /// The trailing "?" follows the Scheme convention for predicate names and is part of the
    /// literal. IsPropertyCandidate, IsKeywordInConflict and IsNullSymbol below keep it too. The C#
    /// identifiers drop it, and most move it into an Is prefix instead.
    /// </summary>
    public static SymbolAtom ShouldCutOverride = SymbolTable.getSymbol("should-cut-override?");
    public static SymbolAtom EnableInhibitRequests = SymbolTable.getSymbol("enable-inhibit-requests");
    public static SymbolAtom ChangeIfSynchronized = SymbolTable.getSymbol("change-if-synchronized");
    public static SymbolAtom OverridedModifier = SymbolTable.getSymbol("overrided-modifier");
    public static SymbolAtom CatchAddRemoveMethods = SymbolTable.getSymbol("catch-add-remove-methods");
    public static SymbolAtom Rtype = SymbolTable.getSymbol("rtype");
    /// <summary>
    /// NewDecl holds the plain "new-decl", while NewDeclArrow further down holds
    /// "&gt;&gt;new-decl". Every "&gt;&gt;"-prefixed literal gets an Arrow suffix in C#, and the
    /// same plain/"&gt;&gt;" pairing holds for NotMap with NotMapArrow and for NewMods with
    /// NewModsArrow.
    /// </summary>
    public static SymbolAtom NewDecl = SymbolTable.getSymbol("new-decl");
    public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
    public static SymbolAtom CatchSetGetIsMethods = SymbolTable.getSymbol("catch-set-get-is-methods");
    public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
    public static SymbolAtom NewModifierMarker = SymbolTable.getSymbol("%new-modifier");
    /// <summary>
    /// Literals beginning with "st+" keep that prefix in the string, but the C# identifiers mostly
    /// drop it. GetParent therefore holds "st+get-parent" while GetParentCall holds the unprefixed
    /// "get-parent". GetCompleteName is the reverse case: it holds the unprefixed
    /// "get-complete-name", and GetCompleteNameSt holds the "st+" form. Check the literal, not the
    /// identifier, before using one of these.
    /// </summary>
    public static SymbolAtom GetMainModule = SymbolTable.getSymbol("st+get-main-module");
    /// <summary>
    /// The literal is only the single letter "t". A search for "true" in the strings will not find
    /// this field, and the Symbol suffix on the identifier is not part of the name.
    /// </summary>
    public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("t");
    /// <summary>
    /// Arrow holds the two-character name "-&gt;" on its own. That is different from the "&gt;&gt;"
    /// prefix on the Arrow-suffixed fields and from the "-&gt;" embedded inside longer names such
    /// as "integer-&gt;char".
    /// </summary>
    public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
    public static SymbolAtom ReplaceBaseDisposeCall = SymbolTable.getSymbol("replace-basedisposecall");
    public static SymbolAtom ReplaceComponentsDisposeCall = SymbolTable.getSymbol("replace-componentsdisposecall");
    public static SymbolAtom InheritsCheck = SymbolTable.getSymbol("st+inherits?");
    public static SymbolAtom DisableInhibitRequests = SymbolTable.getSymbol("disable-inhibit-requests");
    public static SymbolAtom PropertyNameKey = SymbolTable.getSymbol("property-name");
    public static SymbolAtom SetPropertyClassification = SymbolTable.getSymbol("set-property-classification");
    public static SymbolAtom PClassification = SymbolTable.getSymbol("p-classification");
    public static SymbolAtom PName = SymbolTable.getSymbol("p-name");
    /// <summary>
    /// A double "$$" prefix is its own form, distinct from the single-"$" Keyword names. Here
    /// "$$modifiers" and the plain "modifiers" on the next line are separate names, and
    /// ParamListDollar and ThrowsDollar use the same "$$" form.
    /// </summary>
    public static SymbolAtom DoubleDollarModifiers = SymbolTable.getSymbol("$$modifiers");
    public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
    public static SymbolAtom MapToNonVirtualMethods = SymbolTable.getSymbol("*map-to-non-virtual-methods*");
    /// <summary>
    /// This is the first of the "&gt;&gt;" names. OldParamsArrow, PropDeclArrow, NewModsArrow,
    /// NewDeclArrow, NewParamsArrow, NotMapArrow and NewBodyFunctionArrow each hold a literal that
    /// differs from a plain name only by the leading "&gt;&gt;".
    /// </summary>
    public static SymbolAtom OldParamsArrow = SymbolTable.getSymbol(">>old-params");
    public static SymbolAtom PropDeclArrow = SymbolTable.getSymbol(">>prop-decl");
    public static SymbolAtom NewModsArrow = SymbolTable.getSymbol(">>new-mods");
    public static SymbolAtom NewMapMods = SymbolTable.getSymbol("new-map-mods");
    public static SymbolAtom NewMapName = SymbolTable.getSymbol("new-map-name");
    public static SymbolAtom NewMapType = SymbolTable.getSymbol("new-map-type");
    public static SymbolAtom IsDotnetNonVirtualMethod = SymbolTable.getSymbol("is-dotnet-non-virtual-method");
    public static SymbolAtom NewDeclArrow = SymbolTable.getSymbol(">>new-decl");
    public static SymbolAtom NewParamsArrow = SymbolTable.getSymbol(">>new-params");
    public static SymbolAtom Implements = SymbolTable.getSymbol("implements");
    public static SymbolAtom NewMapResultantType = SymbolTable.getSymbol("new-map-resultant-type");
    public static SymbolAtom MapNewBodyFunction = SymbolTable.getSymbol("map-new-body-function");
    public static SymbolAtom IsAppletClass = SymbolTable.getSymbol("is-applet-class");
    /// <summary>
    /// The "&amp;" is part of this one name, not a separator, so the whole
    /// "get-parent-method-handle&amp;modifier" is looked up as a single string.
    /// </summary>
    public static SymbolAtom GetParentMethodHandleAndModifier = SymbolTable.getSymbol("get-parent-method-handle&modifier");
    public static SymbolAtom SetAppletHasGetParameterMethod = SymbolTable.getSymbol("set-applet-has-getparameter-method");
    public static SymbolAtom ParentAccessModifier = SymbolTable.getSymbol("parent-access-modifier");
    public static SymbolAtom MethodNameWithParams = SymbolTable.getSymbol("method-name-with-params");
    public static SymbolAtom CurrentMethodNameWithParams = SymbolTable.getSymbol("current-method-name-with-params");
    public static SymbolAtom SuperParentMethodNameWithParams = SymbolTable.getSymbol("super-parent-method-name-with-params");
    /// <summary>
    /// This literal carries the "st+" prefix, while the very similar GetAccessModifierId-style
    /// names elsewhere may not. AccessModifier, ParentAccessModifier and NewAccessModifier hold
    /// plain literals without it.
    /// </summary>
    public static SymbolAtom GetAccessModifierId = SymbolTable.getSymbol("st+get-access-modifier-id");
    public static SymbolAtom MethodModifiersTable = SymbolTable.getSymbol("*method-modifiers-table*");
    public static SymbolAtom MethodModifiersConflicts = SymbolTable.getSymbol("*method-modifiers-conflicts*");
    public static SymbolAtom PropertyParent = SymbolTable.getSymbol("property-parent");
    public static SymbolAtom PropertyModifiers = SymbolTable.getSymbol("property-modifiers");
    public static SymbolAtom FilterPropertyModifiers = SymbolTable.getSymbol("filter-property-modifiers");
    public static SymbolAtom PropertyTable = SymbolTable.getSymbol("*property-table*");
    public static SymbolAtom GetPropertyOfClass = SymbolTable.getSymbol("st+get-property-of-class");
    public static SymbolAtom ParentOfSuperParent = SymbolTable.getSymbol("parent-of-super-parent");
    public static SymbolAtom GetParent = SymbolTable.getSymbol("st+get-parent");
    /// <summary>
    /// The literal "no_prop" uses an underscore where most other names here use hyphens. "no-prop"
    /// would therefore be a different name.
    /// </summary>
    public static SymbolAtom NoProp = SymbolTable.getSymbol("no_prop");
    public static SymbolAtom IsProperty = SymbolTable.getSymbol("is-property");
    public static SymbolAtom PropertiesConflicts = SymbolTable.getSymbol("*properties-conflicts*");
    public static SymbolAtom InsideComDeclaration = SymbolTable.getSymbol("*inside-com-declaration*");
    public static SymbolAtom PropModifiers = SymbolTable.getSymbol("prop-modifiers");
    public static SymbolAtom UserControlClass = SymbolTable.getSymbol("user-control-class");
    public static SymbolAtom GetQuestion = SymbolTable.getSymbol("get?");
    public static SymbolAtom SetQuestion = SymbolTable.getSymbol("set?");
    public static SymbolAtom Info = SymbolTable.getSymbol("info");
    public static SymbolAtom OldSection = SymbolTable.getSymbol("old-section");
    public static SymbolAtom ComparePropertiesAndMerge = SymbolTable.getSymbol("compare-properties-and-merge");
    public static SymbolAtom IsPropertyCandidate = SymbolTable.getSymbol("is-property-candidate?");
    public static SymbolAtom IsKeywordInConflict = SymbolTable.getSymbol("is-keyword-in-conflict?");
    public static SymbolAtom ImplementsWithNoOverloading = SymbolTable.getSymbol("implements-with-no-overloading?");
    public static SymbolAtom PartialResult = SymbolTable.getSymbol("partial-result");
    public static SymbolAtom IsMethodOverrided = SymbolTable.getSymbol("st+is-method-overrided");
    public static SymbolAtom InterfaceRef = SymbolTable.getSymbol("interface-ref");
    public static SymbolAtom DotExpression = SymbolTable.getSymbol("dot-expression");
    public static SymbolAtom SetEnvironment = SymbolTable.getSymbol("set-environment");
    public static SymbolAtom CurrentClassRef = SymbolTable.getSymbol("*current-class-ref*");
    public static SymbolAtom ResultantType = SymbolTable.getSymbol("resultant-type");
    public static SymbolAtom HasAbstractModifier = SymbolTable.getSymbol("has-abstract-modifier");
    public static SymbolAtom Self = SymbolTable.getSymbol("self");
    public static SymbolAtom GetInterfaz = SymbolTable.getSymbol("st+get-interfaz");
    public static SymbolAtom InsideFunction = SymbolTable.getSymbol("*inside-function*");
    public static SymbolAtom InsideInterface = SymbolTable.getSymbol("*inside-interface*");
    public static SymbolAtom InnerClassStack = SymbolTable.getSymbol("*inner-class-stack*");
    public static SymbolAtom CompleteParamType = SymbolTable.getSymbol("completeparamtype");
    public static SymbolAtom PropertyDeclarations = SymbolTable.getSymbol("*property-declarations*");
    /// <summary>
    /// The literal is "posiblewrapper", exactly as written. It is not the C# identifier lowercased,
    /// so copying the identifier's spelling into a lookup would name something else. Wrapper and
    /// WrapperTypes hold "wrapper" and "wrappertypes".
    /// </summary>
    public static SymbolAtom PossibleWrapper = SymbolTable.getSymbol("posiblewrapper");
    public static SymbolAtom ResType = SymbolTable.getSymbol("res-type");
    public static SymbolAtom EquivalentPrimitive = SymbolTable.getSymbol("equivalent-primitive");
    public static SymbolAtom SetContextClassification = SymbolTable.getSymbol("set-context-classification");
    public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
    public static SymbolAtom GetConstructorHandle = SymbolTable.getSymbol("st+get-constructor-handle");
    public static SymbolAtom Wrapper = SymbolTable.getSymbol("wrapper");
    public static SymbolAtom RestoreEnvironment = SymbolTable.getSymbol("restore-environment");
    /// <summary>
    /// The "-&gt;" inside this literal is part of one name, following the Scheme naming convention
    /// for conversions. IntegerToChar, PlToString, StringToNumbers, ParamListToString and
    /// ModifierIdToModifier keep their arrows inside the string in the same way.
    /// </summary>
    public static SymbolAtom ModifierIdToEwiToken = SymbolTable.getSymbol("st+modifier-id->ewi-token");
    /// <summary>
    /// HeaderComments, FooterComments and Comments hold bare names. The Add, Get and Set variants
    /// around them hold the matching "add-", "get-" and "set-" prefixed names, and each prefixed
    /// name is a separate lookup.
    /// </summary>
    public static SymbolAtom HeaderComments = SymbolTable.getSymbol("header-comments");
    public static SymbolAtom AddHeaderComments = SymbolTable.getSymbol("add-header-comments");
    public static SymbolAtom Comments = SymbolTable.getSymbol("comments");
    public static SymbolAtom GetHeaderComments = SymbolTable.getSymbol("get-header-comments");
    public static SymbolAtom FooterComments = SymbolTable.getSymbol("footer-comments");
    public static SymbolAtom AddFooterComments = SymbolTable.getSymbol("add-footer-comments");
    public static SymbolAtom GetFooterComments = SymbolTable.getSymbol("get-footer-comments");
    public static SymbolAtom ClassMapFunction = SymbolTable.getSymbol("class-map-function");
    /// <summary>
    /// Three spellings of "embedded-comments" coexist: "$embedded-comments" here,
    /// "%embedded-comments" in EmbeddedCommentsMarker, and the bare "embedded-comments" in
    /// EmbeddedComments. This one breaks the Keyword-suffix pattern and uses a Dollar suffix
    /// instead.
    /// </summary>
    public static SymbolAtom EmbeddedCommentsDollar = SymbolTable.getSymbol("$embedded-comments");
    /// <summary>
    /// The "$"-prefixed keyword literals start here. They run through LabelStatementKeyword and
    /// appear again later for access, class-decl, void, array and similar names. Each is distinct
    /// from any "%" marker with the same stem.
    /// </summary>
    public static SymbolAtom WhileKeyword = SymbolTable.getSymbol("$while");
    public static SymbolAtom TryKeyword = SymbolTable.getSymbol("$try");
    public static SymbolAtom CatchKeyword = SymbolTable.getSymbol("$catch");
    public static SymbolAtom FinallyKeyword = SymbolTable.getSymbol("$finally");
    public static SymbolAtom SynchronizedBlockKeyword = SymbolTable.getSymbol("$synchronized-block");
    public static SymbolAtom IfKeyword = SymbolTable.getSymbol("$if");
    public static SymbolAtom DoKeyword = SymbolTable.getSymbol("$do");
    public static SymbolAtom ForKeyword = SymbolTable.getSymbol("$for");
    public static SymbolAtom SwitchKeyword = SymbolTable.getSymbol("$switch");
    public static SymbolAtom CaseKeyword = SymbolTable.getSymbol("$case");
    public static SymbolAtom InterfaceDeclKeyword = SymbolTable.getSymbol("$interface-decl");
    public static SymbolAtom MethodDeclKeyword = SymbolTable.getSymbol("$method-decl");
    public static SymbolAtom LabelStatementKeyword = SymbolTable.getSymbol("$label-statement");
    public static SymbolAtom SetEmbeddedComments = SymbolTable.getSymbol("set-embedded-comments");
    public static SymbolAtom GetEmbeddedComments = SymbolTable.getSymbol("get-embedded-comments");
    public static SymbolAtom MatchParams = SymbolTable.getSymbol("match-params");
    public static SymbolAtom MarkedResult = SymbolTable.getSymbol("marked-result");
    public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
    public static SymbolAtom AwtEventArg = SymbolTable.getSymbol("awt-eventarg");
    public static SymbolAtom PType = SymbolTable.getSymbol("p-type");
    public static SymbolAtom MarkedMethodMarker = SymbolTable.getSymbol("%marked-method");
    public static SymbolAtom EventA = SymbolTable.getSymbol("event-a");
    public static SymbolAtom IsProfilingEnvironments = SymbolTable.getSymbol("*is-profiling-environments?*");
    public static SymbolAtom LocalRenamingEnv = SymbolTable.getSymbol("*local-renaming-env*");
    public static SymbolAtom HasConflicts = SymbolTable.getSymbol("st+has-conflicts?");
    public static SymbolAtom CloseConflictScope = SymbolTable.getSymbol("st+close-conflict-scope");
    public static SymbolAtom CloseLocalScope = SymbolTable.getSymbol("st+close-local-scope");
    public static SymbolAtom Data = SymbolTable.getSymbol("data");
    public static SymbolAtom PreProcess = SymbolTable.getSymbol("pre-process");
    public static SymbolAtom MainModuleName = SymbolTable.getSymbol("main-module-name");
    public static SymbolAtom ExtendsKeyword = SymbolTable.getSymbol("$extends");
    public static SymbolAtom Parent = SymbolTable.getSymbol("parent");
    public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
    /// <summary>
    /// GreaterThan, GreaterOrEqual, LessOrEqual and Plus hold the operator names "&gt;", "&gt;=",
    /// "&lt;=" and "+" as plain symbols. The C# identifiers describe the characters only.
    /// </summary>
    public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
    public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
    /// <summary>
    /// The log-name literals end in a hyphen and digits, and those digits are part of the name. A
    /// lookup must use the whole string, suffix included, to get the same atom.
    /// </summary>
    public static SymbolAtom LogMethodDeclNotSupported = SymbolTable.getSymbol("logm-method-decl-not-supp-1143");
    public static SymbolAtom Components = SymbolTable.getSymbol("components");
    public static SymbolAtom PropertyClassification = SymbolTable.getSymbol("property-classification");
    public static SymbolAtom LogOverloadedMethodsWithPrimitiveWrapper = SymbolTable.getSymbol("logm-overloaded-methods-with-primitive-wrapper-1205");
    public static SymbolAtom LogSynchronizedKeywordRemoved = SymbolTable.getSymbol("logm-synchronized-keyword-removed-1148");
    public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("<=");
    public static SymbolAtom Result = SymbolTable.getSymbol("result");
    public static SymbolAtom ParentClassHandle = SymbolTable.getSymbol("parent-class-handle");
    public static SymbolAtom MapFunction = SymbolTable.getSymbol("map-function");
    /// <summary>
    /// Holds the atom for "s1". The short fields S1, S2, P1, P2, M1, M2, X, Tl, Wd and Cts each map
    /// to the lowercase literal shown. M2 is declared before M1, which only affects the order of
    /// getSymbol calls during initialization.
    /// </summary>
    public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
    public static SymbolAtom StartBlock = SymbolTable.getSymbol("start-block");
    /// <summary>
    /// StringLength, Substring, StringAppend and StringEquals hold standard Scheme procedure names,
    /// "string=?" included. StringSymbol holds the bare "string", and its Symbol suffix is not part
    /// of the literal.
    /// </summary>
    public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
    public static SymbolAtom StringLength = SymbolTable.getSymbol("string-length");
    public static SymbolAtom Plus = SymbolTable.getSymbol("+");
    public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
    public static SymbolAtom StringEquals = SymbolTable.getSymbol("string=?");
    public static SymbolAtom NewMods = SymbolTable.getSymbol("new-mods");
    public static SymbolAtom Substring = SymbolTable.getSymbol("substring");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    public static SymbolAtom NewMapParams = SymbolTable.getSymbol("new-map-params");
    public static SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
    public static SymbolAtom LogSynchMethNotSupported = SymbolTable.getSymbol("logm-synch-meth-not-sup-1027");
    public static SymbolAtom SuperParentMethodHandle = SymbolTable.getSymbol("super-parent-method-handle");
    public static SymbolAtom WriteDebug = SymbolTable.getSymbol("write-debug");
    public static SymbolAtom AccessModifier = SymbolTable.getSymbol("access-modifier");
    public static SymbolAtom LocalClasses = SymbolTable.getSymbol("local-classes");
    public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
    public static SymbolAtom EmbeddedCommentsMarker = SymbolTable.getSymbol("%embedded-comments");
    public static SymbolAtom LocalVarsCount = SymbolTable.getSymbol("local-vars-count");
    public static SymbolAtom VoidKeyword = SymbolTable.getSymbol("$void");
    public static SymbolAtom ComComponentHandle = SymbolTable.getSymbol("com-ms-wfc-core-component-handle");
    public static SymbolAtom LogMemberExecutedEveryAspLoading = SymbolTable.getSymbol("logm-member-executed-every-asp-loading-1187");
    public static SymbolAtom Throws = SymbolTable.getSymbol("throws");
    public static SymbolAtom LogChangedModifierNonVirtual = SymbolTable.getSymbol("logm-changed-modifier-for-non-virtual-method-1195");
    public static SymbolAtom CurrentInterface = SymbolTable.getSymbol("*current-interface*");
    public static SymbolAtom PropType = SymbolTable.getSymbol("prop-type");
    public static SymbolAtom TempType = SymbolTable.getSymbol("temp-type");
    public static SymbolAtom CurrentClassHandle = SymbolTable.getSymbol("current-class-handle");
    public static SymbolAtom IntegerToChar = SymbolTable.getSymbol("integer->char");
    public static SymbolAtom CutOverride = SymbolTable.getSymbol("cut-override");
    public static SymbolAtom CompleteMapName = SymbolTable.getSymbol("complete-map-name");
    /// <summary>
    /// The Symbol suffix appears on several identifiers whose literal is a common word, such as
    /// ListSymbol, TypeSymbol, FunctionSymbol, BlockSymbol, MethodSymbol, NameSymbol and
    /// ElseSymbol. In each case the literal is just the word, without the suffix.
    /// </summary>
    public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
    public static SymbolAtom AddConflictScope = SymbolTable.getSymbol("st+add-conflict-scope");
    public static SymbolAtom NewAccessModifier = SymbolTable.getSymbol("new-access-modifier");
    public static SymbolAtom WrapperTypes = SymbolTable.getSymbol("wrappertypes");
    public static SymbolAtom CompleteParamNames = SymbolTable.getSymbol("complete-param-names");
    public static SymbolAtom FunRef = SymbolTable.getSymbol("fun-ref");
    public static SymbolAtom VjPrimitiveType = SymbolTable.getSymbol("vj-primitive-type");
    public static SymbolAtom Cts = SymbolTable.getSymbol("cts");
    public static SymbolAtom MetHandle = SymbolTable.getSymbol("met-handle");
    public static SymbolAtom PrimType = SymbolTable.getSymbol("primtype");
    public static SymbolAtom PNameShort = SymbolTable.getSymbol("pname");
    public static SymbolAtom ModifierIdToModifier = SymbolTable.getSymbol("st+modifier-id->modifier");
    public static SymbolAtom NoBodyKeyword = SymbolTable.getSymbol("$no-body");
    public static SymbolAtom DelegateKeyword = SymbolTable.getSymbol("$delegate");
    public static SymbolAtom AddLocalScope = SymbolTable.getSymbol("st+add-local-scope");
    public static SymbolAtom TheMapFunc = SymbolTable.getSymbol("the-map-func");
    public static SymbolAtom MapResult = SymbolTable.getSymbol("map-result");
    public static SymbolAtom AwtSpecialMapsTable = SymbolTable.getSymbol("*awt-special-maps-table*");
    public static SymbolAtom ClassTypeExpression = SymbolTable.getSymbol("class-type-expression");
    public static SymbolAtom NotMapArrow = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom MapFunc = SymbolTable.getSymbol("map-func");
    public static SymbolAtom InsertPropertyDecl = SymbolTable.getSymbol("ins-prop-decl");
    public static SymbolAtom SetPropertyMarker = SymbolTable.getSymbol("%set-property");
    public static SymbolAtom ChangeVarName = SymbolTable.getSymbol("change-var-name");
    public static SymbolAtom NewBodyFunctionArrow = SymbolTable.getSymbol(">>new-body-function");
    public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("function");
    public static SymbolAtom AwtMethodInside = SymbolTable.getSymbol("*awt-method-inside*");
    public static SymbolAtom IsAwtMethod = SymbolTable.getSymbol("awt-method?");
    public static SymbolAtom ResultSimpleMap = SymbolTable.getSymbol("result-simple-map");
    public static SymbolAtom AwtVarEventName = SymbolTable.getSymbol("*awt-var-event-name*");
    public static SymbolAtom AwtMethodSender = SymbolTable.getSymbol("*awt-method-sender*");
    /// <summary>
    /// Literals with a "%" prefix form the Marker group. For example, "%overloads" here is
    /// unrelated to any unprefixed "overloads" name, so keep the prefix when matching.
    /// </summary>
    public static SymbolAtom OverloadsMarker = SymbolTable.getSymbol("%overloads");
    public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
    public static SymbolAtom GeneratedCastCs = SymbolTable.getSymbol("%generated-cast-cs");
    public static SymbolAtom FlattenResultantBody = SymbolTable.getSymbol("flatten-resultant-body");
    public static SymbolAtom IsNullSymbol = SymbolTable.getSymbol("null?");
    public static SymbolAtom MapStatus = SymbolTable.getSymbol("map-status");
    /// <summary>
    /// The "$" access keywords ($default-access, $private, $protected, $public) are separate from
    /// the "%" access markers (%public, %protected, %private, %internal). They must not be swapped
    /// for one another.
    /// </summary>
    public static SymbolAtom DefaultAccessKeyword = SymbolTable.getSymbol("$default-access");
    public static SymbolAtom PrivateKeyword = SymbolTable.getSymbol("$private");
    public static SymbolAtom ProtectedKeyword = SymbolTable.getSymbol("$protected");
    public static SymbolAtom GetComParameter = SymbolTable.getSymbol("get-com-parameter");
    public static SymbolAtom Body = SymbolTable.getSymbol("body");
    public static SymbolAtom SetMainModule = SymbolTable.getSymbol("st+set-main-module");
    public static SymbolAtom ReplaceBaseFinalizeCall = SymbolTable.getSymbol("replace-basefinalizecall");
    public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
    public static SymbolAtom PublicKeyword = SymbolTable.getSymbol("$public");
    public static SymbolAtom InsertLocalClass = SymbolTable.getSymbol("insert-localclass");
    public static SymbolAtom ParamKeyword = SymbolTable.getSymbol("$param");
    public static SymbolAtom PropertyMarker = SymbolTable.getSymbol("%property");
    public static SymbolAtom PublicMarker = SymbolTable.getSymbol("%public");
    public static SymbolAtom GetPropertyMarker = SymbolTable.getSymbol("%get-property");
    public static SymbolAtom ReturnMarker = SymbolTable.getSymbol("%return");
    public static SymbolAtom ThisKeyword = SymbolTable.getSymbol("$this");
    public static SymbolAtom LogAccessModifiersChanged = SymbolTable.getSymbol("logm-access-modifiers-changed-1204");
    /// <summary>
    /// A run of segment names starts here: cons-segment, segment-first, segment-rest,
    /// empty-segment?, segment-length, segment-flatten, map-segment, segment-includes?,
    /// segment-minus and segment. Temp, IfMarker and Trans sit between them, and that placement
    /// only affects the order of initialization.
    /// </summary>
    public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
    public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
    public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
    public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
    public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
    public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");
    public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
    public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
    public static SymbolAtom IfMarker = SymbolTable.getSymbol("%if");
    public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
    public static SymbolAtom Trans = SymbolTable.getSymbol("trans");
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
    public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
    public static SymbolAtom Param = SymbolTable.getSymbol("param");
    public static SymbolAtom GetMethodByName = SymbolTable.getSymbol("st+get-method-by-name");
    public static SymbolAtom IsServlet = SymbolTable.getSymbol("*is-servlet?*");
    public static SymbolAtom GetParentCall = SymbolTable.getSymbol("get-parent");
    public static SymbolAtom StaticKeyword = SymbolTable.getSymbol("$static");
    public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
    public static SymbolAtom DelegateMarker = SymbolTable.getSymbol("%delegate");
    public static SymbolAtom Overrided = SymbolTable.getSymbol("overrided");
    public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression-name");
    public static SymbolAtom GetOverridedModifier = SymbolTable.getSymbol("get-overrided-modifier");
    /// <summary>
    /// "makehash", "puthash" and "gethash" are written without hyphens, unlike most names here. The
    /// identifiers MakeHash, PutHash and GetHash add capitals that are not in the strings.
    /// </summary>
    public static SymbolAtom MakeHash = SymbolTable.getSymbol("makehash");
    public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
    public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
    public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
    public static SymbolAtom IsOverrided = SymbolTable.getSymbol("st+is-overrided");
    public static SymbolAtom OldName = SymbolTable.getSymbol("oldname");
    /// <summary>
    /// The identifier is much shorter than the literal. Only the full asterisk-wrapped string
    /// "*fix-super-java-awt-container-paint-call-parameter-env*" is the name held here.
    /// </summary>
    public static SymbolAtom FixSuperPaintEnv = SymbolTable.getSymbol("*fix-super-java-awt-container-paint-call-parameter-env*");
    public static SymbolAtom ResultBody = SymbolTable.getSymbol("result-body");
    public static SymbolAtom Head = SymbolTable.getSymbol("head");
    public static SymbolAtom GetCompleteNameSt = SymbolTable.getSymbol("st+get-complete-name");
    public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol("$array");
    public static SymbolAtom AbstractKeyword = SymbolTable.getSymbol("$abstract");
    public static SymbolAtom IdsConstructorUpperToken = SymbolTable.getSymbol("ids-constructor-upper-context-token");
    public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
    public static SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
    public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
    public static SymbolAtom MethodSymbol = SymbolTable.getSymbol("method");
    public static SymbolAtom RenameInCaseParams = SymbolTable.getSymbol("rename-in-case-params");
    public static SymbolAtom IdsMethodLowerToken = SymbolTable.getSymbol("ids-method-lower-context-token");
    public static SymbolAtom ComDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
    public static SymbolAtom GetTypeHandleComplete = SymbolTable.getSymbol("st+get-type-handle-complete");
    public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
    public static SymbolAtom ConstructorMarker = SymbolTable.getSymbol("%constructor");
    public static SymbolAtom ComEventHandle = SymbolTable.getSymbol("com-ms-wfc-core-event-handle");
    /// <summary>
    /// "%null" here and "null?" in IsNullSymbol are different names. One is a marker, and the other
    /// follows the predicate form.
    /// </summary>
    public static SymbolAtom NullMarker = SymbolTable.getSymbol("%null");
    public static SymbolAtom EmbeddedComments = SymbolTable.getSymbol("embedded-comments");
    public static SymbolAtom Content = SymbolTable.getSymbol("content");
    public static SymbolAtom IdsDestructorUpperToken = SymbolTable.getSymbol("ids-destructor-upper-context-token");
    public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
    public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
    public static SymbolAtom TempBlockMarker = SymbolTable.getSymbol("%temp-block");
    public static SymbolAtom CurrentMethod = SymbolTable.getSymbol("*current-method*");
    public static SymbolAtom Params = SymbolTable.getSymbol("params");
    public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
    public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
    public static SymbolAtom CompleteDotnetName = SymbolTable.getSymbol("complete-dotnet-name");
    public static SymbolAtom DotnetSymbolTable = SymbolTable.getSymbol("*dotnet-symbol-table*");
    public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
    public static SymbolAtom IdsUpgradingMsg = SymbolTable.getSymbol("ids-upgrading-msg");
    public static SymbolAtom Tl = SymbolTable.getSymbol("tl");
    public static SymbolAtom CurrentSection = SymbolTable.getSymbol("*current-section*");
    public static SymbolAtom FindLocalClass = SymbolTable.getSymbol("find-localclass");
    public static SymbolAtom Find = SymbolTable.getSymbol("find");
    public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
    public static SymbolAtom RsUpdateStatus = SymbolTable.getSymbol("rs-update-status");
    public static SymbolAtom NewVarCountersLocal = SymbolTable.getSymbol("*new-var-counters-local*");
    public static SymbolAtom StaticMarker = SymbolTable.getSymbol("%static");
    public static SymbolAtom RenameIfNeeded = SymbolTable.getSymbol("rename-if-needed");
    public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
    public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
    public static SymbolAtom NewParams = SymbolTable.getSymbol("new-params");
    public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol("$constructor");
    public static SymbolAtom ParamListDollar = SymbolTable.getSymbol("$$param-list");
    public static SymbolAtom ThrowsDollar = SymbolTable.getSymbol("$$throws");
    public static SymbolAtom GetTypeModifiers = SymbolTable.getSymbol("st+get-type-modifiers");
    /// <summary>
    /// This is the "$final" counterpart to FinalMarker's "%final". Code that matches one of them
    /// will not match the other.
    /// </summary>
    public static SymbolAtom FinalKeyword = SymbolTable.getSymbol("$final");
    public static SymbolAtom M2 = SymbolTable.getSymbol("m2");
    public static SymbolAtom M1 = SymbolTable.getSymbol("m1");
    public static SymbolAtom InternalMarker = SymbolTable.getSymbol("%internal");
    public static SymbolAtom ProtectedMarker = SymbolTable.getSymbol("%protected");
    public static SymbolAtom ConstantExpressionMarker = SymbolTable.getSymbol("%constant-expression");
    public static SymbolAtom InterfaceExtends = SymbolTable.getSymbol("interface-extends");
    public static SymbolAtom NewModifiers = SymbolTable.getSymbol("new-modifiers");
    public static SymbolAtom DimensionOpt = SymbolTable.getSymbol("dimension-opt");
    public static SymbolAtom IsNativeMethod = SymbolTable.getSymbol("is-native-method?");
    public static SymbolAtom VjBodyDecl = SymbolTable.getSymbol("vj-body-decl");
    public static SymbolAtom GetMap = SymbolTable.getSymbol("get-map");
    public static SymbolAtom Profiler = SymbolTable.getSymbol("*profiler*");
    public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom IsProfiling = SymbolTable.getSymbol("*is-profiling?*");
    public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
    public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
    public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
    public static SymbolAtom PlToString = SymbolTable.getSymbol("pl->string");
    public static SymbolAtom IdMarker = SymbolTable.getSymbol("%id");
    public static SymbolAtom DotMarker = SymbolTable.getSymbol("%dot");
    public static SymbolAtom StringToNumbers = SymbolTable.getSymbol("string->numbers");
    public static SymbolAtom GeneralNameCorrection = SymbolTable.getSymbol("general-name-correction");
    public static SymbolAtom ShadowsKeyword = SymbolTable.getSymbol("$shadows");
    public static SymbolAtom CurrentClass = SymbolTable.getSymbol("*current-class*");
    public static SymbolAtom MethodMarker = SymbolTable.getSymbol("%method");
    public static SymbolAtom OldMethod = SymbolTable.getSymbol("old-method");
    public static SymbolAtom VoidMarker = SymbolTable.getSymbol("%void");
    public static SymbolAtom ArgsMarker = SymbolTable.getSymbol("%args");
    public static SymbolAtom VariableMarker = SymbolTable.getSymbol("%variable");
    public static SymbolAtom IncLocalVarsCounter = SymbolTable.getSymbol("inc-local-vars-counter");
    public static SymbolAtom VarMarker = SymbolTable.getSymbol("%var");
    public static SymbolAtom SeqMarker = SymbolTable.getSymbol("%seq");
    /// <summary>
    /// The "%" prefix also appears on operator-like names: "%=" here and "%!=" in NotEqualMarker.
    /// The characters after "%" are part of the same single name.
    /// </summary>
    public static SymbolAtom AssignMarker = SymbolTable.getSymbol("%=");
    public static SymbolAtom PrivateMarker = SymbolTable.getSymbol("%private");
    public static SymbolAtom CallMarker = SymbolTable.getSymbol("%call");
    public static SymbolAtom ParamMarker = SymbolTable.getSymbol("%param");
    public static SymbolAtom X = SymbolTable.getSymbol("x");
    public static SymbolAtom ThisMarker = SymbolTable.getSymbol("%this");
    /// <summary>
    /// "%override" here, "$overrides" in OverridesKeyword, "overrided" in Overrided and
    /// "$protected-overrided" in ProtectedOverridedKeyword are four distinct names. They differ in
    /// prefix and ending, so the literal must be matched exactly.
    /// </summary>
    public static SymbolAtom OverrideMarker = SymbolTable.getSymbol("%override");
    public static SymbolAtom MapBodyTransFunction = SymbolTable.getSymbol("map-body-trans-function");
    public static SymbolAtom RequestDispatcherInfo = SymbolTable.getSymbol("request-dispatcher-info");
    public static SymbolAtom ParamListToString = SymbolTable.getSymbol("param-list->string");
    public static SymbolAtom InsideInitForm = SymbolTable.getSymbol("*inside-init-form*");
    public static SymbolAtom InterfaceName = SymbolTable.getSymbol("interface-name");
    public static SymbolAtom MethodNameCorrection = SymbolTable.getSymbol("method-name-correction");
    public static SymbolAtom ClassDeclKeyword = SymbolTable.getSymbol("$class-decl");
    public static SymbolAtom TranslatedName = SymbolTable.getSymbol("translated-name");
    public static SymbolAtom DotKeyword = SymbolTable.getSymbol("$dot");
    public static SymbolAtom IdKeyword = SymbolTable.getSymbol("$id");
    public static SymbolAtom VirtualKeyword = SymbolTable.getSymbol("$virtual");
    public static SymbolAtom NativeKeyword = SymbolTable.getSymbol("$native");
    public static SymbolAtom IsFinal = SymbolTable.getSymbol("st+is-final?");
    public static SymbolAtom OverridesKeyword = SymbolTable.getSymbol("$overrides");
    public static SymbolAtom VirtualMarker = SymbolTable.getSymbol("%virtual");
    public static SymbolAtom GetMethodHandle = SymbolTable.getSymbol("st+get-method-handle");
    public static SymbolAtom PaintMethodTrans = SymbolTable.getSymbol("paint-method-trans");
    public static SymbolAtom ProtectedOverridedKeyword = SymbolTable.getSymbol("$protected-overrided");
    public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
    public static SymbolAtom Wd = SymbolTable.getSymbol("wd");
    public static SymbolAtom ParamType = SymbolTable.getSymbol("param-type");
    public static SymbolAtom SetBadParameterName = SymbolTable.getSymbol("set-bad-parameter-name");
    public static SymbolAtom FieldsDeclMarker = SymbolTable.getSymbol("%fields-decl");
    public static SymbolAtom FieldDeclMarker = SymbolTable.getSymbol("%field-decl");
    public static SymbolAtom NotEqualMarker = SymbolTable.getSymbol("%!=");
    public static SymbolAtom StandardMethodTrans = SymbolTable.getSymbol("standard-method-trans");
    public static SymbolAtom AfterConstructorHeader = SymbolTable.getSymbol("after-constructor-header");
    public static SymbolAtom NewResultantType = SymbolTable.getSymbol("new-resultant-type");
    public static SymbolAtom ResultantBody = SymbolTable.getSymbol("resultant-body");
    /// <summary>
    /// The literal is "%mustoverride", with no hyphen, unlike the hyphenated names around it.
    /// </summary>
    public static SymbolAtom MustOverrideMarker = SymbolTable.getSymbol("%mustoverride");
    public static SymbolAtom AbstractMarker = SymbolTable.getSymbol("%abstract");
    public static SymbolAtom ExternMarker = SymbolTable.getSymbol("%extern");
    public static SymbolAtom AfterHead = SymbolTable.getSymbol("after-head");
    public static SymbolAtom SynchronizedMarker = SymbolTable.getSymbol("%synchronized");
    public static SymbolAtom SharedMarker = SymbolTable.getSymbol("%shared");
    /// <summary>
    /// A new symbol can be added as one more field like this one, and its getSymbol call then runs
    /// during type initialization after all earlier fields. If any of these calls throws, the
    /// exception surfaces as a TypeInitializationException on first use of the class. After that,
    /// every later access to any field fails the same way.
    /// </summary>
    public static SymbolAtom Value = SymbolTable.getSymbol("value");
  }
}
