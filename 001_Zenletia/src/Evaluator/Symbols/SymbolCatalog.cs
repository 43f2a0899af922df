/*
 * Provides one static symbol atom for each of a set of Lisp-style names, so C# code can refer to
 * these symbols through fields of this class. Every field gets its value by passing its literal
 * text to SymbolTable.getSymbol during static initialization of the class. Nothing else in the
 * class reads or writes the fields. Callers have no order of calls to follow: reading any field
 * runs the whole initialization first.
 */
namespace Zenletia.Evaluator.Symbols
{
    /// <summary>
    /// All members are static. Because no constructor is declared, the compiler supplies a public
    /// parameterless one, so an instance can be created but holds nothing; reach the fields through
    /// the type name. With no static constructor declared either, the runtime may run the field
    /// initializers at any point before the first field is read, not necessarily at the moment of
    /// that read.
    /// </summary>
    public class SymbolCatalog
    {
        /// <summary>
        /// Static field initializers run once, in the textual order of this class, so getSymbol is
        /// called for "*is-profiling-get-set?*" first and for "%private" last, and reading any
        /// single field runs all of them. If one getSymbol call throws, type initialization fails,
        /// and every later access to any field of this class throws TypeInitializationException,
        /// not only the field whose lookup failed. The field name drops the asterisks and the
        /// question mark: "*is-profiling-get-set?*" becomes IsProfilingGetSet.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingGetSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling-get-set?*");
        /// <summary>
        /// None of these fields is readonly. An assignment anywhere in the program replaces the
        /// atom that every later read of the field returns, and the literal passed to getSymbol is
        /// not used again after initialization.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-method*");
        /// <summary>
        /// Most field names are PascalCase forms of the hyphenated text with the hyphens removed,
        /// as "post-stats" gives PostStats. The mapping is not the same for every field, so find a
        /// field by its string literal rather than by rebuilding its name from the text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-stats");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
        /// <summary>
        /// Here the word "is" is part of the text itself and there is no trailing question mark. In
        /// IsGet, by contrast, the Is comes from the "?" in "get?". The same C# prefix therefore
        /// stands for two different spellings of the text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotnetNonVirtualMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnet-non-virtual-method");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-private");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-modifier");
        /// <summary>
        /// The ampersand in "get-parent-method-handle&amp;modifier" is spelled out as And in the
        /// field name only. The literal keeps the "&amp;", so
        /// "get-parent-method-handle-and-modifier" would be a different string.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentMethodHandleAndModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-parent-method-handle&modifier");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsUserEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ins-user-event-decl");
        /// <summary>
        /// Despite its name, this field holds only the symbol atom returned for the text
        /// "*dotnet-symbol-table*"; its declared type is SymbolAtom, the same as every other field
        /// here.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dotnet-symbol-table*");
        /// <summary>
        /// The "st+" prefix becomes St in the field name, and the plus sign is dropped:
        /// "st+get-access-modifier-id" gives StGetAccessModifierId. Not every field starting with
        /// St comes from that prefix; StartBlock, StaticTag and StatementsControl do not.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetAccessModifierId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-access-modifier-id");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-parent");
        /// <summary>
        /// A leading "%" in the text becomes a Tag suffix on the field, so "%byte" gives ByteTag.
        /// The percent sign is part of the literal, so "%byte" and "byte" are two different
        /// strings.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*property-table*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
        /// <summary>
        /// A leading "$" becomes a Var suffix, so "$super" gives SuperVar. ParamVar, ExtendsVar and
        /// IdVar below have the same form.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuperVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-parent");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VirtualTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%virtual");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-type");
        /// <summary>
        /// A trailing "?" becomes an Is prefix here, so "get?" gives IsGet. That form is not
        /// applied to every such string: "there-is-an-add?" gives ThereIsAnAdd and "st+implements?"
        /// gives StImplements, with no Is added.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-property-candidate?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyChanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-changes");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");
        /// <summary>
        /// ThereIsAnAdd and ThereIsAnAddInParent differ only by the "-in-parent" part of their
        /// text, so each gets its own getSymbol call. The two remove fields below differ in the
        /// same way.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThereIsAnAdd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("there-is-an-add?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThereIsAnAddInParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("there-is-an-add-in-parent?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-modifiers");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddEventTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%add-event");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThereIsARemove = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("there-is-a-remove?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThereIsARemoveInParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("there-is-a-remove-in-parent?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParentMethodHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-parent-method-handle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldParentMethodHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-parent-method-handle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetTypeHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-handle");
        /// <summary>
        /// The Is prefix for the trailing "?" goes at the front while the words keep their order,
        /// so "empty-segment?" becomes IsEmptySegment. A search for fields starting with Segment
        /// therefore misses this one.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetTypeModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-modifiers");
        /// <summary>
        /// In field names, operator characters are written out as words: "%+=" gives PlusAssignTag,
        /// "%-=" gives MinusAssignTag, "&gt;=" gives GreaterOrEqual and "-&gt;" gives Arrow. The
        /// literals keep the raw characters.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssignTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusAssignTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-=");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
        /// <summary>
        /// Field names drop surrounding asterisks, so Profiler holds "*profiler*" while
        /// ProfilerResult holds "profiler-result", which has none. Only the literal shows whether a
        /// text is wrapped in asterisks.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Profiler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*profiler*");
        /// <summary>
        /// The word order follows the text, with segment last. Unlike SegmentMinus, SegmentFlatten
        /// and SegmentFirst, this field therefore does not sort with the others built on "segment".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-extends");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        /// <summary>
        /// The leading percent sign sets this text apart from the unprefixed "new-" strings such as
        /// "new-mods" and "new-type". It is the only field of that family with the Tag suffix.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifierTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-needed");
        /// <summary>
        /// The text "callxoperator" contains no hyphens. The capitals in CallXOperator exist only
        /// in the field name, and the literal is a single lower-case word.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewResultantType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-resultant-type");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-var-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-handle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-block");
        /// <summary>
        /// A one-word text maps to a single capitalised word, so "name" gives Name. Name is a
        /// separate atom from MethodName, PropertyName, EventName and ParamName, which hold
        /// hyphenated texts.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlockTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
        /// <summary>
        /// "*current-class*", "*current-class-ref*" and "*current-class-name*" are three separate
        /// strings. CurrentClass, CurrentClassRef and CurrentClassName each get their own atom,
        /// whatever prefix their names share.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimension-opt");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
        /// <summary>
        /// The texts "puthash" and "gethash" are single words. The capital H in PutHash and GetHash
        /// comes from the field name alone.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-ref*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+implements?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-hash");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-mods");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyWithBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-with-body");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutoGeneratedStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("auto-generated-stats");
        /// <summary>
        /// The name follows the text "ewi-preestats" as written, with a capital added after "pree".
        /// PreStats above holds the different string "pre-stats".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwiPreeStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-preestats");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCalcMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-calc-mods");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewResultantBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-resultant-body");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param-type");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamsRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params-rest");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMethodOwner = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-method-owner");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StIsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-from-user?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserControlClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-control-class");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveMethodOwner = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-method-owner");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-name*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">=");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
        /// <summary>
        /// The literals spell "dotnet" in lower case and the field names write it as Dotnet.
        /// "dotnet-complete-method-name" and "dotnet-method-name" are distinct strings, one of
        /// which contains the other's words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetCompleteMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-complete-method-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMigratedClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-migrated-class-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-method-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-method-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetPrimitive = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-primitive");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetMethodParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-method-params");
        /// <summary>
        /// The Is prefix again stands for the trailing "?", so "property-or-method?" becomes
        /// IsPropertyOrMethod rather than PropertyOrMethod.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyOrMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-or-method?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStatementTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null-statement");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmMethodNotConvertedToProperty1209 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-method-not-converted-to-property-1209");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        /// <summary>
        /// InsideInterface holds "*inside-interface*" and CurrentInterface holds
        /// "*current-interface*". Both have asterisks in their text, which the field names do not
        /// show.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-interface*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*property-declarations*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*event-declarations*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetPropertyOfClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-property-of-class");
        /// <summary>
        /// The text uses an underscore, not a hyphen. "no_prop" and "no-prop" are different
        /// strings, and the field name NoProp shows neither separator.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no_prop");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveEventTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%remove-event");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-comments");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("footer-comments");
        /// <summary>
        /// IsSet holds "set?" and IsGet holds "get?". IsProfilingGetSet, whose text contains both
        /// words, is a third, unrelated string.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set?");
        /// <summary>
        /// The Symbol suffix belongs only to the C# name: StringSymbol holds "string", TypeSymbol
        /// holds "type", and GetTypeSymbol holds "get-type".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-complete-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// "st+get-type-handle" is a prefix of "st+get-type-handle-complete", but the two are
        /// separate literals. StGetTypeHandle and StGetTypeHandleComplete each hold their own atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetTypeHandleComplete = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-handle-complete");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetEventOfClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-event-of-class");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StIsFinal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-final?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-mods");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-interface*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetMethodHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-method-handle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%internal");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$param");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$extends");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%event");
        /// <summary>
        /// The "-&gt;" inside a text becomes To: "integer-&gt;char" gives IntegerToChar and
        /// "string-&gt;numbers" gives StringToNumbers. The standalone "-&gt;" is held by Arrow.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerToChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer->char");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-body");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AbstractTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%abstract");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExternTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extern");
        /// <summary>
        /// "%sbyte" and "%byte" differ by one letter of text. The field names SByteTag and ByteTag
        /// carry that difference only as the leading S.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SByteTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sbyte");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FloatTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Letter1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("letter1");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionParamsChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-params-chars");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor-chars");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestLetters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-letters");
        /// <summary>
        /// "*is-profiling?*" and "*is-profiling-get-set?*" are different strings. IsProfiling and
        /// IsProfilingGetSet differ in name only by the GetSet part.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfiling = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling?*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profiler-result");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverrideTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
        /// <summary>
        /// The field name follows its text "overrided-modifier" letter for letter. OverrideTag
        /// holds the different string "%override".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridedModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("overrided-modifier");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchAddRemoveMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-add-remove-methods");
        /// <summary>
        /// IdTag holds "%id" and IdVar holds "$id". Their texts differ only in the first character,
        /// and the Tag and Var suffixes are the only part of the C# names that records it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchSetGetIsMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-set-get-is-methods");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
        /// <summary>
        /// The Tag suffix again marks the leading "%": the text is "%embedded-comments".
        /// HeaderComments and FooterComments hold texts without a percent sign.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedCommentsTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumbers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->numbers");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyClassification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-classification");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        /// <summary>
        /// This is the last initializer, so its getSymbol call runs after all the others.
        /// "%private" is a different string from "access-private", held by AccessPrivate.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
    }
}
