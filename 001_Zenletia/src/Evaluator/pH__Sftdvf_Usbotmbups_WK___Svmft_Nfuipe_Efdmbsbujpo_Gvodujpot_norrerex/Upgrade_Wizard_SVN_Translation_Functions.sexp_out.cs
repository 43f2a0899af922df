/*
 * Holds a fixed set of symbol atoms, one per public static field, each obtained by passing a
 * literal name to SymbolTable.getSymbol, so other code can read the field rather than repeat the
 * lookup. All the initializers run together during type initialization, in the order the fields
 * appear, before the first access to any of these static fields. The class has no methods and no
 * instance state; its only shared state is these fields, which any code that can see the class can
 * read or assign.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
		/// <summary>
		/// Every member is static, so the class is used through its name, for example
		/// LispSymbols.Segment. Creating an instance adds nothing, since there are no instance
		/// fields. Because the fields are not readonly, an assignment anywhere in the program
		/// replaces the atom that every later reader sees.
		/// </summary>
		public class LispSymbols
		{
            /// <summary>
            /// Only the string argument chooses the atom. The field name is just a C# label and is
            /// not passed to getSymbol, so renaming a field leaves the lookup unchanged, while
            /// editing the string changes which symbol is requested. This string is all lowercase,
            /// with no hyphen between its last words.
            /// </summary>
            public static SymbolAtom ReplaceComponentsDisposeCall = SymbolTable.getSymbol("replace-componentsdisposecall");
            /// <summary>
            /// The segment names are separate strings: segment-intersection, segment-includes?,
            /// segment-minus, segment, map-segment and empty-segment?. Each is looked up on its
            /// own, and nothing in this class ties them together beyond the shared word.
            /// </summary>
            public static SymbolAtom SegmentIntersection = SymbolTable.getSymbol("segment-intersection");
            /// <summary>
            /// The trailing question mark is part of the string passed to getSymbol, as in equal?
            /// and empty-segment?, so a lookup without it passes a different string.
            /// </summary>
            public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
            public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
            public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
            public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
            /// <summary>
            /// $synchronized here and %synchronized on SynchronizedMarker differ only in the first
            /// character, yet they are separate strings and separate lookups. The same pairing
            /// holds for $byte and %byte, and for $array and %array.
            /// </summary>
            public static SymbolAtom SynchronizedKeyword = SymbolTable.getSymbol("$synchronized");
            /// <summary>
            /// $float, $byte, $short, $integer, $long, $double, $boolean and $char all use the
            /// dollar prefix. They are spread across the class rather than grouped, so searching by
            /// string text finds them more reliably than reading in order.
            /// </summary>
            public static SymbolAtom FloatKeyword = SymbolTable.getSymbol("$float");
            public static SymbolAtom ReadonlyModifier = SymbolTable.getSymbol("%readonly");
            /// <summary>
            /// set-property, %set-property on PercentSetProperty, and plain set are three different
            /// strings, so they are three lookups. Likewise get-property, %get-property and get are
            /// fetched separately.
            /// </summary>
            public static SymbolAtom SetProperty = SymbolTable.getSymbol("set-property");
            /// <summary>
            /// The string contains -&gt; and several hyphens. getSymbol receives it exactly as
            /// written, and nothing in this class splits it at the arrow or the hyphens.
            /// </summary>
            public static SymbolAtom RefCompleteNameInfo = SymbolTable.getSymbol("ref->complete-name-string-info");
            public static SymbolAtom ByteKeyword = SymbolTable.getSymbol("$byte");
            public static SymbolAtom ShortKeyword = SymbolTable.getSymbol("$short");
            public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol("$integer");
            public static SymbolAtom LongKeyword = SymbolTable.getSymbol("$long");
            public static SymbolAtom GetProperty = SymbolTable.getSymbol("get-property");
            public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
            public static SymbolAtom Params = SymbolTable.getSymbol("params");
            /// <summary>
            /// The asterisks are part of the name text, as in *com-parameters* on ComParameters. A
            /// lookup elsewhere that omits them passes a different string.
            /// </summary>
            public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
            public static SymbolAtom Field = SymbolTable.getSymbol("field");
            public static SymbolAtom Dimensions = SymbolTable.getSymbol("dimensions");
            public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
            public static SymbolAtom ContextClassification = SymbolTable.getSymbol("context-classification");
            public static SymbolAtom SDimOpt = SymbolTable.getSymbol("s-dim-opt");
            public static SymbolAtom SType = SymbolTable.getSymbol("s-type");
            /// <summary>
            /// Single punctuation strings such as ^, - and -&gt; go through the same call as the
            /// word names, and no escaping is applied to them here.
            /// </summary>
            public static SymbolAtom Caret = SymbolTable.getSymbol("^");
            public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
            public static SymbolAtom Options = SymbolTable.getSymbol("options");
            public static SymbolAtom SourceType = SymbolTable.getSymbol("source-type");
            /// <summary>
            /// The digits at the end belong to the string, so the whole text, number included, is
            /// what getSymbol receives. The same holds for the strings on FinalizeMethodCodeRemoved
            /// and GetOrSetNameCollision.
            /// </summary>
            public static SymbolAtom SynchMethodNotSupported = SymbolTable.getSymbol("logm-synch-meth-not-sup-1027");
            public static SymbolAtom Content = SymbolTable.getSymbol("content");
            public static SymbolAtom NewProp = SymbolTable.getSymbol("new-prop");
            public static SymbolAtom PercentSbyte = SymbolTable.getSymbol("%sbyte");
            public static SymbolAtom ReadWriteModifier = SymbolTable.getSymbol("rwmod");
            public static SymbolAtom VjType = SymbolTable.getSymbol("vj-type");
            public static SymbolAtom GetSymbol = SymbolTable.getSymbol("get");
            public static SymbolAtom OldType = SymbolTable.getSymbol("old-type");
            /// <summary>
            /// n-get, n-set, n-add and n-remove sit beside get, set, add and remove on other
            /// fields. Each pair is two distinct strings fetched separately.
            /// </summary>
            public static SymbolAtom NGet = SymbolTable.getSymbol("n-get");
            public static SymbolAtom SetSymbol = SymbolTable.getSymbol("set");
            public static SymbolAtom InsertUserPropDecl = SymbolTable.getSymbol("ins-user-prop-decl");
            public static SymbolAtom OldProp = SymbolTable.getSymbol("old-p");
            public static SymbolAtom NullStatement = SymbolTable.getSymbol("%null-statement");
            /// <summary>
            /// The string is spelled posiblewrapper, with no hyphen. That spelling, not the field
            /// name, is what gets looked up.
            /// </summary>
            public static SymbolAtom PossibleWrapper = SymbolTable.getSymbol("posiblewrapper");
            public static SymbolAtom NewEvent = SymbolTable.getSymbol("new-event");
            public static SymbolAtom EquivalentPrimitive = SymbolTable.getSymbol("equivalent-primitive");
            public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
            public static SymbolAtom RemoveSymbol = SymbolTable.getSymbol("remove");
            public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
            public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
            public static SymbolAtom GetParamTypeInfo = SymbolTable.getSymbol("get-param-type-info");
            public static SymbolAtom TheParam = SymbolTable.getSymbol("the-param");
            public static SymbolAtom TypeInfo = SymbolTable.getSymbol("type-info");
            public static SymbolAtom ByVal = SymbolTable.getSymbol("byval");
            public static SymbolAtom OptionalDims = SymbolTable.getSymbol("optional-dims");
            /// <summary>
            /// S, S1 to S4, P, P1, P2, M1, M2, L and X each pass their own name in lowercase as the
            /// whole string. The field name and the looked-up text therefore match letter for
            /// letter.
            /// </summary>
            public static SymbolAtom S = SymbolTable.getSymbol("s");
            public static SymbolAtom StringTemp = SymbolTable.getSymbol("string-temp");
            public static SymbolAtom FirstParam = SymbolTable.getSymbol("first-param");
            public static SymbolAtom CompleteNameWithAllInfo = SymbolTable.getSymbol("complete-name-with-all-info");
            public static SymbolAtom OriginalParamTypes = SymbolTable.getSymbol("original-param-types");
            public static SymbolAtom ParameterTypes = SymbolTable.getSymbol("parameter-types");
            public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
            public static SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
            public static SymbolAtom PercentSetProperty = SymbolTable.getSymbol("%set-property");
            public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
            public static SymbolAtom SuperKeyword = SymbolTable.getSymbol("$super");
            public static SymbolAtom NewMods = SymbolTable.getSymbol("new-mods");
            /// <summary>
            /// mods, new-mods and modifiers are three separate strings. Sharing a root does not
            /// make them share a lookup.
            /// </summary>
            public static SymbolAtom Mods = SymbolTable.getSymbol("mods");
            public static SymbolAtom WriteDebug = SymbolTable.getSymbol("write-debug");
            public static SymbolAtom AddSymbol = SymbolTable.getSymbol("add");
            public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
            public static SymbolAtom FinalizeMethodCodeRemoved = SymbolTable.getSymbol("logm-finalize-method-code-removed-1124");
            public static SymbolAtom RenameInCaseParams = SymbolTable.getSymbol("rename-in-case-params");
            public static SymbolAtom GeneratedCastCs = SymbolTable.getSymbol("%generated-cast-cs");
            public static SymbolAtom MatchParams = SymbolTable.getSymbol("match-params");
            public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
            public static SymbolAtom IdKeyword = SymbolTable.getSymbol("$id");
            public static SymbolAtom EmbeddedComments = SymbolTable.getSymbol("%embedded-comments");
            public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
            public static SymbolAtom EventsList = SymbolTable.getSymbol("events-list");
            public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
            public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
            public static SymbolAtom NAdd = SymbolTable.getSymbol("n-add");
            public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
            public static SymbolAtom ReplaceBaseFinalizeCall = SymbolTable.getSymbol("replace-basefinalizecall");
            public static SymbolAtom L = SymbolTable.getSymbol("l");
            public static SymbolAtom NotEqualKeyword = SymbolTable.getSymbol("$!=");
            public static SymbolAtom TrueLiteral = SymbolTable.getSymbol("%true");
            public static SymbolAtom TType = SymbolTable.getSymbol("t-type");
            public static SymbolAtom Imps = SymbolTable.getSymbol("imps");
            public static SymbolAtom M1 = SymbolTable.getSymbol("m1");
            public static SymbolAtom IdsGetAccessorToken = SymbolTable.getSymbol("ids-get-accessor-token");
            public static SymbolAtom IdsSetModifierToken = SymbolTable.getSymbol("ids-set-modifier-token");
            public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
            public static SymbolAtom ParamsTypesString = SymbolTable.getSymbol("params-types-string");
            public static SymbolAtom GetOrSetNameCollision = SymbolTable.getSymbol("logm-get-or-set-converted-has-name-collition-1137");
            public static SymbolAtom S4 = SymbolTable.getSymbol("s4");
            public static SymbolAtom DoubleKeyword = SymbolTable.getSymbol("$double");
            public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
            public static SymbolAtom NewModifier = SymbolTable.getSymbol("%new-modifier");
            public static SymbolAtom PlToText = SymbolTable.getSymbol("pl->string");
            /// <summary>
            /// %id and $id on IdKeyword differ only in the prefix character and are requested
            /// separately.
            /// </summary>
            public static SymbolAtom IdMarker = SymbolTable.getSymbol("%id");
            public static SymbolAtom DotMarker = SymbolTable.getSymbol("%dot");
            public static SymbolAtom P = SymbolTable.getSymbol("p");
            public static SymbolAtom Dims = SymbolTable.getSymbol("dims");
            public static SymbolAtom GetExpType = SymbolTable.getSymbol("get-exp-type");
            public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
            public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol("$boolean");
            public static SymbolAtom ArgsMarker = SymbolTable.getSymbol("%args");
            /// <summary>
            /// %variable and %var are two distinct strings passed in two calls. The shorter one
            /// being the start of the longer has no effect here.
            /// </summary>
            public static SymbolAtom VariableMarker = SymbolTable.getSymbol("%variable");
            public static SymbolAtom VarMarker = SymbolTable.getSymbol("%var");
            public static SymbolAtom SeqMarker = SymbolTable.getSymbol("%seq");
            public static SymbolAtom AssignMarker = SymbolTable.getSymbol("%=");
            public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
            public static SymbolAtom RefSymbol = SymbolTable.getSymbol("ref");
            public static SymbolAtom Code = SymbolTable.getSymbol("code");
            public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
            public static SymbolAtom CallMarker = SymbolTable.getSymbol("%call");
            public static SymbolAtom ParamMarker = SymbolTable.getSymbol("%param");
            public static SymbolAtom CastMarker = SymbolTable.getSymbol("%cast");
            public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
            public static SymbolAtom M2 = SymbolTable.getSymbol("m2");
            public static SymbolAtom OverrideMarker = SymbolTable.getSymbol("%override");
            public static SymbolAtom Body = SymbolTable.getSymbol("body");
            public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
            /// <summary>
            /// $param, %param on ParamMarker, and params on Params are three distinct strings. The
            /// field names hint at the prefix, but the string alone decides the lookup.
            /// </summary>
            public static SymbolAtom ParamKeyword = SymbolTable.getSymbol("$param");
            public static SymbolAtom PropertyMarker = SymbolTable.getSymbol("%property");
            public static SymbolAtom NullKeyword = SymbolTable.getSymbol("$null");
            public static SymbolAtom GetPropertyMarker = SymbolTable.getSymbol("%get-property");
            public static SymbolAtom ReturnMarker = SymbolTable.getSymbol("%return");
            public static SymbolAtom ToExpression = SymbolTable.getSymbol("to-expression");
            public static SymbolAtom VirtualModifier = SymbolTable.getSymbol("%virtual");
            public static SymbolAtom ThisKeyword = SymbolTable.getSymbol("$this");
            public static SymbolAtom ByteMarker = SymbolTable.getSymbol("%byte");
            public static SymbolAtom InsertPropDecl = SymbolTable.getSymbol("ins-prop-decl");
            public static SymbolAtom MtParam = SymbolTable.getSymbol("mt-param");
            public static SymbolAtom FindParam = SymbolTable.getSymbol("find-param");
            public static SymbolAtom ComParam = SymbolTable.getSymbol("com-param");
            /// <summary>
            /// %com-parameter-setproperty extends %com-parameter on ComParameterMarker with a
            /// suffix. getSymbol is called with each full string, so the two are independent
            /// lookups.
            /// </summary>
            public static SymbolAtom ComParameterSetPropertyMarker = SymbolTable.getSymbol("%com-parameter-setproperty");
            public static SymbolAtom PropsList = SymbolTable.getSymbol("props-list");
            public static SymbolAtom Args = SymbolTable.getSymbol("args");
            public static SymbolAtom WriteonlyModifier = SymbolTable.getSymbol("%writeonly");
            public static SymbolAtom Props = SymbolTable.getSymbol("props");
            public static SymbolAtom IfMarker = SymbolTable.getSymbol("%if");
            public static SymbolAtom NSet = SymbolTable.getSymbol("n-set");
            public static SymbolAtom InMarker = SymbolTable.getSymbol("%in");
            public static SymbolAtom OutMarker = SymbolTable.getSymbol("%out");
            public static SymbolAtom ComParameterMarker = SymbolTable.getSymbol("%com-parameter");
            public static SymbolAtom InsertUserEventDecl = SymbolTable.getSymbol("ins-user-event-decl");
            public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
            public static SymbolAtom ParamListToText = SymbolTable.getSymbol("param-list->string");
            public static SymbolAtom HandleToType = SymbolTable.getSymbol("handle->type");
            public static SymbolAtom NRemove = SymbolTable.getSymbol("n-remove");
            /// <summary>
            /// The plus sign is part of the string st+get-original-param-types, which differs from
            /// original-param-types on OriginalParamTypes.
            /// </summary>
            public static SymbolAtom StGetOriginalParamTypes = SymbolTable.getSymbol("st+get-original-param-types");
            public static SymbolAtom GetTypeInfo = SymbolTable.getSymbol("get-type-info");
            public static SymbolAtom GetArrayDimsDenoter = SymbolTable.getSymbol("get-array-dims-denoter");
            public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
            public static SymbolAtom ParamTypeName = SymbolTable.getSymbol("param-type-name");
            public static SymbolAtom RestParams = SymbolTable.getSymbol("rest-params");
            public static SymbolAtom ArrayMarker = SymbolTable.getSymbol("%array");
            public static SymbolAtom ParamType = SymbolTable.getSymbol("param-type");
            public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
            public static SymbolAtom X = SymbolTable.getSymbol("x");
            public static SymbolAtom CharKeyword = SymbolTable.getSymbol("$char");
            public static SymbolAtom Name = SymbolTable.getSymbol("name");
            public static SymbolAtom EventMarker = SymbolTable.getSymbol("%event");
            public static SymbolAtom RemoveEventMarker = SymbolTable.getSymbol("%remove-event");
            public static SymbolAtom SynchronizedMarker = SymbolTable.getSymbol("%synchronized");
            public static SymbolAtom AddEventMarker = SymbolTable.getSymbol("%add-event");
            public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
            public static SymbolAtom SetComParams = SymbolTable.getSymbol("set-com-params");
            public static SymbolAtom ComParameters = SymbolTable.getSymbol("*com-parameters*");
            public static SymbolAtom NewType = SymbolTable.getSymbol("new-type");
            public static SymbolAtom ChangeIfSynchronized = SymbolTable.getSymbol("change-if-synchronized");
            public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
            public static SymbolAtom GetComParameter = SymbolTable.getSymbol("get-com-parameter");
            public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol("$array");
            public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
            /// <summary>
            /// type, type-name, type-info, get-type and get-type-info are separate strings. The
            /// field for plain type carries a Symbol suffix, as do GetSymbol, SetSymbol, AddSymbol,
            /// RemoveSymbol and RefSymbol, whose strings are also single common words.
            /// </summary>
            public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
            /// <summary>
            /// As the last initializer, this lookup runs last during type initialization. If any
            /// getSymbol call in the class throws, C# reports a TypeInitializationException, and
            /// every later access to any field of the class fails the same way.
            /// </summary>
            public static SymbolAtom ReplaceBaseDisposeCall = SymbolTable.getSymbol("replace-basedisposecall");
        }
}
