/*
 * Builds a fixed catalog of symbol atoms when the type initializes, so other code can reach each
 * atom through a named static field instead of a string. Every field is a public static SymbolAtom
 * set by one call to SymbolTable.getSymbol with a constant name, and the class holds no other
 * state and no methods. C# runs these initializers in declaration order, no later than the first
 * access to any of the fields, and no initializer reads another field. The strings follow several
 * spellings: a % prefix, a $ prefix, *earmuffs* in the Lisp style for global variables, a trailing
 * ? in the predicate style, and -> in conversion names.
 */
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	/// <summary>
	/// Every member is a static field. The class is not marked static, so it can still be
	/// instantiated or subclassed, but an instance carries no data of its own. If any getSymbol
	/// call below throws, the whole type fails to initialize, and every later access to any field
	/// throws TypeInitializationException rather than the original error.
	/// </summary>
	public class SymbolCatalog
	{
		/// <summary>
		/// None of these fields is readonly, so an assignment anywhere in the program changes the
		/// atom that every reader of that field sees. This field pairs with RightSide further down;
		/// the two names differ in style, so search by the string when looking for the pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		
		/// <summary>
		/// The -&gt; names read from source to result. The same spelling appears in StringToSymbol,
		/// NumberToString, IntegerToChar, StringToNumbers and TargetTypeToCastFunction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbol->string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->symbol");
		
		/// <summary>
		/// "stats" is a different symbol from "stat", "statement", "statements", "rest-stat" and
		/// "first-stat", which all have their own fields. Picking the wrong one of these
		/// near-identical fields yields a different atom, even though no compile error results.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
		
		/// <summary>
		/// The operator-style strings in this catalog start with a single %. Examples are "%dot",
		/// "%+", "%==" and "%call". The field names usually end in Operator, but not always. Check
		/// the string and not the suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
		
		/// <summary>
		/// The add-handlers family has several separate symbols. This one has a -vb7 variant, and
		/// there are also "*add-handlers-info*" with earmuffs, "handlers-info",
		/// "apply-add-handlers-info" and two angle-bracketed env names. Each is a distinct string,
		/// so each is its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectAddHandlersInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-add-handlers-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		
		/// <summary>
		/// "%!=" pairs with "%==" in EqualOperator. The predicate "equal?" in IsEqual has no %
		/// prefix and is another symbol again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");
		
		/// <summary>
		/// The field name capitalizes each hyphen-separated part of "cabstract-getsecondname" only
		/// in part. "getsecondname" has no hyphens in the string, so search by the string rather
		/// than by the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CabstractGetSecondName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cabstract-getsecondname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeValueOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%type-value");
		
		/// <summary>
		/// "do-profiling?" has no earmuffs. The earmuffed "*is-profiling?*" in IsProfiling and
		/// "*is-profiling-environments?*" are separate symbols, so a change to one profiling name
		/// does not carry over to the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoProfiling = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-profiling?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExpPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-exp?");
		
		/// <summary>
		/// "str" is not "string". StringType holds "string", IsString holds "string?" and
		/// StringAppend holds "string-append", and each of these is its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		
		/// <summary>
		/// The catalog holds "*target-language*" here and the two plain target names "vb7" in
		/// Vb7Target and "csharp" in CSharpTarget. Nothing in this class links those three fields
		/// to one another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetLanguage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*target-language*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7Target = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb7");
		
		/// <summary>
		/// "%+" here and the bare "+" in PlusSymbol are two different strings, and so are two
		/// separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassifyStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classify-statements");
		
		/// <summary>
		/// The shift symbols are "%&lt;&lt;" here, "%&gt;&gt;" below, and the unsigned
		/// "%&gt;&gt;&gt;" in UnsignedShiftRightOperator. The only difference between the last two
		/// is one extra &gt;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftLeftOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<<");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftRightOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>>");
		
		/// <summary>
		/// Renaming uses three symbols: "*renaming-table*" here, "rename-if-needed" in
		/// RenameIfNeeded and "renamed-name" in RenamedName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingEnvironments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling-environments?*");
		
		/// <summary>
		/// The label symbols are "*label-index*" here, "get-new-label" in GetNewLabel and
		/// "new-label" in NewLabel. Only this one is earmuffed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*label-index*");
		
		/// <summary>
		/// "$id" and "%id" in IdOperator differ only in their prefix character, and each has its
		/// own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
		
		/// <summary>
		/// Each bitwise operator has a plain form and a form ending in =. For example, "%bit-or" is
		/// here and "%bit-or=" is in BitOrAssignOperator. The same holds for xor and and.
		/// "%bit-not" has only a plain form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-or");
		
		/// <summary>
		/// The primitive-type strings carry a % prefix: "%short", "%double", "%char", "%byte",
		/// "%sbyte", "%long" and "%float". IntegerType is the exception, because it holds the bare
		/// "integer". "%integer" sits in IntegerOperator and "$integer" in IntegerMarker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXorAssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-xor=");
		
		/// <summary>
		/// "%true" here pairs with "%false" in FalseValue. Both use the % prefix, not the $ prefix
		/// of the marker fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
		
		/// <summary>
		/// This string starts with $. The related GeneratedCastCs holds "%generated-cast-cs", which
		/// starts with %, so the two are not the same name with a suffix added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratedCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$generated-cast");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteDebug = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-debug");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHandlersInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*add-handlers-info*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operation");
		
		/// <summary>
		/// The strings "p0" to "p7" are spread across the file in no numeric order: p0, p5, p6, p7,
		/// p1, p2, p3, p4. A bare "p" is in ParamP, and "params" is in Params. Search for every one
		/// before you add or rename one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p0");
		
		/// <summary>
		/// "*inside-function*" and "*inside-interface*" are both earmuffed and declared next to
		/// each other. This class does not set or hold their values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-function*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-interface*");
		
		/// <summary>
		/// Fields ending in Keyword hold bare names with no prefix: "ref", "operator", "event",
		/// "type", "name" and "field".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		
		/// <summary>
		/// The string begins with "st+", which the field name leaves out, so a search for
		/// "is-activex" alone finds the string only as a substring.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-activex");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
		
		/// <summary>
		/// "s1" to "s4" are declared in the order s1, s2, s4, s3, far apart from each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slot1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		
		/// <summary>
		/// The $ here sits inside the name, so this is not one of the $-prefixed marker strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForDollarChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-$-char");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-warning");
		
		/// <summary>
		/// The block-related symbols are all distinct. They are "start-block" here, "finish-block",
		/// "block", "%temp-block", "$block" and "put-block-statement". Their prefixes range over
		/// none, % and $.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-block");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-label");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-elements");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NonDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-declarations");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleLastName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("double-last-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutBlockStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-block-statement");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfileBlockName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profile-block-name");
		
		/// <summary>
		/// "octdigit" has no hyphen. The octal and hex operator strings "%char-oct" and
		/// "%hex-value" are separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctDigit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("octdigit");
		
		/// <summary>
		/// The type-role names "target-type", "source-type", "same-type", "cast-type", "old-type",
		/// "new-type" and "force-type" are all hyphenated and have no prefix. They are not the
		/// %-prefixed primitive-type strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("same-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Zeros = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("zeros");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p7");
		
		/// <summary>
		/// "%dummy-type" and "%null-type" in NullType share the % prefix used by the primitive-type
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DummyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dummy-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastFunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-function-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetTypeToCastFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type->cast-function");
		
		/// <summary>
		/// "%out-param" and "%param" in ParamOperator are two symbols. Neither one is the bare "p"
		/// or "params".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutParamOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%out-param");
		
		/// <summary>
		/// The numbered pairs exp-type1/exp1 and exp-type2/exp2 are declared in an interleaved
		/// order. "exp" on its own is in Exp.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpType1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareTempVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-label");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperatorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operator");
		
		/// <summary>
		/// The three &gt; characters set this string apart from ShiftRightOperator's "%&gt;&gt;". A
		/// typo here would quietly fetch a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnsignedShiftRightOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>>>");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slot2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NonArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-array-type");
		
		/// <summary>
		/// The word array appears under three prefixes: "&amp;array" here, "%array" in
		/// ArrayOperator and "$array-modifier" in ArrayModifierMarker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayAmpersand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		
		/// <summary>
		/// The new-related strings are "dotnet-new-expression", "solve-new-as-stat", "new-exp",
		/// "%new", "new-var", "new-var-name", "get-new-var" and "new-name". Each is a separate
		/// field, so the field name is the only handle callers share.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetNewExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-new-expression");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetAddNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-add-names");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveNewAsStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-new-as-stat");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-exp");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");
		
		/// <summary>
		/// Unlike the other comparison and arithmetic strings, "&gt;" carries no % prefix. "+" and
		/// "-&gt;" are also bare, in PlusSymbol and ArrowSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		
		/// <summary>
		/// "wrong-statement" pairs in name with "correct-statement" in CorrectStatement, which is
		/// declared much further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrongStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrong-statement");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectAddHandlersInfoVb7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-add-handlers-info-vb7");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		
		/// <summary>
		/// "meth1" and "meth2" are declared on either side of HandlesOperator, not next to each
		/// other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Meth1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("meth1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%handles");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Meth2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("meth2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
		
		/// <summary>
		/// The string is "ewis?", with a trailing s. The related DeleteEwiStats and EwiContents use
		/// "ewi" without it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewis?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-stat");
		
		/// <summary>
		/// "*statements-control*" is earmuffed, unlike the plain "statements" in Statements.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		
		/// <summary>
		/// The string is a % prefix followed by a literal %, giving "%%". It differs from the
		/// "%div" and "%/" strings in DivOperator and DivideOperator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%%");
		
		/// <summary>
		/// "partial-list", "rest-outers" and "outer1" are declared next to each other. "rest",
		/// "rest-elements" and "rest-stat" are other rest- symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("partial-list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestOuters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-outers");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Outer1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outer1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSupportClassname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Block = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSharpTarget = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("csharp");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratedCastCs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%generated-cast-cs");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correct-statement");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		
		/// <summary>
		/// The string is spelled "logm-", which the field name leaves out, and it ends in a number.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogInvalidStat1002 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-invalid-stat-1002");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$block");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitNotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-not");
		
		/// <summary>
		/// The predicate strings "integer?", "number?" and "string?" end in ? and have no prefix.
		/// The earmuffed strings such as "*is-profiling?*" also end in ?.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		
		/// <summary>
		/// "$fields-decl" here, "%fields-decl" in FieldsDeclOperator and the singular "%field-decl"
		/// in FieldDeclOperator are three different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$fields-decl");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
		
		/// <summary>
		/// Access and modifier markers use the $ prefix: "$array-modifier", "$default-access",
		/// "$private", "$protected" and "$public".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayModifierMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array-modifier");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXorOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-xor");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slot4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-expression");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerToChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer->char");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppIdentity = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-identity");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryToContractOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-to-contract-operation");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDefaultModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-default-modifier");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		
		/// <summary>
		/// The angle brackets are part of the name. "...-env1" is in ApplyAddHandlersVb7Env1
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyAddHandlersVb7Env2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<apply-add-handlers-vb7-env2>");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlersInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handlers-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValueOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%hex-value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharOctOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char-oct");
		
		/// <summary>
		/// This class groups no markers together, so "$default-access" and the three named access
		/// markers are separate fields that are each looked up on their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultAccessMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$default-access");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$private");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$protected");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
		
		/// <summary>
		/// "%div" here and "%/" in DivideOperator are separate symbols, even though both field
		/// names refer to division.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%div");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-needed");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$public");
		
		/// <summary>
		/// "mods" and "modifiers" in Modifiers are different strings. "add-default-modifier" is a
		/// third, in AddDefaultModifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Profiler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*profiler*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		
		/// <summary>
		/// "function-params-chars" and "functor-chars" end in -chars. "functor" on its own is in
		/// Functor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionParamsChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-params-chars");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor-chars");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeleteEwiStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delete-ewi-stats");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfiling = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling?*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profiler-result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-and");
		
		/// <summary>
		/// Here ? follows the % prefix as the whole operator, so this is not a predicate-style
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
		
		/// <summary>
		/// "%and" and "%or" hold no bit- part. The bitwise forms are the separate "%bit-and" and
		/// "%bit-or" fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%or");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextClassification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context-classification");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndAssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-and=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumbers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->numbers");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrAssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-or=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MulOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBasicType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-basic-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Trans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slot3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyAddHandlersVb7Env1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<apply-add-handlers-vb7-env1>");
		
		/// <summary>
		/// "%call" here, "$call" in CallMarker and the unprefixed, unhyphenated "callxoperator" in
		/// CallXOperator are three distinct symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwiContents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-contents");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-stat");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructEnclosingInstancesList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("construct-enclosing-instances-list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SbyteType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sbyte");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FloatType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
		
		/// <summary>
		/// "map-cast", "map-segment" and the plain "segment" are declared near each other but are
		/// looked up on their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyAddHandlersInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-add-handlers-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wd");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDeclOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDeclOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keyword-in-conflict?");
		
		/// <summary>
		/// "gethash" has no hyphen, unlike most function-style names here such as "get-handle" and
		/// "get-basic-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		
		/// <summary>
		/// The strings are all lowercase ("supp-tobytearray", "supp-tosbytearray",
		/// "supp-identity"). The field names add capitals that do not appear in the strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppToByteArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tobytearray");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppToSByteArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tosbytearray");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var");
		
		/// <summary>
		/// The field is called GetTypeOf but the string is "get-type". Search by the string when
		/// you trace where this symbol is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeOf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-primitive-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		
		/// <summary>
		/// The bare "-&gt;" here is a complete symbol and not part of a conversion name such as
		/// "symbol-&gt;string".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
	}
	
}
