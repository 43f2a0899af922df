/*
 * Builds a catalog of symbol atoms for the rule code. Each one comes from passing a string literal
 * to SymbolTable.getSymbol in a static field initializer of SymbolCatalog. Callers read the public
 * static fields instead of repeating the lookup text, so the literal here is the single argument
 * that picks each field's symbol; the field name plays no part in the lookup. No initializer reads
 * another field of this class, so none depends on an earlier one having run. They all run, in
 * declaration order, before the first access to any static field of the class.
 */
namespace Zenletia.JLCA.LogicRules
{
	using Symbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

	using System;



	
	/// <summary>
	/// The class is not static but has no instance members, so an instance carries nothing; all use
	/// goes through the static fields. There is no static constructor, so the runtime may run the
	/// initializers at any point before the first static field access, and SymbolTable must be
	/// ready to answer getSymbol by then. If any one getSymbol call throws, the type fails to
	/// initialize, and every later access to any field here throws TypeInitializationException, not
	/// just access to the failing one.
	/// </summary>
	public class SymbolCatalog
	{
		/// <summary>
		/// Each initializer calls getSymbol exactly once for its own string, top to bottom in the
		/// order written. Adding a field means adding one more call to that sequence during type
		/// initialization.
		/// </summary>
		public static Symbol LeftSide = SymbolTable.getSymbol("left-side");
		/// <summary>
		/// The fields are public static but not readonly. An assignment to one from any code
		/// replaces the symbol seen by every later reader of that field for the rest of the
		/// process.
		/// </summary>
		public static Symbol GetRightSide = SymbolTable.getSymbol("get-right-side");
		public static Symbol GetWholeRightSide = SymbolTable.getSymbol("get-whole-right-side");
		public static Symbol Stats = SymbolTable.getSymbol("stats");
		/// <summary>
		/// "%id" here and "$id" under DollarId differ only in their first character. They are
		/// separate strings passed to separate calls, so swapping the two fields at a use site
		/// swaps which symbol the rule sees.
		/// </summary>
		public static Symbol PercentId = SymbolTable.getSymbol("%id");
		/// <summary>
		/// "%dot" pairs with "$dot" under DollarDot the same way. The prefix character is part of
		/// the text passed to getSymbol.
		/// </summary>
		public static Symbol PercentDot = SymbolTable.getSymbol("%dot");
		public static Symbol DollarThis = SymbolTable.getSymbol("$this");
		/// <summary>
		/// The text starts with two dollar signs, as do "$$inits" and "$$update". DollarModifiers
		/// and DollarInits show only one Dollar in their names while DollarDollarUpdate shows both,
		/// so check the string rather than the field name.
		/// </summary>
		public static Symbol DollarModifiers = SymbolTable.getSymbol("$$modifiers");
		/// <summary>
		/// The text is just "wd"; the Symbol suffix on the field name is not part of it. S1Symbol,
		/// S2Symbol, NSymbol, XSymbol, YSymbol and TlSymbol follow the same pattern.
		/// </summary>
		public static Symbol WdSymbol = SymbolTable.getSymbol("wd");
		/// <summary>
		/// The slash and star are ordinary characters inside the string literal, not a comment
		/// opener. The text must stay within the quotes when edited.
		/// </summary>
		public static Symbol PercentCommentOpen = SymbolTable.getSymbol("%/*");
		public static Symbol EqualPredicate = SymbolTable.getSymbol("equal?");
		/// <summary>
		/// This field holds "*current-class*" with asterisks. CurrentClass near the end holds
		/// "current-class" without them, and CurrentClassRef and CurrentClassName keep the
		/// asterisks. These are four different strings, so the fields are not interchangeable.
		/// </summary>
		public static Symbol CurrentClassSymbol = SymbolTable.getSymbol("*current-class*");
		/// <summary>
		/// "%variable" and "%var" under PercentVar are different strings. Despite the similar names
		/// they are separate lookups.
		/// </summary>
		public static Symbol PercentVariable = SymbolTable.getSymbol("%variable");
		public static Symbol ConstructorParams = SymbolTable.getSymbol("*constructor-params*");
		public static Symbol PercentVar = SymbolTable.getSymbol("%var");
		public static Symbol PercentSeq = SymbolTable.getSymbol("%seq");
		public static Symbol Temp = SymbolTable.getSymbol("temp");
		/// <summary>
		/// "%=" pairs with "$=" under DollarAssign. Only the leading character differs.
		/// </summary>
		public static Symbol PercentAssign = SymbolTable.getSymbol("%=");
		public static Symbol Trans = SymbolTable.getSymbol("trans");
		/// <summary>
		/// Unlike InsideInterface and InsideFunction, this text has no surrounding asterisks.
		/// TempInsideVisualClass is a further, separate string with a "temp-" prefix.
		/// </summary>
		public static Symbol InsideVisualClass = SymbolTable.getSymbol("inside-visual-class");
		/// <summary>
		/// "n-dims" is one of several close strings: "n-dimensions", "dimensions", "extra-dims" and
		/// "n-extra-dimensions" are all separate fields. Pick by the exact text needed.
		/// </summary>
		public static Symbol NDims = SymbolTable.getSymbol("n-dims");
		public static Symbol InitNewBlock = SymbolTable.getSymbol("init-new-block");
		public static Symbol GetHandle = SymbolTable.getSymbol("get-handle");
		/// <summary>
		/// "st+is-from-user?" differs from "is-from-user?" under IsFromUser and from "from-user?"
		/// under FromUserPredicate. These are three separate lookups.
		/// </summary>
		public static Symbol StIsFromUser = SymbolTable.getSymbol("st+is-from-user?");
		public static Symbol CloseBlock = SymbolTable.getSymbol("close-block");
		/// <summary>
		/// "st+get-type" is distinct from "get-type" under GetTypeSymbol and "get-exp-type" under
		/// GetExpType. The "st+" prefix is part of the text.
		/// </summary>
		public static Symbol StGetType = SymbolTable.getSymbol("st+get-type");
		public static Symbol DollarClassDecl = SymbolTable.getSymbol("$class-decl");
		public static Symbol DollarDot = SymbolTable.getSymbol("$dot");
		public static Symbol PackageName = SymbolTable.getSymbol("package-name");
		public static Symbol CurrentClassRef = SymbolTable.getSymbol("*current-class-ref*");
		public static Symbol AppendNames = SymbolTable.getSymbol("append-names");
		public static Symbol StGetPackageHandle = SymbolTable.getSymbol("st+get-package-handle");
		/// <summary>
		/// "*inside-function*" and "temp-inside-func" under TempInsideFunc are separate strings.
		/// The second is neither wrapped in asterisks nor spelled out in full.
		/// </summary>
		public static Symbol InsideFunction = SymbolTable.getSymbol("*inside-function*");
		public static Symbol InsideInterface = SymbolTable.getSymbol("*inside-interface*");
		public static Symbol RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		public static Symbol StIsActivex = SymbolTable.getSymbol("st+is-activex");
		public static Symbol S1Symbol = SymbolTable.getSymbol("s1");
		public static Symbol StaticBlocks = SymbolTable.getSymbol("*static-blocks*");
		public static Symbol InstanceBlocks = SymbolTable.getSymbol("*instance-blocks*");
		public static Symbol SetContextClassification = SymbolTable.getSymbol("set-context-classification");
		public static Symbol CallbackChanged = SymbolTable.getSymbol("*callback-changed*");
		public static Symbol NName = SymbolTable.getSymbol("n-name");
		/// <summary>
		/// The leading "&gt;&gt;" is part of the lookup text. WithoutMapOpt holds the separate
		/// string "without-map-opt".
		/// </summary>
		public static Symbol WithoutMapShift = SymbolTable.getSymbol(">>without-map");
		public static Symbol DollarSuper = SymbolTable.getSymbol("$super");
		public static Symbol Result = SymbolTable.getSymbol("result");
		public static Symbol DollarNewArray = SymbolTable.getSymbol("$new-array");
		/// <summary>
		/// The braces and dollar sign are literal characters. The literal has no $ before its
		/// opening quote, so C# does not treat it as an interpolated string. The same holds for
		/// "%{}" under PercentBraces.
		/// </summary>
		public static Symbol DollarBraces = SymbolTable.getSymbol("${}");
		public static Symbol IdNameCorrection = SymbolTable.getSymbol("id-name-correction");
		public static Symbol Epair = SymbolTable.getSymbol("epair");
		public static Symbol CalcEnclosingInstanceList = SymbolTable.getSymbol("calc-enclosing-instance-list");
		public static Symbol DollarFieldDecl = SymbolTable.getSymbol("$field-decl");
		public static Symbol S2Symbol = SymbolTable.getSymbol("s2");
		public static Symbol CompleteName = SymbolTable.getSymbol("complete-name");
		public static Symbol StIsInScope = SymbolTable.getSymbol("st+is-in-scope");
		public static Symbol DollarFor = SymbolTable.getSymbol("$for");
		public static Symbol ApplyChanges = SymbolTable.getSymbol("apply-changes");
		public static Symbol InterfaceInit = SymbolTable.getSymbol("*interface-init*");
		public static Symbol PercentIs = SymbolTable.getSymbol("%is");
		public static Symbol NExtraDimensions = SymbolTable.getSymbol("n-extra-dimensions");
		/// <summary>
		/// Operator-like strings such as "-&gt;", "-" and "+" are looked up the same way as word
		/// strings. Each field holds whatever getSymbol returns for those characters.
		/// </summary>
		public static Symbol Arrow = SymbolTable.getSymbol("->");
		public static Symbol NSymbol = SymbolTable.getSymbol("n");
		public static Symbol NewName = SymbolTable.getSymbol("new-name");
		public static Symbol Minus = SymbolTable.getSymbol("-");
		public static Symbol Plus = SymbolTable.getSymbol("+");
		/// <summary>
		/// "mt+last-map-status" and "mt+map" under MtMap share only the "mt+" prefix.
		/// </summary>
		public static Symbol MtLastMapStatus = SymbolTable.getSymbol("mt+last-map-status");
		public static Symbol ExtraDims = SymbolTable.getSymbol("extra-dims");
		public static Symbol GetRedim = SymbolTable.getSymbol("get-redim");
		public static Symbol LastClass = SymbolTable.getSymbol("last-class");
		public static Symbol FirstMag = SymbolTable.getSymbol("first-mag");
		public static Symbol Elems = SymbolTable.getSymbol("elems");
		public static Symbol ResultStat = SymbolTable.getSymbol("result-stat");
		/// <summary>
		/// "st+is-final?" ends in a question mark, but "st+is-static", "st+is-interface" and
		/// "st+is-activex" do not. The marks are not uniform across the "st+" strings, so copy each
		/// text exactly.
		/// </summary>
		public static Symbol StIsFinal = SymbolTable.getSymbol("st+is-final?");
		public static Symbol GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		public static Symbol AddPostStats = SymbolTable.getSymbol("add-post-stats");
		public static Symbol StGetMethodHandle = SymbolTable.getSymbol("st+get-method-handle");
		public static Symbol StGetConstructorHandle = SymbolTable.getSymbol("st+get-constructor-handle");
		public static Symbol InsertParam = SymbolTable.getSymbol("insert-param");
		/// <summary>
		/// This text has no asterisks, while InsideFlowControlStatement holds
		/// "*inside-flow-control-statement*" with them. The two fields look up different strings.
		/// </summary>
		public static Symbol OldInsideFlowControlStatement = SymbolTable.getSymbol("old-inside-flow-control-statement");
		public static Symbol ParserGarbage = SymbolTable.getSymbol("parser-garbage");
		public static Symbol IsJspClass = SymbolTable.getSymbol("*is-jsp-class*");
		public static Symbol RenameIfNeeded = SymbolTable.getSymbol("rename-if-needed");
		public static Symbol Params = SymbolTable.getSymbol("params");
		public static Symbol MethodName = SymbolTable.getSymbol("method-name");
		public static Symbol StatementsControl = SymbolTable.getSymbol("*statements-control*");
		public static Symbol ComMsDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
		public static Symbol GetExpType = SymbolTable.getSymbol("get-exp-type");
		/// <summary>
		/// "id" stands alone here. "id-name", "new-id-name" and "id-name-correction" are separate
		/// fields with longer strings.
		/// </summary>
		public static Symbol Id = SymbolTable.getSymbol("id");
		public static Symbol Magnitudes = SymbolTable.getSymbol("magnitudes");
		public static Symbol Rest = SymbolTable.getSymbol("rest");
		public static Symbol StGetClassPackage = SymbolTable.getSymbol("st+get-class-package");
		public static Symbol DollarInits = SymbolTable.getSymbol("$$inits");
		public static Symbol CSharp = SymbolTable.getSymbol("csharp");
		public static Symbol StringPredicate = SymbolTable.getSymbol("string?");
		public static Symbol DollarBlock = SymbolTable.getSymbol("$block");
		public static Symbol CompleteLeftSide = SymbolTable.getSymbol("complete-left-side");
		public static Symbol ComMsWfcCoreComponentHandle = SymbolTable.getSymbol("com-ms-wfc-core-component-handle");
		public static Symbol NotMap = SymbolTable.getSymbol("not-map");
		public static Symbol StringEqualPredicate = SymbolTable.getSymbol("string=?");
		public static Symbol StGetVarHandle = SymbolTable.getSymbol("st+get-var-handle");
		public static Symbol CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
		public static Symbol StringAppend = SymbolTable.getSymbol("string-append");
		public static Symbol DollarFieldsDecl = SymbolTable.getSymbol("$fields-decl");
		/// <summary>
		/// The text begins "logm-", although the field name starts with Log. The trailing digits
		/// are part of the string and must be kept exactly for the lookup to use the same text.
		/// LogThisAccessNotSup1020 and LogInitExpMoved1005 follow the same form.
		/// </summary>
		public static Symbol LogInnerClassThisNotSup1021 = SymbolTable.getSymbol("logm-inner-class-this-not-sup-1021");
		public static Symbol Self = SymbolTable.getSymbol("self");
		public static Symbol NewHandle = SymbolTable.getSymbol("new-handle");
		public static Symbol InnerClassStack = SymbolTable.getSymbol("*inner-class-stack*");
		public static Symbol InnerClassStackComplete = SymbolTable.getSymbol("*inner-class-stack-complete*");
		public static Symbol Type = SymbolTable.getSymbol("type");
		public static Symbol AType = SymbolTable.getSymbol("a-type");
		public static Symbol DollarArrayModifier = SymbolTable.getSymbol("$array-modifier");
		public static Symbol TypeName = SymbolTable.getSymbol("type-name");
		public static Symbol PrintWarning = SymbolTable.getSymbol("print-warning");
		public static Symbol Value = SymbolTable.getSymbol("value");
		public static Symbol StGetTypeHandle = SymbolTable.getSymbol("st+get-type-handle");
		public static Symbol Dimensions = SymbolTable.getSymbol("dimensions");
		public static Symbol VjExpression = SymbolTable.getSymbol("vj-expression");
		public static Symbol InsideStaticScope = SymbolTable.getSymbol("*inside-static-scope*");
		/// <summary>
		/// The text is one run of letters with no hyphens. "gethash" under GetHash and
		/// "dotclasstype" under DotClassType are the same, unlike most hyphenated strings here.
		/// </summary>
		public static Symbol CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static Symbol JspFilename = SymbolTable.getSymbol("jsp-filename");
		public static Symbol YSymbol = SymbolTable.getSymbol("y");
		public static Symbol ExpressionName = SymbolTable.getSymbol("expression-name");
		public static Symbol ConstructorName = SymbolTable.getSymbol("constructor-name");
		/// <summary>
		/// Strings ending in "?", such as "null?", "string?", "equal?" and "string=?", carry that
		/// mark as part of the text. Fields named with Predicate do not always match this, as
		/// IsFromUser also holds a "?" text.
		/// </summary>
		public static Symbol NullPredicate = SymbolTable.getSymbol("null?");
		public static Symbol StIsInInterface = SymbolTable.getSymbol("st+is-in-interface");
		public static Symbol StInherits = SymbolTable.getSymbol("st+inherits?");
		public static Symbol NoWarning = SymbolTable.getSymbol("no-warning");
		public static Symbol GetNewVar = SymbolTable.getSymbol("get-new-var");
		public static Symbol DollarBoolean = SymbolTable.getSymbol("$boolean");
		public static Symbol InsideFlowControlStatement = SymbolTable.getSymbol("*inside-flow-control-statement*");
		public static Symbol Expression = SymbolTable.getSymbol("expression");
		public static Symbol Values = SymbolTable.getSymbol("values");
		public static Symbol DollarQuestion = SymbolTable.getSymbol("$?");
		public static Symbol WithoutMapOpt = SymbolTable.getSymbol("without-map-opt");
		public static Symbol ForceType = SymbolTable.getSymbol("force-type");
		public static Symbol XSymbol = SymbolTable.getSymbol("x");
		public static Symbol Parent = SymbolTable.getSymbol("parent");
		public static Symbol Name = SymbolTable.getSymbol("name");
		public static Symbol DollarPrivate = SymbolTable.getSymbol("$private");
		public static Symbol VjReference = SymbolTable.getSymbol("vj-reference");
		public static Symbol VjNamesReference = SymbolTable.getSymbol("vj-names-reference");
		public static Symbol DollarByte = SymbolTable.getSymbol("$byte");
		public static Symbol DollarShort = SymbolTable.getSymbol("$short");
		public static Symbol DollarInteger = SymbolTable.getSymbol("$integer");
		public static Symbol DollarLong = SymbolTable.getSymbol("$long");
		public static Symbol CalcType = SymbolTable.getSymbol("calc-type");
		public static Symbol TranslateValue = SymbolTable.getSymbol("translate-value");
		/// <summary>
		/// This is the one text here that joins words with an underscore instead of a hyphen.
		/// </summary>
		public static Symbol DoesntFirst = SymbolTable.getSymbol("doesnt_first");
		public static Symbol Vals = SymbolTable.getSymbol("vals");
		public static Symbol PercentBraces = SymbolTable.getSymbol("%{}");
		public static Symbol PercentNewArray = SymbolTable.getSymbol("%new-array");
		public static Symbol Conditional = SymbolTable.getSymbol("conditional");
		public static Symbol TrueExpression = SymbolTable.getSymbol("true-expression");
		public static Symbol FalseExpression = SymbolTable.getSymbol("false-expression");
		public static Symbol TrueType = SymbolTable.getSymbol("true-type");
		public static Symbol FalseType = SymbolTable.getSymbol("false-type");
		public static Symbol TrueTypeHandle = SymbolTable.getSymbol("true-type-handle");
		public static Symbol FalseTypeHandle = SymbolTable.getSymbol("false-type-handle");
		public static Symbol PercentQuestion = SymbolTable.getSymbol("%?");
		public static Symbol Indexes = SymbolTable.getSymbol("indexes");
		public static Symbol Reference = SymbolTable.getSymbol("reference");
		/// <summary>
		/// "%array-access" pairs with "$array-access" under DollarArrayAccess. Likewise
		/// "%new-array" and "$new-array", and "%call" and "$call", each differ only in the first
		/// character.
		/// </summary>
		public static Symbol PercentArrayAccess = SymbolTable.getSymbol("%array-access");
		public static Symbol DollarArrayAccess = SymbolTable.getSymbol("$array-access");
		public static Symbol DelegateHandle = SymbolTable.getSymbol("delegate-handle");
		public static Symbol Handle = SymbolTable.getSymbol("handle");
		public static Symbol Path = SymbolTable.getSymbol("path");
		public static Symbol FromUserPredicate = SymbolTable.getSymbol("from-user?");
		public static Symbol ContextClassification = SymbolTable.getSymbol("context-classification");
		public static Symbol ParametersList = SymbolTable.getSymbol("parameters-list");
		public static Symbol CalcHandle = SymbolTable.getSymbol("calc-handle");
		public static Symbol GetPath = SymbolTable.getSymbol("get-path");
		public static Symbol StGetPath = SymbolTable.getSymbol("st+get-path");
		public static Symbol IsFromUser = SymbolTable.getSymbol("is-from-user?");
		public static Symbol SetParametersList = SymbolTable.getSymbol("set-parameters-list");
		public static Symbol VisualComponentPredicate = SymbolTable.getSymbol("visual-component?");
		public static Symbol IsVisualComponent = SymbolTable.getSymbol("is-visual-component?");
		public static Symbol DotNameCorrection = SymbolTable.getSymbol("dot-name-correction");
		public static Symbol AmbiguousName = SymbolTable.getSymbol("ambiguous-name");
		public static Symbol Clone = SymbolTable.getSymbol("clone");
		public static Symbol Classification = SymbolTable.getSymbol("classification");
		public static Symbol StGetAmbiguousHandle = SymbolTable.getSymbol("st+get-ambiguous-handle");
		public static Symbol ExpType = SymbolTable.getSymbol("exp-type");
		public static Symbol NewLeftSide = SymbolTable.getSymbol("new-left-side");
		public static Symbol StGetParentFromVar = SymbolTable.getSymbol("st+get-parent-from-var");
		public static Symbol MtMap = SymbolTable.getSymbol("mt+map");
		public static Symbol LeftSideHandle = SymbolTable.getSymbol("left-side-handle");
		public static Symbol IsStaticGetHandle = SymbolTable.getSymbol("is-static-get-handle");
		public static Symbol StIsStatic = SymbolTable.getSymbol("st+is-static");
		public static Symbol LeftSideTypeRef = SymbolTable.getSymbol("left-side-type-ref");
		public static Symbol ResultLeftSide = SymbolTable.getSymbol("result-left-side");
		public static Symbol PercentCall = SymbolTable.getSymbol("%call");
		public static Symbol PercentParam = SymbolTable.getSymbol("%param");
		public static Symbol ComplName = SymbolTable.getSymbol("compl-name");
		public static Symbol MapSegment = SymbolTable.getSymbol("map-segment");
		/// <summary>
		/// "segment-first", "segment-rest", "segment-length", "segment-includes?",
		/// "empty-segment?", "map-segment" and "segment" are seven separate strings. Each has its
		/// own field.
		/// </summary>
		public static Symbol SegmentFirst = SymbolTable.getSymbol("segment-first");
		public static Symbol SegmentRest = SymbolTable.getSymbol("segment-rest");
		public static Symbol EmptySegmentPredicate = SymbolTable.getSymbol("empty-segment?");
		public static Symbol GetParent = SymbolTable.getSymbol("get-parent");
		public static Symbol StIsInterface = SymbolTable.getSymbol("st+is-interface");
		public static Symbol SegmentIncludesPredicate = SymbolTable.getSymbol("segment-includes?");
		public static Symbol LogThisAccessNotSup1020 = SymbolTable.getSymbol("logm-this-access-not-sup-1020");
		public static Symbol ConstructEnclosingInstancesList = SymbolTable.getSymbol("construct-enclosing-instances-list");
		public static Symbol SetHandle = SymbolTable.getSymbol("set-handle");
		public static Symbol DotClassType = SymbolTable.getSymbol("dotclasstype");
		public static Symbol Segment = SymbolTable.getSymbol("segment");
		public static Symbol OuterClassName = SymbolTable.getSymbol("outer-class-name");
		public static Symbol EnclosingInstanceList = SymbolTable.getSymbol("enclosing-instance-list");
		public static Symbol SegmentLength = SymbolTable.getSymbol("segment-length");
		public static Symbol DollarId = SymbolTable.getSymbol("$id");
		public static Symbol OriginClassName = SymbolTable.getSymbol("origin-class-name");
		public static Symbol GeneralNameCorrection = SymbolTable.getSymbol("general-name-correction");
		public static Symbol GetEnclosingInstanceList = SymbolTable.getSymbol("get-enclosing-instance-list");
		public static Symbol CompleteJspName = SymbolTable.getSymbol("complete-jsp-name");
		public static Symbol Else = SymbolTable.getSymbol("else");
		public static Symbol NewIdName = SymbolTable.getSymbol("new-id-name");
		public static Symbol IdName = SymbolTable.getSymbol("id-name");
		public static Symbol TypeExp = SymbolTable.getSymbol("type-exp");
		public static Symbol UnnecessaryCreation = SymbolTable.getSymbol("unnecessary-creation");
		/// <summary>
		/// The text ends in the digit 2, which sets it apart from "post-statements" under
		/// PostStatements.
		/// </summary>
		public static Symbol PostStatements2 = SymbolTable.getSymbol("post-statements2");
		public static Symbol ReferenceType = SymbolTable.getSymbol("reference-type");
		public static Symbol StGetParent = SymbolTable.getSymbol("st+get-parent");
		public static Symbol DollarInstanceof = SymbolTable.getSymbol("$instanceof");
		public static Symbol TempInsideVisualClass = SymbolTable.getSymbol("temp-inside-visual-class");
		public static Symbol PercentNew = SymbolTable.getSymbol("%new");
		public static Symbol ArrayInit = SymbolTable.getSymbol("array-init");
		public static Symbol NewIndex = SymbolTable.getSymbol("new-index");
		public static Symbol TlSymbol = SymbolTable.getSymbol("tl");
		public static Symbol DollarLessThan = SymbolTable.getSymbol("$<");
		public static Symbol Magnitude1 = SymbolTable.getSymbol("magnitude1");
		public static Symbol DollarDollarUpdate = SymbolTable.getSymbol("$$update");
		/// <summary>
		/// "$pos++" includes the two plus signs in the lookup text. It is a different string from
		/// "+" under Plus.
		/// </summary>
		public static Symbol DollarPosIncrement = SymbolTable.getSymbol("$pos++");
		public static Symbol DollarAssign = SymbolTable.getSymbol("$=");
		public static Symbol ArrayRef = SymbolTable.getSymbol("array-ref");
		public static Symbol RestMagnitudes = SymbolTable.getSymbol("rest-magnitudes");
		public static Symbol LogInitExpMoved1005 = SymbolTable.getSymbol("logm-init-exp-moved-1005");
		public static Symbol StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
		/// <summary>
		/// "%redim" and "get-redim" under GetRedim are separate strings that share only the word.
		/// </summary>
		public static Symbol PercentRedim = SymbolTable.getSymbol("%redim");
		public static Symbol GetHash = SymbolTable.getSymbol("gethash");
		public static Symbol DollarArray = SymbolTable.getSymbol("$array");
		public static Symbol TempInsideFunc = SymbolTable.getSymbol("temp-inside-func");
		public static Symbol OuterLocalVars = SymbolTable.getSymbol("*outer-local-vars*");
		public static Symbol PostStatements = SymbolTable.getSymbol("post-statements");
		public static Symbol BlockNewArrays = SymbolTable.getSymbol("*block-new-arrays*");
		public static Symbol DollarCall = SymbolTable.getSymbol("$call");
		public static Symbol ArrayType = SymbolTable.getSymbol("array-type");
		public static Symbol NewVar = SymbolTable.getSymbol("new-var");
		public static Symbol GetTypeSymbol = SymbolTable.getSymbol("get-type");
		public static Symbol IntegralType = SymbolTable.getSymbol("integral-type");
		public static Symbol InitValues = SymbolTable.getSymbol("init-values");
		public static Symbol VjPrimitiveType = SymbolTable.getSymbol("vj-primitive-type");
		public static Symbol NDimensions = SymbolTable.getSymbol("n-dimensions");
		public static Symbol AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static Symbol CurrentClass = SymbolTable.getSymbol("current-class");
		public static Symbol GetLeftSide = SymbolTable.getSymbol("get-left-side");
		/// <summary>
		/// "st+get-type-handle-complete" extends "st+get-type-handle" under StGetTypeHandle. It is
		/// looked up separately and is not derived from that field.
		/// </summary>
		public static Symbol StGetTypeHandleComplete = SymbolTable.getSymbol("st+get-type-handle-complete");
	}
}
