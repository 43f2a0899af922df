/*
 * Gathers the symbol atoms that the evaluation code refers to by name into one class of public
 * static fields. Each field is filled by asking SymbolTable.getSymbol for the atom that goes with
 * a fixed text, so callers read a field such as Symbols.CallOperator instead of repeating the
 * text. The fields are set during static initialization of the class, in the order they are
 * written, so the first read of any field looks up all of them. No method here touches them
 * afterwards; the class only holds the results.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Evaluation
{
	/// <summary>
	/// Symbols has no instance members and no static constructor. Creating an instance gives an
	/// object with nothing on it, and only the static fields are meant to be read. Without a static
	/// constructor the runtime may run all the initializers at any point before the first field is
	/// read, not necessarily at that exact moment.
	/// </summary>
	public class Symbols
	{
		/// <summary>
		/// Each field is public, static and not readonly, so any code can assign a different atom
		/// to it. A later reader sees the newest value, while code that copied the field earlier
		/// keeps the old atom. Adding a symbol means adding one more line of this form with the
		/// exact text to look up.
		/// </summary>
		static public SymbolAtom StringTargetParam = SymbolTable.getSymbol("string-target-param");
		/// <summary>
		/// If SymbolTable.getSymbol throws for any text in this list, static initialization of
		/// Symbols fails. .NET then reports a TypeInitializationException on that access and on
		/// every later access to any field, so one failing line makes the whole class unusable for
		/// the rest of the process.
		/// </summary>
		static public SymbolAtom ResultantParam = SymbolTable.getSymbol("resultant-param");
		static public SymbolAtom ParentMethodName = SymbolTable.getSymbol("parent-method-name");
		/// <summary>
		/// The mt+ texts are mt+map, mt+map2, mt+map3, mt+map4 and mt+last-map-status, and they are
		/// spread through the list rather than grouped. Search by text, not by position, to find a
		/// sibling.
		/// </summary>
		static public SymbolAtom MtMap2 = SymbolTable.getSymbol("mt+map2");
		static public SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
		/// <summary>
		/// The C# name drops the plus sign and the question mark, so StIsFromUser maps to
		/// st+is-from-user?. The other st+ fields follow the same pattern, for example StImplements
		/// to st+implements? and StGetVarHandle to st+get-var-handle.
		/// </summary>
		static public SymbolAtom StIsFromUser = SymbolTable.getSymbol("st+is-from-user?");
		static public SymbolAtom HandleToType = SymbolTable.getSymbol("handle->type");
		static public SymbolAtom Param = SymbolTable.getSymbol("param");
		static public SymbolAtom ClassTypeExpression = SymbolTable.getSymbol("class-type-expression");
		/// <summary>
		/// Single-letter texts such as e, p, x, y, z, a, b, s and t get fields whose names add
		/// Marker, Symbol or nothing. The text looked up is only the letter itself.
		/// </summary>
		static public SymbolAtom EMarker = SymbolTable.getSymbol("e");
		static public SymbolAtom Expression = SymbolTable.getSymbol("expression");
		/// <summary>
		/// The numeric suffix is part of the symbol text but is dropped from the field name, so a
		/// lookup by text must include it. The same holds for LogMemberNotSup,
		/// LogParameterNotCompatible, LogInternalMember and LogClassElementNotMap further down.
		/// </summary>
		static public SymbolAtom LogChangedModifierForNonVirtualMethod = SymbolTable.getSymbol("logm-changed-modifier-for-non-virtual-method-1195");
		static public SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
		static public SymbolAtom Value = SymbolTable.getSymbol("value");
		static public SymbolAtom GetIcon = SymbolTable.getSymbol("get-icon");
		/// <summary>
		/// A text beginning with % does not always get an Operator suffix in its field name:
		/// GeneratedCastCs holds %generated-cast-cs, and IndexerOperator holds %{}. Read the
		/// string, not the name, to learn a field's text.
		/// </summary>
		static public SymbolAtom GeneratedCastCs = SymbolTable.getSymbol("%generated-cast-cs");
		/// <summary>
		/// Three different texts carry a plus sign: %+ here, $+ in DollarPlus and a bare + in
		/// PlusToken. Each is looked up from its own string, and the three fields are not
		/// interchangeable.
		/// </summary>
		static public SymbolAtom PlusOperator = SymbolTable.getSymbol("%+");
		static public SymbolAtom MinusOperator = SymbolTable.getSymbol("%-");
		static public SymbolAtom PType = SymbolTable.getSymbol("p-type");
		static public SymbolAtom InstanceBlock = SymbolTable.getSymbol("$instance-block");
		/// <summary>
		/// Texts wrapped in asterisks, such as this one, *profiler*, *is-profiling?* and
		/// *is-profiling-maps?*, keep the asterisks in the looked-up text. The field names drop
		/// them.
		/// </summary>
		static public SymbolAtom IsProfilingEnvironments = SymbolTable.getSymbol("*is-profiling-environments?*");
		/// <summary>
		/// The field name adds Branch, but the text looked up is only else.
		/// </summary>
		static public SymbolAtom ElseBranch = SymbolTable.getSymbol("else");
		static public SymbolAtom ParentHandle = SymbolTable.getSymbol("parent-handle");
		static public SymbolAtom TypeToken = SymbolTable.getSymbol("type");
		static public SymbolAtom GetNewVar = SymbolTable.getSymbol("get-new-var");
		/// <summary>
		/// %+= and %-= are looked up from their own strings. They are not formed from PlusOperator
		/// or MinusOperator, so changing one of those fields leaves these unchanged.
		/// </summary>
		static public SymbolAtom PlusAssignOperator = SymbolTable.getSymbol("%+=");
		static public SymbolAtom MinusAssignOperator = SymbolTable.getSymbol("%-=");
		static public SymbolAtom GetMap = SymbolTable.getSymbol("get-map");
		static public SymbolAtom Profiler = SymbolTable.getSymbol("*profiler*");
		static public SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
		static public SymbolAtom FunctionParamsChars = SymbolTable.getSymbol("function-params-chars");
		static public SymbolAtom FunctorChars = SymbolTable.getSymbol("functor-chars");
		static public SymbolAtom IsProfilingMaps = SymbolTable.getSymbol("*is-profiling-maps?*");
		static public SymbolAtom IsProfiling = SymbolTable.getSymbol("*is-profiling?*");
		static public SymbolAtom WriteDebug = SymbolTable.getSymbol("write-debug");
		static public SymbolAtom MapToNonVirtualMethods = SymbolTable.getSymbol("*map-to-non-virtual-methods*");
		static public SymbolAtom StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
		static public SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
		/// <summary>
		/// Many texts come in pairs that differ only in a leading $ or %: $array and %array, $dot
		/// and %dot, $call and %call, $new and %new, $cast and %cast, $byte and %byte, $id and %id,
		/// $integer and %integer, and $bit-or and %bit-or. In each pair, the $ form's field ends in
		/// Token and the % form's in Operator.
		/// </summary>
		static public SymbolAtom ArrayToken = SymbolTable.getSymbol("$array");
		static public SymbolAtom IdOperator = SymbolTable.getSymbol("%id");
		static public SymbolAtom DotOperator = SymbolTable.getSymbol("%dot");
		static public SymbolAtom ArrayOperator = SymbolTable.getSymbol("%array");
		static public SymbolAtom Dims = SymbolTable.getSymbol("dims");
		static public SymbolAtom Var = SymbolTable.getSymbol("var");
		/// <summary>
		/// FetchType is looked up with the text get-type, and FetchCompleteName with
		/// get-complete-name. Other fields such as GetTypeName and GetExpType keep a Get prefix
		/// that matches their get- text.
		/// </summary>
		static public SymbolAtom FetchType = SymbolTable.getSymbol("get-type");
		static public SymbolAtom VarType = SymbolTable.getSymbol("var-type");
		static public SymbolAtom ExpectedArrayType = SymbolTable.getSymbol("expected-array-type");
		static public SymbolAtom VarArrayType = SymbolTable.getSymbol("var-array-type");
		static public SymbolAtom TType = SymbolTable.getSymbol("t-type");
		static public SymbolAtom BitOrToken = SymbolTable.getSymbol("$bit-or");
		/// <summary>
		/// Three fields are easy to confuse: CurrentClass holds *current-class* with asterisks,
		/// CurrentClassName holds current-class without them, and CurrentClassNameText holds
		/// *current-class-name*.
		/// </summary>
		static public SymbolAtom CurrentClass = SymbolTable.getSymbol("*current-class*");
		/// <summary>
		/// Block is looked up as blk, and BlockKeyword as block. These are separate texts, as are
		/// start-block, finish-block, $instance-block and $static-block.
		/// </summary>
		static public SymbolAtom Block = SymbolTable.getSymbol("blk");
		/// <summary>
		/// OldClassBeingMapped, a few lines below, is not the same text with an old- prefix. Its
		/// string spells the last word differently.
		/// </summary>
		static public SymbolAtom ClassBeingMapped = SymbolTable.getSymbol("*class-being-mapped*");
		static public SymbolAtom StGetTypeHandleComplete = SymbolTable.getSymbol("st+get-type-handle-complete");
		static public SymbolAtom RefName = SymbolTable.getSymbol("ref-name");
		static public SymbolAtom ReferencesSpec = SymbolTable.getSymbol("*references-spec*");
		static public SymbolAtom GetMapsCounterKeyInfo = SymbolTable.getSymbol("get-maps-counter-key-info");
		static public SymbolAtom CurrentType = SymbolTable.getSymbol("current-type");
		static public SymbolAtom PSymbol = SymbolTable.getSymbol("p");
		/// <summary>
		/// AssignOperator holds %= and EqualsToken holds $=. They share the = character and differ
		/// only in the prefix, which their field names do not show.
		/// </summary>
		static public SymbolAtom AssignOperator = SymbolTable.getSymbol("%=");
		static public SymbolAtom Pre = SymbolTable.getSymbol("pre");
		static public SymbolAtom ParamsTypesString = SymbolTable.getSymbol("params-types-string");
		static public SymbolAtom MethodKeyString = SymbolTable.getSymbol("method-key-string");
		static public SymbolAtom GetSingleMap = SymbolTable.getSymbol("get-single-map");
		static public SymbolAtom ParentsMapIsNotMap = SymbolTable.getSymbol("parents-map-is-notmap?");
		static public SymbolAtom IsNotMap = SymbolTable.getSymbol("is-not-map?");
		static public SymbolAtom CallOperator = SymbolTable.getSymbol("%call");
		static public SymbolAtom ParamOperator = SymbolTable.getSymbol("%param");
		static public SymbolAtom MtMap4 = SymbolTable.getSymbol("mt+map4");
		static public SymbolAtom CastOperator = SymbolTable.getSymbol("%cast");
		static public SymbolAtom IsNotFromUser = SymbolTable.getSymbol("is-not-from-user");
		static public SymbolAtom MapsCounter = SymbolTable.getSymbol("*maps-counter*");
		/// <summary>
		/// The text ends in maped with one p, unlike *class-being-mapped* above. Anything that
		/// builds this symbol from a string must use the spelling written here.
		/// </summary>
		static public SymbolAtom OldClassBeingMapped = SymbolTable.getSymbol("old-class-being-maped");
		/// <summary>
		/// OldCurrentSourceMappingCompleteName, OldCurrentSourceMappingContextClassification and
		/// OldMapCompleteNameWithAllInfo have no asterisks in their text. The matching fields
		/// without Old near the end of the list, such as CurrentSourceMappingCompleteName, wrap
		/// theirs in asterisks.
		/// </summary>
		static public SymbolAtom OldCurrentSourceMappingCompleteName = SymbolTable.getSymbol("old-current-source-mapping-complete-name");
		static public SymbolAtom OldCurrentSourceMappingContextClassification = SymbolTable.getSymbol("old-current-source-mapping-context-classification");
		static public SymbolAtom OldMapCompleteNameWithAllInfo = SymbolTable.getSymbol("old-map-complete-name-with-all-info");
		static public SymbolAtom RefToCompleteNameStringInfo = SymbolTable.getSymbol("ref->complete-name-string-info");
		static public SymbolAtom Resxx = SymbolTable.getSymbol("resxx");
		static public SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
		static public SymbolAtom CustomNotMap = SymbolTable.getSymbol("custom-not-map");
		static public SymbolAtom StImplements = SymbolTable.getSymbol("st+implements?");
		static public SymbolAtom MapsExceptionsTable = SymbolTable.getSymbol("*maps-exceptions-table*");
		static public SymbolAtom MapsUserTable = SymbolTable.getSymbol("*maps-user-table*");
		static public SymbolAtom PropertyRefToInvokeAsStatic = SymbolTable.getSymbol("property-ref->invoke-as-static");
		static public SymbolAtom PropertyRef = SymbolTable.getSymbol("property-ref");
		static public SymbolAtom ApplyParamCastsToByte = SymbolTable.getSymbol("apply-param-casts-to-byte");
		static public SymbolAtom PropRef = SymbolTable.getSymbol("prop-ref");
		static public SymbolAtom OriginalParam = SymbolTable.getSymbol("original-param");
		static public SymbolAtom OriginalMethodRef = SymbolTable.getSymbol("original-method-ref");
		static public SymbolAtom ResultantMethodRef = SymbolTable.getSymbol("resultant-method-ref");
		static public SymbolAtom TargetParam = SymbolTable.getSymbol("target-param");
		static public SymbolAtom FullName = SymbolTable.getSymbol("full-name");
		static public SymbolAtom VjPrimitiveType = SymbolTable.getSymbol("vj-primitive-type");
		static public SymbolAtom ResultantParams = SymbolTable.getSymbol("resultant-params");
		static public SymbolAtom ApplyWarningToSpecialFields = SymbolTable.getSymbol("apply-warning-to-special-fields");
		static public SymbolAtom StringOriginalParam = SymbolTable.getSymbol("string-original-param");
		static public SymbolAtom Content = SymbolTable.getSymbol("content");
		static public SymbolAtom StGetOriginalParamTypes = SymbolTable.getSymbol("st+get-original-param-types");
		static public SymbolAtom ApplySupportClassToStack = SymbolTable.getSymbol("apply-support-class-to-stack");
		static public SymbolAtom OriParam = SymbolTable.getSymbol("ori-param");
		static public SymbolAtom ResParam = SymbolTable.getSymbol("res-param");
		static public SymbolAtom ParentMethodHandle = SymbolTable.getSymbol("parent-method-handle");
		/// <summary>
		/// Five ids-...-upper-context-token texts are declared: class, interface and constructor
		/// here, field a few lines below, and method much further down.
		/// </summary>
		static public SymbolAtom IdsClassUpperContextToken = SymbolTable.getSymbol("ids-class-upper-context-token");
		static public SymbolAtom IdsInterfaceUpperContextToken = SymbolTable.getSymbol("ids-interface-upper-context-token");
		static public SymbolAtom IdsConstructorUpperContextToken = SymbolTable.getSymbol("ids-constructor-upper-context-token");
		/// <summary>
		/// The joker family has four texts: $joker, %joker, *joker-environment1* and
		/// *joker-environment2*. The two environment fields carry their number in the text and are
		/// declared with the 2 before the 1.
		/// </summary>
		static public SymbolAtom JokerToken = SymbolTable.getSymbol("$joker");
		static public SymbolAtom IdsFieldUpperContextToken = SymbolTable.getSymbol("ids-field-upper-context-token");
		static public SymbolAtom JokerEnvironment2 = SymbolTable.getSymbol("*joker-environment2*");
		static public SymbolAtom RefExt = SymbolTable.getSymbol("ref-ext");
		static public SymbolAtom JokerOperator = SymbolTable.getSymbol("%joker");
		static public SymbolAtom SpecialMapsEnv = SymbolTable.getSymbol("*special-maps-env*");
		static public SymbolAtom MakeOrExp = SymbolTable.getSymbol("make-or-exp");
		static public SymbolAtom GetIconButtonStyle = SymbolTable.getSymbol("get-icon-button-style");
		static public SymbolAtom CurArg = SymbolTable.getSymbol("cur-arg");
		static public SymbolAtom NewArgs = SymbolTable.getSymbol("new-args");
		static public SymbolAtom ResArg = SymbolTable.getSymbol("res-arg");
		static public SymbolAtom DefButtons = SymbolTable.getSymbol("defbuttons");
		static public SymbolAtom Icons = SymbolTable.getSymbol("icons");
		static public SymbolAtom Buttons = SymbolTable.getSymbol("buttons");
		static public SymbolAtom ByteOperator = SymbolTable.getSymbol("%byte");
		static public SymbolAtom Ref = SymbolTable.getSymbol("ref");
		static public SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
		static public SymbolAtom Icon = SymbolTable.getSymbol("icon");
		static public SymbolAtom ComMsWfcUiMessageboxShow = SymbolTable.getSymbol("com-ms-wfc-ui-messagebox-show");
		static public SymbolAtom Vartemp = SymbolTable.getSymbol("vartemp");
		static public SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
		static public SymbolAtom VbExpression = SymbolTable.getSymbol("vb-expression");
		static public SymbolAtom StringToken = SymbolTable.getSymbol("string");
		static public SymbolAtom AName = SymbolTable.getSymbol("a-name");
		static public SymbolAtom PlusToken = SymbolTable.getSymbol("+");
		static public SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
		static public SymbolAtom SuperToken = SymbolTable.getSymbol("$super");
		static public SymbolAtom Exp = SymbolTable.getSymbol("exp");
		static public SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		static public SymbolAtom Tl = SymbolTable.getSymbol("tl");
		static public SymbolAtom P3 = SymbolTable.getSymbol("p3");
		/// <summary>
		/// Texts ending in ? get field names that either start with Is or drop the mark. null?
		/// becomes IsNull, equal? becomes IsEqual, and string=? becomes StringEquals.
		/// </summary>
		static public SymbolAtom StringEquals = SymbolTable.getSymbol("string=?");
		static public SymbolAtom Result2 = SymbolTable.getSymbol("result2");
		static public SymbolAtom EqualsToken = SymbolTable.getSymbol("$=");
		static public SymbolAtom Result = SymbolTable.getSymbol("result");
		static public SymbolAtom TempPatchContract = SymbolTable.getSymbol("temp-patch-contract");
		static public SymbolAtom SuppStackstring = SymbolTable.getSymbol("supp-stackstring");
		static public SymbolAtom P4 = SymbolTable.getSymbol("p4");
		static public SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		static public SymbolAtom CallToken = SymbolTable.getSymbol("$call");
		static public SymbolAtom BitOrOperator = SymbolTable.getSymbol("%bit-or");
		static public SymbolAtom Name = SymbolTable.getSymbol("name");
		static public SymbolAtom NewName = SymbolTable.getSymbol("new-name");
		static public SymbolAtom StIsClass = SymbolTable.getSymbol("st+is-class");
		static public SymbolAtom NewParams = SymbolTable.getSymbol("new-params");
		static public SymbolAtom CurrentInterface = SymbolTable.getSymbol("*current-interface*");
		/// <summary>
		/// The text starts with two dollar signs, $$param-list. Matching with a single $ would look
		/// up a different text.
		/// </summary>
		static public SymbolAtom ParamListToken = SymbolTable.getSymbol("$$param-list");
		/// <summary>
		/// Despite its Operator suffix, the text is callxoperator, with no leading %, no hyphens
		/// and only lowercase letters.
		/// </summary>
		static public SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		static public SymbolAtom StartBlock = SymbolTable.getSymbol("start-block");
		static public SymbolAtom DollarPlus = SymbolTable.getSymbol("$+");
		static public SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		static public SymbolAtom Epair = SymbolTable.getSymbol("epair");
		static public SymbolAtom IdsMethodUpperContextToken = SymbolTable.getSymbol("ids-method-upper-context-token");
		static public SymbolAtom TheLeftSide = SymbolTable.getSymbol("the-left-side");
		static public SymbolAtom MtMap3 = SymbolTable.getSymbol("mt+map3");
		static public SymbolAtom ResIconButton = SymbolTable.getSymbol("res-icon-button");
		static public SymbolAtom IsNull = SymbolTable.getSymbol("null?");
		static public SymbolAtom IdToken = SymbolTable.getSymbol("$id");
		static public SymbolAtom MapsNewVar = SymbolTable.getSymbol("maps-new-var");
		/// <summary>
		/// The text begins with a hyphen, -type-of?, and the field name drops both the hyphen and
		/// the question mark.
		/// </summary>
		static public SymbolAtom TypeOfCheck = SymbolTable.getSymbol("-type-of?");
		static public SymbolAtom TypeRef = SymbolTable.getSymbol("type-ref");
		static public SymbolAtom CompleteTypeName = SymbolTable.getSymbol("complete-type-name");
		static public SymbolAtom InsideInterface = SymbolTable.getSymbol("*inside-interface*");
		static public SymbolAtom NewOperator = SymbolTable.getSymbol("%new");
		static public SymbolAtom EnclosingInstanceSequence = SymbolTable.getSymbol("enclosinginstance-sequence");
		static public SymbolAtom ExtractRef = SymbolTable.getSymbol("extract-ref");
		static public SymbolAtom SetContextClassification = SymbolTable.getSymbol("set-context-classification");
		static public SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
		static public SymbolAtom StInherits = SymbolTable.getSymbol("st+inherits?");
		static public SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type-name");
		static public SymbolAtom Post = SymbolTable.getSymbol("post");
		static public SymbolAtom VjReference = SymbolTable.getSymbol("vj-reference");
		static public SymbolAtom VjNamesReference = SymbolTable.getSymbol("vj-names-reference");
		static public SymbolAtom ByteToken = SymbolTable.getSymbol("$byte");
		static public SymbolAtom ShortToken = SymbolTable.getSymbol("$short");
		static public SymbolAtom IntegerToken = SymbolTable.getSymbol("$integer");
		static public SymbolAtom LongToken = SymbolTable.getSymbol("$long");
		static public SymbolAtom CalcType = SymbolTable.getSymbol("calc-type");
		static public SymbolAtom CompleteNameLeftSide = SymbolTable.getSymbol("complete-name-left-side");
		static public SymbolAtom LeftSideMapFunction = SymbolTable.getSymbol("left-side-map-function");
		static public SymbolAtom IndexerOperator = SymbolTable.getSymbol("%{}");
		/// <summary>
		/// %new-array and %new are separate texts. NewArrayOperator is not derived from
		/// NewOperator.
		/// </summary>
		static public SymbolAtom NewArrayOperator = SymbolTable.getSymbol("%new-array");
		static public SymbolAtom Map = SymbolTable.getSymbol("map");
		static public SymbolAtom ProfilerResult = SymbolTable.getSymbol("profiler-result");
		static public SymbolAtom AppendNames = SymbolTable.getSymbol("append-names");
		static public SymbolAtom MethodDeclToken = SymbolTable.getSymbol("$method-decl");
		static public SymbolAtom TSymbol = SymbolTable.getSymbol("t");
		static public SymbolAtom SuppInvokeMethodAsVirtual = SymbolTable.getSymbol("supp-invokemethodasvirtual");
		static public SymbolAtom ErrorCode = SymbolTable.getSymbol("error-code");
		static public SymbolAtom ArrayAccessToken = SymbolTable.getSymbol("$array-access");
		static public SymbolAtom DisableInhibitRequests = SymbolTable.getSymbol("disable-inhibit-requests");
		static public SymbolAtom Handle = SymbolTable.getSymbol("handle");
		static public SymbolAtom ContextClassification = SymbolTable.getSymbol("context-classification");
		static public SymbolAtom ParametersList = SymbolTable.getSymbol("parameters-list");
		static public SymbolAtom Format = SymbolTable.getSymbol("format");
		static public SymbolAtom OriginalParams = SymbolTable.getSymbol("original-params");
		static public SymbolAtom SuppSetPropertyAsVirtual = SymbolTable.getSymbol("supp-setpropertyasvirtual");
		/// <summary>
		/// Segment-related texts are spread across these lines and further down: cons-segment,
		/// append-segment, segment-ref, segment-first, segment-rest, segment-length, map-segment,
		/// empty-segment? and segment. IsEmptySegment reorders the words relative to its text.
		/// </summary>
		static public SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
		static public SymbolAtom AppendSegment = SymbolTable.getSymbol("append-segment");
		static public SymbolAtom SegmentRef = SymbolTable.getSymbol("segment-ref");
		static public SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
		static public SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
		static public SymbolAtom NewLeftSide = SymbolTable.getSymbol("new-left-side");
		static public SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
		static public SymbolAtom MtMap = SymbolTable.getSymbol("mt+map");
		static public SymbolAtom Res1 = SymbolTable.getSymbol("res1");
		static public SymbolAtom JokerEnvironment1 = SymbolTable.getSymbol("*joker-environment1*");
		static public SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		static public SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		static public SymbolAtom MtLastMapStatus = SymbolTable.getSymbol("mt+last-map-status");
		static public SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
		static public SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
		static public SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
		static public SymbolAtom CabstractIsFromUser = SymbolTable.getSymbol("cabstract-isfromuser");
		static public SymbolAtom ParenthesisToken = SymbolTable.getSymbol("$parenthesis");
		static public SymbolAtom Segment = SymbolTable.getSymbol("segment");
		static public SymbolAtom ExpOrig = SymbolTable.getSymbol("exp-orig");
		static public SymbolAtom AtSymbol = SymbolTable.getSymbol("@");
		static public SymbolAtom ParamListToString = SymbolTable.getSymbol("param-list->string");
		static public SymbolAtom BlockKeyword = SymbolTable.getSymbol("block");
		static public SymbolAtom EnclosingInstanceList = SymbolTable.getSymbol("enclosing-instance-list");
		static public SymbolAtom DotToken = SymbolTable.getSymbol("$dot");
		static public SymbolAtom CurrentClassName = SymbolTable.getSymbol("current-class");
		static public SymbolAtom GetEnclosingInstanceList = SymbolTable.getSymbol("get-enclosing-instance-list");
		static public SymbolAtom StGetMethodHandle = SymbolTable.getSymbol("st+get-method-handle");
		static public SymbolAtom CmethodtypeGetCompleteNameFirstOccurence = SymbolTable.getSymbol("cmethodtype-getcompletenamefirstoccurence");
		static public SymbolAtom Eval = SymbolTable.getSymbol("eval");
		static public SymbolAtom InsideFunction = SymbolTable.getSymbol("*inside-function*");
		static public SymbolAtom Trans = SymbolTable.getSymbol("trans");
		static public SymbolAtom SuppGetPropertyAsVirtual = SymbolTable.getSymbol("supp-getpropertyasvirtual");
		/// <summary>
		/// Puthash and Gethash hold puthash and gethash exactly. The field names only capitalize
		/// the first letter.
		/// </summary>
		static public SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
		static public SymbolAtom Gethash = SymbolTable.getSymbol("gethash");
		static public SymbolAtom Args = SymbolTable.getSymbol("args");
		static public SymbolAtom OriginalTypes = SymbolTable.getSymbol("original-types");
		static public SymbolAtom StGetTypeHandle = SymbolTable.getSymbol("st+get-type-handle");
		static public SymbolAtom GetExpType = SymbolTable.getSymbol("get-exp-type");
		static public SymbolAtom EnableInhibitRequests = SymbolTable.getSymbol("enable-inhibit-requests");
		static public SymbolAtom IntegerOperator = SymbolTable.getSymbol("%integer");
		static public SymbolAtom NewToken = SymbolTable.getSymbol("$new");
		static public SymbolAtom CharToken = SymbolTable.getSymbol("$char");
		static public SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
		static public SymbolAtom CurrentMethod = SymbolTable.getSymbol("*current-method*");
		static public SymbolAtom StaticBlockToken = SymbolTable.getSymbol("$static-block");
		static public SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		static public SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
		static public SymbolAtom StGetVarHandle = SymbolTable.getSymbol("st+get-var-handle");
		/// <summary>
		/// ArrowToken holds the bare text -&gt;, with no $. As with StringToken, TypeToken and
		/// PlusToken, the Token suffix does not always mean a leading $ in the text.
		/// </summary>
		static public SymbolAtom ArrowToken = SymbolTable.getSymbol("->");
		static public SymbolAtom AddReference = SymbolTable.getSymbol("add-reference");
		static public SymbolAtom P1 = SymbolTable.getSymbol("p1");
		static public SymbolAtom P2 = SymbolTable.getSymbol("p2");
		static public SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		static public SymbolAtom MapFunction = SymbolTable.getSymbol("map-function");
		static public SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
		static public SymbolAtom Params = SymbolTable.getSymbol("params");
		static public SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		static public SymbolAtom GetSupportClassname = SymbolTable.getSymbol("get-support-classname");
		static public SymbolAtom FetchCompleteName = SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// CaretAnd and CaretT hold ^and and ^t. The caret is spelled out in the field name because
		/// C# identifiers cannot contain it.
		/// </summary>
		static public SymbolAtom CaretAnd = SymbolTable.getSymbol("^and");
		static public SymbolAtom NullToken = SymbolTable.getSymbol("$null");
		static public SymbolAtom LogMemberNotSup = SymbolTable.getSymbol("logm-member-not-sup-1000");
		static public SymbolAtom CaretT = SymbolTable.getSymbol("^t");
		static public SymbolAtom FloatToken = SymbolTable.getSymbol("$float");
		static public SymbolAtom DoubleToken = SymbolTable.getSymbol("$double");
		static public SymbolAtom CastToken = SymbolTable.getSymbol("$cast");
		static public SymbolAtom CurrentClassNameText = SymbolTable.getSymbol("*current-class-name*");
		static public SymbolAtom LogParameterNotCompatible = SymbolTable.getSymbol("logm-parameter-not-compatible-1109");
		static public SymbolAtom LogInternalMember = SymbolTable.getSymbol("logm-internal-member-1113");
		static public SymbolAtom MapHitsCounter = SymbolTable.getSymbol("map-hits-counter");
		static public SymbolAtom ComMsDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
		static public SymbolAtom ASymbol = SymbolTable.getSymbol("a");
		static public SymbolAtom BSymbol = SymbolTable.getSymbol("b");
		static public SymbolAtom AddReferences = SymbolTable.getSymbol("add-references");
		static public SymbolAtom ThisToken = SymbolTable.getSymbol("$this");
		static public SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
		static public SymbolAtom LogClassElementNotMap = SymbolTable.getSymbol("logm-class-element-not-map-1095");
		static public SymbolAtom ResultantType = SymbolTable.getSymbol("resultant-type");
		static public SymbolAtom SSymbol = SymbolTable.getSymbol("s");
		static public SymbolAtom CurrentMapCompleteNameWithAllInfo = SymbolTable.getSymbol("*current-map-complete-name-with-all-info*");
		static public SymbolAtom CurrentSourceMappingContextClassification = SymbolTable.getSymbol("*current-source-mapping-context-classification*");
		static public SymbolAtom CurrentSourceMappingCompleteName = SymbolTable.getSymbol("*current-source-mapping-complete-name*");
		/// <summary>
		/// %sbyte and %byte are separate texts. SbyteOperator and ByteOperator each look up their
		/// own string.
		/// </summary>
		static public SymbolAtom SbyteOperator = SymbolTable.getSymbol("%sbyte");
		/// <summary>
		/// Context holds context, while ContextClassification and SetContextClassification hold
		/// longer texts that only start or end with that word. A lookup needs the full text, not a
		/// prefix.
		/// </summary>
		static public SymbolAtom Context = SymbolTable.getSymbol("context");
	}
}
