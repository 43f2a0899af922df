/*
 * Holds one SymbolAtom per name used by the translation rules, each fetched by a single
 * SymbolTable.getSymbol call when the class's static fields are initialized. C# runs these
 * initializers once, in the order they are written, before the first access to any field. Other
 * code can then reach each symbol through a named field instead of a string lookup. The field
 * names often differ from the symbol text, so find a symbol by searching for its quoted string.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	/// <summary>
	/// Symbols used by the Java expression translation rules.
	/// </summary>
	public class SymbolNames
	{
		/// <summary>
		/// Slot3 comes before Slot1 and Slot2, which appear much further down. Because
		/// initialization follows declaration order, "s3" is looked up before "s1" and "s2", and
		/// any order dependence in getSymbol follows this listing rather than the numbers.
		/// </summary>
		public static SymbolAtom Slot3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom Trans = SymbolTable.getSymbol("trans");
		/// <summary>
		/// Names starting with "%" get a Percent prefix in the field name, and any punctuation is
		/// spelled out. For example, "%call" becomes PercentCall and "%+=" becomes
		/// PercentPlusAssign.
		/// </summary>
		public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom AppendNames = SymbolTable.getSymbol("append-names");
		/// <summary>
		/// WithoutMapArrow holds "&gt;&gt;without-map", which is a different string from
		/// "without-map" held by WithoutMap further down. The two fields are not interchangeable.
		/// </summary>
		public static SymbolAtom WithoutMapArrow = SymbolTable.getSymbol(">>without-map");
		/// <summary>
		/// Names starting with "st+" get an St prefix, and a trailing "?" becomes Check, as in
		/// StInheritsCheck for "st+inherits?". StIsFromUser also has "?" in its text even though
		/// its field name does not say so.
		/// </summary>
		public static SymbolAtom StGetRefParams = SymbolTable.getSymbol("st+get-ref-params");
		public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
		public static SymbolAtom StIsActivex = SymbolTable.getSymbol("st+is-activex");
		/// <summary>
		/// Most "$" names map to Dollar fields, but AnonymousClass and Super drop the prefix from
		/// the field name while their text still starts with "$".
		/// </summary>
		public static SymbolAtom DollarNew = SymbolTable.getSymbol("$new");
		public static SymbolAtom AnonymousClass = SymbolTable.getSymbol("$anonymous-class");
		public static SymbolAtom Super = SymbolTable.getSymbol("$super");
		public static SymbolAtom NoProp = SymbolTable.getSymbol("no_prop");
		/// <summary>
		/// Names wrapped in asterisks, such as "*property-table*", keep the asterisks in the symbol
		/// text while the field name leaves them out.
		/// </summary>
		public static SymbolAtom PropertyTable = SymbolTable.getSymbol("*property-table*");
		public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
		public static SymbolAtom AnonymousParam = SymbolTable.getSymbol("*anonymous-param*");
		public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression-name");
		public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
		public static SymbolAtom PercentParen = SymbolTable.getSymbol("%paren");
		public static SymbolAtom MethodRef = SymbolTable.getSymbol("method-ref");
		public static SymbolAtom PercentNew = SymbolTable.getSymbol("%new");
		public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom RenameIfNeeded = SymbolTable.getSymbol("rename-if-needed");
		public static SymbolAtom Ids = SymbolTable.getSymbol("ids");
		public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
		/// <summary>
		/// EmptySegment holds "empty-segment?", with a trailing "?" that the field name does not
		/// show.
		/// </summary>
		public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// NewName is "new-name" with a hyphen, while NewNameValue further down is "newname"
		/// without one. They are two separate symbols.
		/// </summary>
		public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
		public static SymbolAtom NewParams = SymbolTable.getSymbol("new-params");
		/// <summary>
		/// IsProfilingGetSet and IsProfiling hold different asterisk-wrapped strings, and both end
		/// in "?" inside the asterisks.
		/// </summary>
		public static SymbolAtom IsProfilingGetSet = SymbolTable.getSymbol("*is-profiling-get-set?*");
		public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom PercentPlusAssign = SymbolTable.getSymbol("%+=");
		public static SymbolAtom PercentMinusAssign = SymbolTable.getSymbol("%-=");
		public static SymbolAtom Profiler = SymbolTable.getSymbol("*profiler*");
		public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
		public static SymbolAtom CalcType = SymbolTable.getSymbol("calc-type");
		public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
		public static SymbolAtom RefParams = SymbolTable.getSymbol("ref-params");
		public static SymbolAtom Slot1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom Slot2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
		/// <summary>
		/// Arrow holds the bare "-&gt;". That is a different string from names that merely contain
		/// an arrow, such as HandleToType for "handle-&gt;type" and IntegerToChar for
		/// "integer-&gt;char".
		/// </summary>
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
		public static SymbolAtom StInheritsCheck = SymbolTable.getSymbol("st+inherits?");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		/// <summary>
		/// SymbolY, SymbolX and the later P hold the one-letter texts "y", "x" and "p". Only the
		/// field names carry the Symbol prefix.
		/// </summary>
		public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
		public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
		/// <summary>
		/// Result2 and Result hold "result2" and "result", and HashResult and ProfilerResult below
		/// are further distinct strings. None of them aliases another.
		/// </summary>
		public static SymbolAtom Result2 = SymbolTable.getSymbol("result2");
		public static SymbolAtom AwtMethodInside = SymbolTable.getSymbol("*awt-method-inside*");
		public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
		public static SymbolAtom DollarThis = SymbolTable.getSymbol("$this");
		public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom SetParametersList = SymbolTable.getSymbol("set-parameters-list");
		public static SymbolAtom Parameters = SymbolTable.getSymbol("parameters");
		public static SymbolAtom GetExpType = SymbolTable.getSymbol("get-exp-type");
		public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
		public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
		/// <summary>
		/// Name holds "name", which is a different string from "p-name", "method-name",
		/// "the-method-name" and "constructor-name" held by other fields.
		/// </summary>
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom PType = SymbolTable.getSymbol("p-type");
		public static SymbolAtom StGetParentFromVar = SymbolTable.getSymbol("st+get-parent-from-var");
		public static SymbolAtom MtMap = SymbolTable.getSymbol("mt+map");
		public static SymbolAtom StartBlock = SymbolTable.getSymbol("start-block");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom StIsStatic = SymbolTable.getSymbol("st+is-static");
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static SymbolAtom MtLastMapStatus = SymbolTable.getSymbol("mt+last-map-status");
		public static SymbolAtom JavaLangThreadHandle = SymbolTable.getSymbol("java-lang-thread-handle");
		public static SymbolAtom PercentRefParam = SymbolTable.getSymbol("%ref-param");
		public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom StIsFromUser = SymbolTable.getSymbol("st+is-from-user?");
		public static SymbolAtom HandleToType = SymbolTable.getSymbol("handle->type");
		/// <summary>
		/// Param, Params, Parameters and Paramet hold "param", "params", "parameters" and
		/// "paramet", four distinct strings. Choose the field by its exact text, not by its field
		/// name.
		/// </summary>
		public static SymbolAtom Param = SymbolTable.getSymbol("param");
		public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
		public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
		/// <summary>
		/// LessOrEqual and GreaterOrEqual hold the operator texts "&lt;=" and "&gt;=" themselves as
		/// symbols.
		/// </summary>
		public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("<=");
		public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
		public static SymbolAtom OriginalType = SymbolTable.getSymbol("original-type");
		public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
		/// <summary>
		/// EqualCheck, StringCheck and NullCheck follow the rule that a trailing "?" in the text
		/// becomes a Check suffix on the field.
		/// </summary>
		public static SymbolAtom EqualCheck = SymbolTable.getSymbol("equal?");
		public static SymbolAtom CurrentClassRef = SymbolTable.getSymbol("*current-class-ref*");
		public static SymbolAtom Self = SymbolTable.getSymbol("self");
		public static SymbolAtom VjStatementExpression = SymbolTable.getSymbol("vj-statement-expression");
		public static SymbolAtom InnerClassStack = SymbolTable.getSymbol("*inner-class-stack*");
		public static SymbolAtom P = SymbolTable.getSymbol("p");
		public static SymbolAtom SetContextClassification = SymbolTable.getSymbol("set-context-classification");
		public static SymbolAtom HashResult = SymbolTable.getSymbol("hash-result");
		public static SymbolAtom CaretT = SymbolTable.getSymbol("^t");
		public static SymbolAtom Tl = SymbolTable.getSymbol("tl");
		/// <summary>
		/// StringName holds "string" and StringCheck holds "string?". TypeName ("type") and
		/// GetTypeSymbol ("get-type") are likewise separate from each other and from GetExpType
		/// ("get-exp-type").
		/// </summary>
		public static SymbolAtom StringName = SymbolTable.getSymbol("string");
		public static SymbolAtom StringCheck = SymbolTable.getSymbol("string?");
		public static SymbolAtom TypeName = SymbolTable.getSymbol("type");
		public static SymbolAtom WithoutMap = SymbolTable.getSymbol("without-map");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
		public static SymbolAtom InheritsEvent = SymbolTable.getSymbol("inherits-event");
		public static SymbolAtom TheMethodName = SymbolTable.getSymbol("the-method-name");
		public static SymbolAtom RefContentOpt = SymbolTable.getSymbol("ref-content-opt");
		public static SymbolAtom TempName = SymbolTable.getSymbol("temp-name");
		public static SymbolAtom PropLeftSide = SymbolTable.getSymbol("prop-left-side");
		public static SymbolAtom TempPropName = SymbolTable.getSymbol("temp-prop-name");
		public static SymbolAtom ChangeRefName = SymbolTable.getSymbol("change-ref-name");
		/// <summary>
		/// AxRenamed, UseNewName and NewNameValue hold the unhyphenated "axrenamed", the hyphenated
		/// "use-newname" and the unhyphenated "newname". Copy the exact spelling when adding
		/// lookups.
		/// </summary>
		public static SymbolAtom AxRenamed = SymbolTable.getSymbol("axrenamed");
		public static SymbolAtom UseNewName = SymbolTable.getSymbol("use-newname");
		public static SymbolAtom NewNameValue = SymbolTable.getSymbol("newname");
		public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom PercentValInArray = SymbolTable.getSymbol("%valinarray");
		/// <summary>
		/// ArgParamFlag holds a long asterisk-wrapped string that its short field name does not
		/// resemble. To find its uses, search for the full text.
		/// </summary>
		public static SymbolAtom ArgParamFlag = SymbolTable.getSymbol("*there-was-anothers-methods-with-event-arg-param*");
		public static SymbolAtom Paramet = SymbolTable.getSymbol("paramet");
		public static SymbolAtom ParamTypeResult = SymbolTable.getSymbol("param-type-res");
		public static SymbolAtom AwtEventArg = SymbolTable.getSymbol("*awt-event-arg*");
		public static SymbolAtom IdP = SymbolTable.getSymbol("id-p");
		public static SymbolAtom TransParam = SymbolTable.getSymbol("trans-param");
		public static SymbolAtom Ps = SymbolTable.getSymbol("ps");
		public static SymbolAtom ModifParam = SymbolTable.getSymbol("modif-param");
		public static SymbolAtom OrigParam = SymbolTable.getSymbol("orig-param");
		public static SymbolAtom CutBaseRef = SymbolTable.getSymbol("cut-base-ref");
		public static SymbolAtom PreParams = SymbolTable.getSymbol("pre-params");
		public static SymbolAtom Parent = SymbolTable.getSymbol("parent");
		public static SymbolAtom Left = SymbolTable.getSymbol("left");
		public static SymbolAtom DollarLong = SymbolTable.getSymbol("$long");
		public static SymbolAtom IntegerToChar = SymbolTable.getSymbol("integer->char");
		/// <summary>
		/// The three handle fields mirror their hyphenated "-handle" texts in PascalCase.
		/// JavaLangThreadHandle, declared earlier, follows the same pattern.
		/// </summary>
		public static SymbolAtom JavaAwtEventHandle = SymbolTable.getSymbol("java-awt-awtevent-handle");
		public static SymbolAtom ComMsWfcCoreEventHandle = SymbolTable.getSymbol("com-ms-wfc-core-event-handle");
		public static SymbolAtom ComMsLangMulticastDelegateHandle = SymbolTable.getSymbol("com-ms-lang-multicastdelegate-handle");
		public static SymbolAtom NullCheck = SymbolTable.getSymbol("null?");
		public static SymbolAtom Letter1 = SymbolTable.getSymbol("letter1");
		public static SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
		public static SymbolAtom FirstLetter = SymbolTable.getSymbol("first-letter");
		public static SymbolAtom RestLetters = SymbolTable.getSymbol("rest-letters");
		public static SymbolAtom IsProfiling = SymbolTable.getSymbol("*is-profiling?*");
		public static SymbolAtom ProfilerResult = SymbolTable.getSymbol("profiler-result");
		public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
		/// <summary>
		/// DollarCast, DollarId and DollarLong follow the plain "$" to Dollar mapping, unlike the
		/// two "$" names whose field names drop the prefix.
		/// </summary>
		public static SymbolAtom DollarCast = SymbolTable.getSymbol("$cast");
		public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
		public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Dims = SymbolTable.getSymbol("dims");
		public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
		public static SymbolAtom StringToNumbers = SymbolTable.getSymbol("string->numbers");
		public static SymbolAtom AwtSpecialMethods = SymbolTable.getSymbol("*awt-special-methods*");
		/// <summary>
		/// OriginalTypes holds "original-types", which differs by one letter from "original-type"
		/// held by OriginalType.
		/// </summary>
		public static SymbolAtom OriginalTypes = SymbolTable.getSymbol("original-types");
		public static SymbolAtom StGetOriginalParamTypes = SymbolTable.getSymbol("st+get-original-param-types");
		public static SymbolAtom PName = SymbolTable.getSymbol("p-name");
		public static SymbolAtom TranslateParams = SymbolTable.getSymbol("translate-params");
		/// <summary>
		/// PercentAssign holds "%=", while PercentPlusAssign and PercentMinusAssign hold "%+=" and
		/// "%-=".
		/// </summary>
		public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
		/// <summary>
		/// GlobalSender is the last field initialized, so its getSymbol call runs after all the
		/// others.
		/// </summary>
		public static SymbolAtom GlobalSender = SymbolTable.getSymbol("*global-sender*");
	}
}
