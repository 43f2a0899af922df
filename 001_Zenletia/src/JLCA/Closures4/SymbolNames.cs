/*
 * Holds a fixed set of SymbolAtom values. Each value comes from one call to SymbolTable.getSymbol
 * with a literal text and is kept in a public static field of SymbolNames. A caller can read a
 * field instead of passing the same text to getSymbol itself, so each text appears in only one
 * place. The class has no static constructor, so the field initializers run in textual order at a
 * moment the runtime picks, before the first read of any static field. No initializer reads
 * another field, so the fields do not depend on one another.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Closures4 {
    /// <summary>
    /// All members are static, but the class is not, so `new SymbolNames()` compiles and gives an
    /// object with no state. If any getSymbol call in the initializers throws, the access fails
    /// with a TypeInitializationException. Every later read of any field of this class in the same
    /// application domain then fails the same way; the runtime does not retry the initializers.
    /// </summary>
    public class SymbolNames {
        /// <summary>
        /// Field names are built from the text: a leading "$" becomes Dollar, a leading "%" becomes
        /// Percent, and hyphenated words become PascalCase. For example, "$char-value" gives
        /// DollarCharValue here, and "%char-value" gives PercentCharValue at the end of the class.
        /// The fields are not readonly, so an assignment anywhere replaces the atom that every
        /// later reader sees.
        /// </summary>
        public static SymbolAtom DollarCharValue = SymbolTable.getSymbol("$char-value");
        public static SymbolAtom ReviewFloatCs = SymbolTable.getSymbol("review-float-cs");
        public static SymbolAtom FloatValue = SymbolTable.getSymbol("float-value");
        /// <summary>
        /// The "st+" prefix becomes St with the plus dropped, so "st+get-constructor-handle" gives
        /// StGetConstructorHandle. StGetParent and GetParent pass different texts, so they are
        /// separate fields with separate atoms.
        /// </summary>
        public static SymbolAtom StGetConstructorHandle = SymbolTable.getSymbol("st+get-constructor-handle");
        public static SymbolAtom FValue2 = SymbolTable.getSymbol("f-value2");
        /// <summary>
        /// "%null", "$null" and "null?" are three different texts, held by PercentNull, DollarNull
        /// and IsNull. Use the field whose text matches the one the calling code compares against.
        /// </summary>
        public static SymbolAtom PercentNull = SymbolTable.getSymbol("%null");
        public static SymbolAtom OctalUnsignedLowerLiteralWithOverflow = SymbolTable.getSymbol("octal-unsigned-lower-literal-with-overflow");
        /// <summary>
        /// Trailing digits in the text stay in the field name as written, so "...-different-1173"
        /// gives ...Different1173. The digits belong to the text, so changing them there asks
        /// getSymbol for a different atom.
        /// </summary>
        public static SymbolAtom LogmHexadecimalLiteralDifferent1173 = SymbolTable.getSymbol("logm-hexadecimal-literal-different-1173");
        /// <summary>
        /// A trailing "?" becomes an Is prefix here, but not everywhere. "st+inherits?" gives
        /// StInherits, "l-postfix?" gives LPostfix and "segment-includes?" gives SegmentIncludes,
        /// all dropping the mark with no prefix. The field name alone does not show whether the
        /// text ends in "?".
        /// </summary>
        public static SymbolAtom IsOctalUnsignedLiteralWithOverflow = SymbolTable.getSymbol("is-octal-unsigned-literal-with-overflow?");
        public static SymbolAtom LogmUnsignedLongDetected1175 = SymbolTable.getSymbol("logm-unsigned-long-detected-1175");
        public static SymbolAtom PercentOctValue = SymbolTable.getSymbol("%oct-value");
        public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
        public static SymbolAtom StIsFromUser = SymbolTable.getSymbol("st+is-from-user?");
        public static SymbolAtom HexadecimalUnsignedLowerLiteralWithOverflow = SymbolTable.getSymbol("hexadecimal-unsigned-lower-literal-with-overflow");
        public static SymbolAtom HexadecimalUnsignedHigherLiteralWithOverflow = SymbolTable.getSymbol("hexadecimal-unsigned-higher-literal-with-overflow");
        /// <summary>
        /// Inside this class body, the simple names Type, String and Char bind to these SymbolAtom
        /// fields in expressions, not to System.Type, System.String and System.Char. Static members
        /// of those system types must be reached through the keywords string and char or a
        /// qualified name such as System.Type. Type positions, such as the declared type of a
        /// local, still find the system types. Code outside reads SymbolNames.Type and so on with
        /// no clash.
        /// </summary>
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        public static SymbolAtom HexadecimalString = SymbolTable.getSymbol("hexadecimal-string");
        public static SymbolAtom PercentHexValue = SymbolTable.getSymbol("%hex-value");
        public static SymbolAtom E = SymbolTable.getSymbol("e");
        public static SymbolAtom PercentCharHex = SymbolTable.getSymbol("%char-hex");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom DollarCharHex = SymbolTable.getSymbol("$char-hex");
        public static SymbolAtom Letter = SymbolTable.getSymbol("letter");
        public static SymbolAtom GetParent = SymbolTable.getSymbol("get-parent");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom PercentParen = SymbolTable.getSymbol("%paren");
        public static SymbolAtom ParentRef = SymbolTable.getSymbol("parent-ref");
        public static SymbolAtom DollarTypedNumber = SymbolTable.getSymbol("$typed-number");
        public static SymbolAtom PercentGeneratedCastCs = SymbolTable.getSymbol("%generated-cast-cs");
        public static SymbolAtom LogmTypeCastingBetweenPrimitiveTypes1225 = SymbolTable.getSymbol("logm-type-casting-between-primitive-types-1225");
        public static SymbolAtom Tl = SymbolTable.getSymbol("tl");
        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
        public static SymbolAtom FirstChar1 = SymbolTable.getSymbol("first-char1");
        public static SymbolAtom LastChars1 = SymbolTable.getSymbol("last-chars1");
        public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
        public static SymbolAtom StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
        public static SymbolAtom WriteDebug = SymbolTable.getSymbol("write-debug");
        public static SymbolAtom Chars1 = SymbolTable.getSymbol("chars1");
        public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
        public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
        public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
        public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
        public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
        public static SymbolAtom Dims = SymbolTable.getSymbol("dims");
        /// <summary>
        /// The new modifier is needed because object already has a GetType method. With this field
        /// in place, member lookup on an expression of type SymbolNames finds the field and drops
        /// the inherited method. Calling GetType() on such an expression therefore fails to compile
        /// unless it is first cast to object.
        /// </summary>
        public static new SymbolAtom GetType = SymbolTable.getSymbol("get-type");
        /// <summary>
        /// A text ending "=?" gives Equals with no Is prefix, and "&gt;=?", "&gt;?", "&lt;?" and
        /// "&lt;=?" give GreaterOrEqual, Greater, Less and LessOrEqual. Compare IsEqual, whose text
        /// is "equal?" with no "=" sign, and Equal, whose text is the bare "=".
        /// </summary>
        public static SymbolAtom NumericStringCiEquals = SymbolTable.getSymbol("numeric-string-ci=?");
        public static SymbolAtom DollarNullType = SymbolTable.getSymbol("$null-type");
        public static SymbolAtom NumericStringCiGreaterOrEqual = SymbolTable.getSymbol("numeric-string-ci>=?");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        /// <summary>
        /// Asterisks around the text are dropped from the name, so "*current-class*" gives
        /// CurrentClass. "*current-class-ref*" and "*current-class-name*" give CurrentClassRef and
        /// CurrentClassName, each a separate atom. "*target-language*" and "*statements-control*"
        /// follow the same rule.
        /// </summary>
        public static SymbolAtom CurrentClass = SymbolTable.getSymbol("*current-class*");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom IsOctalExpression = SymbolTable.getSymbol("is-octal-expression?");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom DollarFloatValue = SymbolTable.getSymbol("$float-value");
        public static SymbolAtom StGetParent = SymbolTable.getSymbol("st+get-parent");
        public static SymbolAtom Wd = SymbolTable.getSymbol("wd");
        public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
        public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
        public static SymbolAtom DoIdentityNormalization = SymbolTable.getSymbol("do-identity-normalization?");
        public static SymbolAtom PercentCast = SymbolTable.getSymbol("%cast");
        /// <summary>
        /// A one-letter word in the text becomes a single capital letter, so "a-type-handle" gives
        /// ATypeHandle. In the same way "a-type" gives AType and "true-a-type" gives TrueAType.
        /// </summary>
        public static SymbolAtom ATypeHandle = SymbolTable.getSymbol("a-type-handle");
        public static SymbolAtom HexadecimalUnsignedLowerLiteralWithDiffBhvr = SymbolTable.getSymbol("hexadecimal-unsigned-lower-literal-with-diff-bhvr");
        /// <summary>
        /// Operator texts get spelled-out names: "-" is Minus, "+" Plus, "*" Star, "=" Equal,
        /// "&gt;" Greater, "&gt;=" GreaterOrEqual, "&lt;=" LessOrEqual, "&lt;" Less and "&lt;&gt;"
        /// NotEqual. "$-" is a different text and has its own field, DollarMinus.
        /// </summary>
        public static SymbolAtom Minus = SymbolTable.getSymbol("-");
        public static SymbolAtom HexNumber = SymbolTable.getSymbol("hex-number");
        public static SymbolAtom Plus = SymbolTable.getSymbol("+");
        public static SymbolAtom TargetLanguage = SymbolTable.getSymbol("*target-language*");
        public static SymbolAtom Vb7 = SymbolTable.getSymbol("vb7");
        public static SymbolAtom IsInteger = SymbolTable.getSymbol("integer?");
        public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
        public static SymbolAtom Star = SymbolTable.getSymbol("*");
        public static SymbolAtom Equal = SymbolTable.getSymbol("=");
        public static SymbolAtom InternalType = SymbolTable.getSymbol("internal-type");
        public static SymbolAtom Greater = SymbolTable.getSymbol(">");
        public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
        public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("<=");
        public static SymbolAtom PrefixZero = SymbolTable.getSymbol("prefix-zero");
        public static SymbolAtom Less = SymbolTable.getSymbol("<");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Content = SymbolTable.getSymbol("content");
        public static SymbolAtom NotEqual = SymbolTable.getSymbol("<>");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom Remainder = SymbolTable.getSymbol("remainder");
        public static SymbolAtom Quotient = SymbolTable.getSymbol("quotient");
        /// <summary>
        /// The text "hexnumber" has no hyphen, so plain PascalCase would give HexNumber, which
        /// already holds "hex-number". The Word suffix keeps the two field names apart while their
        /// texts differ by the hyphen.
        /// </summary>
        public static SymbolAtom HexNumberWord = SymbolTable.getSymbol("hexnumber");
        public static SymbolAtom PercentCharLiteral = SymbolTable.getSymbol("%char-literal");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// FValue and FValue2 hold "f-value" and "f-value2". String1/String2, Chars1/Chars2,
        /// FirstChar1/FirstChar2 and Rest/Rest1/Rest2 have the same kind of ending. In each case
        /// the digit is part of the text passed to getSymbol, not something added only to the C#
        /// name.
        /// </summary>
        public static SymbolAtom FValue = SymbolTable.getSymbol("f-value");
        /// <summary>
        /// "%float-value", "$float-value" and "float-value" are three separate texts, held by
        /// PercentFloatValue, DollarFloatValue and FloatValue.
        /// </summary>
        public static SymbolAtom PercentFloatValue = SymbolTable.getSymbol("%float-value");
        public static SymbolAtom AppendNames = SymbolTable.getSymbol("append-names");
        public static SymbolAtom OctalUnsignedHigherLiteralWithOverflow = SymbolTable.getSymbol("octal-unsigned-higher-literal-with-overflow");
        public static SymbolAtom IdsVariableToken = SymbolTable.getSymbol("ids-variable-token");
        public static SymbolAtom OctalString = SymbolTable.getSymbol("octal-string");
        public static SymbolAtom TempPatchContract = SymbolTable.getSymbol("temp-patch-contract");
        public static SymbolAtom EnableInhibitRequests = SymbolTable.getSymbol("enable-inhibit-requests");
        public static SymbolAtom DecimalRepr = SymbolTable.getSymbol("decimal-repr");
        public static SymbolAtom StIsActivex = SymbolTable.getSymbol("st+is-activex");
        public static SymbolAtom IsHexadecimalUnsignedLiteralWithOverflow = SymbolTable.getSymbol("is-hexadecimal-unsigned-literal-with-overflow?");
        public static SymbolAtom MakeString = SymbolTable.getSymbol("make-string");
        public static SymbolAtom PercentCharOct = SymbolTable.getSymbol("%char-oct");
        public static SymbolAtom StringLength = SymbolTable.getSymbol("string-length");
        public static SymbolAtom DollarCharOct = SymbolTable.getSymbol("$char-oct");
        /// <summary>
        /// "-&gt;" inside a text becomes To, so "number-&gt;string" gives NumberToString and
        /// "string-&gt;number" gives StringToNumber. The bare text "-&gt;" is held by Arrow.
        /// </summary>
        public static SymbolAtom NumberToString = SymbolTable.getSymbol("number->string");
        public static SymbolAtom DollarSuper = SymbolTable.getSymbol("$super");
        public static SymbolAtom PercentTypeValue = SymbolTable.getSymbol("%type-value");
        public static SymbolAtom PercentNothing = SymbolTable.getSymbol("%nothing");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number");
        public static SymbolAtom String = SymbolTable.getSymbol("string");
        public static SymbolAtom VjConstantExpression = SymbolTable.getSymbol("vj-constant-expression");
        /// <summary>
        /// "char=?" and "char&gt;?" give CharEquals and CharGreater by the same suffix rule as the
        /// numeric-string comparisons.
        /// </summary>
        public static SymbolAtom CharEquals = SymbolTable.getSymbol("char=?");
        public static SymbolAtom CharGreater = SymbolTable.getSymbol("char>?");
        public static SymbolAtom SuppIdentity = SymbolTable.getSymbol("supp-identity");
        public static SymbolAtom Val = SymbolTable.getSymbol("val");
        public static SymbolAtom CharToInteger = SymbolTable.getSymbol("char->integer");
        public static SymbolAtom CharDowncase = SymbolTable.getSymbol("char-downcase");
        public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        public static SymbolAtom String2 = SymbolTable.getSymbol("string2");
        public static SymbolAtom ComMsWfcCoreEnumHandle = SymbolTable.getSymbol("com-ms-wfc-core-enum-handle");
        public static SymbolAtom ComMsDxmediaBehaviorHandle = SymbolTable.getSymbol("com-ms-dxmedia-behavior-handle");
        public static SymbolAtom DollarClassDecl = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
        public static SymbolAtom NumericExpression = SymbolTable.getSymbol("numeric-expression");
        public static SymbolAtom DollarMinus = SymbolTable.getSymbol("$-");
        public static SymbolAtom Char = SymbolTable.getSymbol("char");
        public static SymbolAtom NullType = SymbolTable.getSymbol("null-type");
        public static SymbolAtom Self = SymbolTable.getSymbol("self");
        public static SymbolAtom DollarInvalidNumber = SymbolTable.getSymbol("$invalid-number");
        public static SymbolAtom PercentFieldDecl = SymbolTable.getSymbol("%field-decl");
        public static SymbolAtom Call = SymbolTable.getSymbol("call");
        public static SymbolAtom GetExpType = SymbolTable.getSymbol("get-exp-type");
        public static SymbolAtom Csharp = SymbolTable.getSymbol("csharp");
        public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
        public static SymbolAtom VjReference = SymbolTable.getSymbol("vj-reference");
        public static SymbolAtom DollarByte = SymbolTable.getSymbol("$byte");
        public static SymbolAtom DollarShort = SymbolTable.getSymbol("$short");
        public static SymbolAtom DollarInteger = SymbolTable.getSymbol("$integer");
        public static SymbolAtom DollarLong = SymbolTable.getSymbol("$long");
        public static SymbolAtom CalcType = SymbolTable.getSymbol("calc-type");
        public static SymbolAtom PercentNewArray = SymbolTable.getSymbol("%new-array");
        public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
        public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
        public static SymbolAtom StInherits = SymbolTable.getSymbol("st+inherits?");
        public static SymbolAtom DisableInhibitRequests = SymbolTable.getSymbol("disable-inhibit-requests");
        public static SymbolAtom Handle = SymbolTable.getSymbol("handle");
        public static SymbolAtom Path = SymbolTable.getSymbol("path");
        /// <summary>
        /// "from-user?" and "is-from-user?" are different texts, held by FromUser and IsFromUser.
        /// The Is in IsFromUser comes from the text itself, and "st+is-from-user?" is a third
        /// field, StIsFromUser.
        /// </summary>
        public static SymbolAtom FromUser = SymbolTable.getSymbol("from-user?");
        public static SymbolAtom ContextClassification = SymbolTable.getSymbol("context-classification");
        public static SymbolAtom ParametersList = SymbolTable.getSymbol("parameters-list");
        public static SymbolAtom CalcHandle = SymbolTable.getSymbol("calc-handle");
        public static SymbolAtom GetPath = SymbolTable.getSymbol("get-path");
        public static SymbolAtom StGetPath = SymbolTable.getSymbol("st+get-path");
        public static SymbolAtom IsFromUser = SymbolTable.getSymbol("is-from-user?");
        public static SymbolAtom SetParametersList = SymbolTable.getSymbol("set-parameters-list");
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        public static SymbolAtom DollarExtends = SymbolTable.getSymbol("$extends");
        public static SymbolAtom Parent = SymbolTable.getSymbol("parent");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom OctNumber = SymbolTable.getSymbol("oct-number");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
        public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
        public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom DollarParenthesis = SymbolTable.getSymbol("$parenthesis");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom TypeExp = SymbolTable.getSymbol("type-exp");
        public static SymbolAtom CurrentClassRef = SymbolTable.getSymbol("*current-class-ref*");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Throw = SymbolTable.getSymbol("throw");
        public static SymbolAtom PercentFieldsDecl = SymbolTable.getSymbol("%fields-decl");
        public static SymbolAtom Trans = SymbolTable.getSymbol("trans");
        public static SymbolAtom SetContextClassification = SymbolTable.getSymbol("set-context-classification");
        public static SymbolAtom NumericStringCiGreater = SymbolTable.getSymbol("numeric-string-ci>?");
        public static SymbolAtom StGetTypeHandle = SymbolTable.getSymbol("st+get-type-handle");
        public static SymbolAtom DollarChar = SymbolTable.getSymbol("$char");
        /// <summary>
        /// NumericStringCiCompareAux and NumericStringCiCompare hold different texts, so they are
        /// separate atoms even though one name contains the other.
        /// </summary>
        public static SymbolAtom NumericStringCiCompareAux = SymbolTable.getSymbol("numeric-string-ci-compare-aux");
        public static SymbolAtom LogmNarrowConv1042 = SymbolTable.getSymbol("logm-narrow-conv-1042");
        public static SymbolAtom FirstChar2 = SymbolTable.getSymbol("first-char2");
        public static SymbolAtom LogmNewCodeGenerated1011 = SymbolTable.getSymbol("logm-new-code-generated-1011");
        public static SymbolAtom LastChars2 = SymbolTable.getSymbol("last-chars2");
        public static SymbolAtom NumericStringCiCompare = SymbolTable.getSymbol("numeric-string-ci-compare");
        /// <summary>
        /// The text spells "lenght", and the field name follows it letter for letter. Changing the
        /// text asks getSymbol for a different atom. Changing only the field name breaks every
        /// reader that uses the old name. The same holds for Chars2Lenght.
        /// </summary>
        public static SymbolAtom Chars1Lenght = SymbolTable.getSymbol("chars1-lenght");
        public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression-name");
        public static SymbolAtom Chars2Lenght = SymbolTable.getSymbol("chars2-lenght");
        public static SymbolAtom Chars2 = SymbolTable.getSymbol("chars2");
        public static SymbolAtom LambdaDowncaseFunc = SymbolTable.getSymbol("lambda-downcase-func");
        /// <summary>
        /// "numeric-string-ci-relation?", "do-identity-normalization?" and
        /// "do-complement-to-result?" drop the "?" with no Is prefix. They give
        /// NumericStringCiRelation, DoIdentityNormalization and DoComplementToResult.
        /// </summary>
        public static SymbolAtom NumericStringCiRelation = SymbolTable.getSymbol("numeric-string-ci-relation?");
        public static SymbolAtom RelationalOp = SymbolTable.getSymbol("relational-op");
        public static SymbolAtom String1 = SymbolTable.getSymbol("string1");
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom NumericStringCiLess = SymbolTable.getSymbol("numeric-string-ci<?");
        public static SymbolAtom GetNewVar = SymbolTable.getSymbol("get-new-var");
        public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
        public static SymbolAtom NumericStringCiLessOrEqual = SymbolTable.getSymbol("numeric-string-ci<=?");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom GetRightType = SymbolTable.getSymbol("get-right-type");
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        /// <summary>
        /// "supp-getonescomplement" gives SuppGetOnesComplement. The capitals inside the name split
        /// a run that is one word in the text, so the capitals do not show where the hyphens are.
        /// </summary>
        public static SymbolAtom SuppGetOnesComplement = SymbolTable.getSymbol("supp-getonescomplement");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        public static SymbolAtom DollarTypeChar = SymbolTable.getSymbol("$type-char");
        public static SymbolAtom IsDecimalExpression = SymbolTable.getSymbol("is-decimal-expression?");
        public static SymbolAtom GetSupportClassname = SymbolTable.getSymbol("get-support-classname");
        public static SymbolAtom IsHexExpression = SymbolTable.getSymbol("is-hex-expression?");
        public static SymbolAtom NumericExpressionVal = SymbolTable.getSymbol("numeric-expression-val");
        public static SymbolAtom DollarHexValue = SymbolTable.getSymbol("$hex-value");
        public static SymbolAtom ValChars = SymbolTable.getSymbol("val-chars");
        public static SymbolAtom DollarOctValue = SymbolTable.getSymbol("$oct-value");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom DollarNull = SymbolTable.getSymbol("$null");
        /// <summary>
        /// CheckEwi1173 shares its trailing digits with LogmHexadecimalLiteralDifferent1173. The
        /// two fields pass different texts and are initialized independently, so nothing here ties
        /// one to the other.
        /// </summary>
        public static SymbolAtom CheckEwi1173 = SymbolTable.getSymbol("check-ewi-1173");
        public static SymbolAtom CType = SymbolTable.getSymbol("c-type");
        public static SymbolAtom ClName = SymbolTable.getSymbol("cl-name");
        public static SymbolAtom NewGeneratedVar = SymbolTable.getSymbol("new-generated-var");
        public static SymbolAtom ExpressionType = SymbolTable.getSymbol("expression-type");
        public static SymbolAtom VjExpression = SymbolTable.getSymbol("vj-expression");
        public static SymbolAtom DoComplementToResult = SymbolTable.getSymbol("do-complement-to-result?");
        public static SymbolAtom StrNumber = SymbolTable.getSymbol("str-number");
        public static SymbolAtom DollarFloat = SymbolTable.getSymbol("$float");
        public static SymbolAtom DollarDouble = SymbolTable.getSymbol("$double");
        public static SymbolAtom ResultWithIdentityNormalization = SymbolTable.getSymbol("result-with-identity-normalization");
        public static SymbolAtom DollarCast = SymbolTable.getSymbol("$cast");
        public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom LogmParameterNotCompatible1109 = SymbolTable.getSymbol("logm-parameter-not-compatible-1109");
        public static SymbolAtom LPostfix = SymbolTable.getSymbol("l-postfix?");
        public static SymbolAtom CancelMigration = SymbolTable.getSymbol("cancel-migration");
        public static SymbolAtom DestType = SymbolTable.getSymbol("dest-type");
        public static SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");
        public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");
        public static SymbolAtom Ex = SymbolTable.getSymbol("ex");
        public static SymbolAtom ExpressionHandle = SymbolTable.getSymbol("expression-handle");
        public static SymbolAtom TrueAType = SymbolTable.getSymbol("true-a-type");
        public static SymbolAtom SpecialExpressionWithoutTrans = SymbolTable.getSymbol("special-expression-without-trans");
        public static SymbolAtom TrueATypeWithoutTransCompleteName = SymbolTable.getSymbol("true-a-type-without-trans-complete-name");
        public static SymbolAtom DollarThis = SymbolTable.getSymbol("$this");
        public static SymbolAtom ResExp = SymbolTable.getSymbol("res-exp");
        public static SymbolAtom DollarGeneratedCast = SymbolTable.getSymbol("$generated-cast");
        public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
        public static SymbolAtom Cant = SymbolTable.getSymbol("cant");
        public static SymbolAtom OctalToDecimal = SymbolTable.getSymbol("octal->decimal");
        public static SymbolAtom Total = SymbolTable.getSymbol("total");
        public static SymbolAtom FirstDigit = SymbolTable.getSymbol("first-digit");
        public static SymbolAtom RestDigits = SymbolTable.getSymbol("rest-digits");
        public static SymbolAtom OctalToHexadecimal = SymbolTable.getSymbol("octal->hexadecimal");
        public static SymbolAtom DecimalToHexadecimal = SymbolTable.getSymbol("decimal->hexadecimal");
        public static SymbolAtom Digits = SymbolTable.getSymbol("digits");
        public static SymbolAtom Nums = SymbolTable.getSymbol("nums");
        /// <summary>
        /// "get-symbol-calc-dec-&gt;hex" gives GetSymbolCalcDecToHex by the "-&gt;" rule. The
        /// preceding "octal-&gt;decimal", "octal-&gt;hexadecimal" and "decimal-&gt;hexadecimal"
        /// give OctalToDecimal, OctalToHexadecimal and DecimalToHexadecimal.
        /// </summary>
        public static SymbolAtom GetSymbolCalcDecToHex = SymbolTable.getSymbol("get-symbol-calc-dec->hex");
        public static SymbolAtom CalcDecToHex = SymbolTable.getSymbol("calc-dec->hex");
        public static SymbolAtom Number = SymbolTable.getSymbol("number");
        public static SymbolAtom VjPrimitiveType = SymbolTable.getSymbol("vj-primitive-type");
        public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
        /// <summary>
        /// This is the last initializer in textual order, so its getSymbol call runs after all the
        /// others. A field added below it would be initialized later still. Its text differs from
        /// the first field's only in the leading "%" instead of "$".
        /// </summary>
        public static SymbolAtom PercentCharValue = SymbolTable.getSymbol("%char-value");
    }
}
