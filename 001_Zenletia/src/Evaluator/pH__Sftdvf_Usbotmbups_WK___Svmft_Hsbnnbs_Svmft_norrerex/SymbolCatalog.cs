/*
 * Fills a fixed set of public static SymbolAtom fields when the class is initialized, each by one
 * SymbolTable.getSymbol call with one literal name, so other code can name a symbol through a
 * field instead of repeating its spelling. Callers need no call order, because the runtime
 * finishes type initialization before any field is first read, and the initializers run in the
 * order written. No initializer reads another field of this class. The names mix a leading %, $ or
 * $$, names wrapped in asterisks and plain hyphenated words, and each prefix is part of the name
 * passed in.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    /// <summary>
    /// Symbols shared by the translation rules.
    /// </summary>
    public class SymbolCatalog
    {
        /// <summary>
        /// BlankLines asks for "%blank-lines", while BlankLine further down asks for "%blank-line",
        /// so the two fields hold results of different getSymbol calls. If any single initializer
        /// throws, the runtime reports a TypeInitializationException, and every later access to any
        /// field of this class fails the same way, not only the one with the bad name.
        /// </summary>
        public static SymbolAtom BlankLines = SymbolTable.getSymbol("%blank-lines");
        /// <summary>
        /// RepeatedModifier has no % prefix, unlike NewModifier ("%new-modifier"), so a rule
        /// matching one spelling is not matched by the other.
        /// </summary>
        public static SymbolAtom RepeatedModifier = SymbolTable.getSymbol("repeated-modifier");
        public static SymbolAtom DoubleType = SymbolTable.getSymbol("%double");
        public static SymbolAtom CharType = SymbolTable.getSymbol("%char");
        public static SymbolAtom IfKeyword = SymbolTable.getSymbol("%if");
        /// <summary>
        /// The string here is plain "type" even though the field name ends in Keyword, unlike
        /// ClassKeyword ("%class"). TypeExp ("type-exp") is a separate name.
        /// </summary>
        public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type");
        public static SymbolAtom SByteType = SymbolTable.getSymbol("%sbyte");
        /// <summary>
        /// ElementSymbol holds the one-letter name "e". EPair ("epair") is a different string, not
        /// a pairing of this field.
        /// </summary>
        public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        /// <summary>
        /// IsOperator ("%is") and NotIsOperator ("%not-is") are two independent names. Neither is
        /// built from the other.
        /// </summary>
        public static SymbolAtom IsOperator = SymbolTable.getSymbol("%is");
        public static SymbolAtom ParenExpr = SymbolTable.getSymbol("%paren");
        public static SymbolAtom AnonymousClass = SymbolTable.getSymbol("$anonymous-class");
        /// <summary>
        /// AddOperator ("%+") and PlusSymbol ("+"), like SubtractOperator ("%-") and MinusSymbol
        /// ("-"), differ only by the % prefix. Picking the wrong field passes a different name to
        /// getSymbol.
        /// </summary>
        public static SymbolAtom AddOperator = SymbolTable.getSymbol("%+");
        public static SymbolAtom SubtractOperator = SymbolTable.getSymbol("%-");
        public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
        public static SymbolAtom InstanceBlock = SymbolTable.getSymbol("$instance-block");
        /// <summary>
        /// The asterisks belong to the name. StatementsControl, ProfilerEnvironment,
        /// IsProfilingFlag, InsideFunction, SearchOfLabelReferences, RenameVarEnv,
        /// IsProfilingEnvironments and TargetLanguage are all spelled this way, and dropping them
        /// changes the string looked up.
        /// </summary>
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("%class");
        public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("%<=");
        public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol("%>=");
        /// <summary>
        /// EqualOperator ("%==") and AssignOperator ("%=") differ by one character. NotEqual is
        /// "%!=", and DiamondSymbol is the plain "&lt;&gt;" without a prefix.
        /// </summary>
        public static SymbolAtom EqualOperator = SymbolTable.getSymbol("%==");
        public static SymbolAtom BitAnd = SymbolTable.getSymbol("%bit-and");
        public static SymbolAtom BitXor = SymbolTable.getSymbol("%bit-xor");
        public static SymbolAtom BitOr = SymbolTable.getSymbol("%bit-or");
        /// <summary>
        /// GetNewVar ("get-new-var"), NewVarName ("new-var-name") and GetNewLabel ("get-new-label")
        /// are three unrelated strings despite sharing words.
        /// </summary>
        public static SymbolAtom GetNewVar = SymbolTable.getSymbol("get-new-var");
        public static SymbolAtom OrOperator = SymbolTable.getSymbol("%or");
        /// <summary>
        /// Each compound-assignment name is its operator spelling with "=" appended. For example,
        /// ShiftLeftAssign "%&lt;&lt;=" adds "=" to ShiftLeft "%&lt;&lt;". The set here has *=, /=,
        /// +=, -=, &lt;&lt;=, &gt;&gt;=, &gt;&gt;&gt;= and %%=, with no plain "%&gt;&gt;&gt;".
        /// </summary>
        public static SymbolAtom MultiplyAssign = SymbolTable.getSymbol("%*=");
        public static SymbolAtom DivideAssign = SymbolTable.getSymbol("%/=");
        public static SymbolAtom AddAssign = SymbolTable.getSymbol("%+=");
        public static SymbolAtom SubtractAssign = SymbolTable.getSymbol("%-=");
        public static SymbolAtom ShiftLeftAssign = SymbolTable.getSymbol("%<<=");
        public static SymbolAtom Components = SymbolTable.getSymbol("components");
        public static SymbolAtom ProfilerEnvironment = SymbolTable.getSymbol("*profiler*");
        /// <summary>
        /// LastError1 ("last-error1"), FirstError2 ("first-error2"), FirstErrors1
        /// ("first-errors1"), RestErrors2 ("rest-errors2"), Errors1 and Errors2 differ in singular
        /// or plural and in the trailing digit. Each is its own name.
        /// </summary>
        public static SymbolAtom LastError1 = SymbolTable.getSymbol("last-error1");
        public static SymbolAtom DefKeyword = SymbolTable.getSymbol("def");
        public static SymbolAtom IsProfilingFlag = SymbolTable.getSymbol("*is-profiling?*");
        public static SymbolAtom MultiplyOperator = SymbolTable.getSymbol("%*");
        public static SymbolAtom DivideOperator = SymbolTable.getSymbol("%/");
        public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
        public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
        /// <summary>
        /// ArrayMarker ("$array"), ArrayAccess ("$array-access"), ArrayRef ("array-ref"),
        /// ValInArray ("%valinarray") and Arr ("arr") are five distinct strings, with different
        /// prefixes.
        /// </summary>
        public static SymbolAtom ArrayMarker = SymbolTable.getSymbol("$array");
        /// <summary>
        /// The strings "s", "s0", "s1", "s2", "s3" and "s4" are held by six fields (SlotS and Slot0
        /// to Slot4) declared out of order across the class. The field names carry the digit, not
        /// the strings' meaning.
        /// </summary>
        public static SymbolAtom Slot1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom Slot2 = SymbolTable.getSymbol("s2");
        /// <summary>
        /// IdKeyword asks for "%id" and IdMarker asks for "$id". The prefix alone separates them.
        /// </summary>
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol("%id");
        public static SymbolAtom DotOperator = SymbolTable.getSymbol("%dot");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom NotOperator = SymbolTable.getSymbol("%!");
        /// <summary>
        /// Body is plain "body". BodyWithoutComMethods is a longer, separate name, not derived from
        /// this field.
        /// </summary>
        public static SymbolAtom Body = SymbolTable.getSymbol("body");
        public static SymbolAtom NullStatement = SymbolTable.getSymbol("%null-statement");
        public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol("%upgrade-todo");
        public static SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom MethodKeyword = SymbolTable.getSymbol("%method");
        public static SymbolAtom VoidType = SymbolTable.getSymbol("%void");
        public static SymbolAtom PropertyKeyword = SymbolTable.getSymbol("%property");
        public static SymbolAtom DoKeyword = SymbolTable.getSymbol("%do");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol("%seq");
        /// <summary>
        /// This is the single "=" assignment name. The compound forms each have their own field
        /// above.
        /// </summary>
        public static SymbolAtom AssignOperator = SymbolTable.getSymbol("%=");
        public static SymbolAtom PrivateModifier = SymbolTable.getSymbol("%private");
        public static SymbolAtom SlotS = SymbolTable.getSymbol("s");
        public static SymbolAtom Slot3 = SymbolTable.getSymbol("s3");
        public static SymbolAtom Code = SymbolTable.getSymbol("code");
        /// <summary>
        /// CallExpr is "%call", while CallXOperator is "callxoperator" with no prefix or hyphen.
        /// Matching one never matches the other.
        /// </summary>
        public static SymbolAtom CallExpr = SymbolTable.getSymbol("%call");
        /// <summary>
        /// BlockMarker ("$block"), TempBlock ("%temp-block"), TempBlockUpdate, StartBlock,
        /// FinishBlock, CloseBlock and InitNewBlock all name blocks in different spellings. Each is
        /// looked up independently.
        /// </summary>
        public static SymbolAtom BlockMarker = SymbolTable.getSymbol("$block");
        public static SymbolAtom CastExpr = SymbolTable.getSymbol("%cast");
        public static SymbolAtom StartBlock = SymbolTable.getSymbol("start-block");
        public static SymbolAtom Slot0 = SymbolTable.getSymbol("s0");
        public static SymbolAtom InsideFunction = SymbolTable.getSymbol("*inside-function*");
        public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
        public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
        public static SymbolAtom LabelStatement = SymbolTable.getSymbol("%label-statement");
        public static SymbolAtom Vb7 = SymbolTable.getSymbol("vb7");
        public static SymbolAtom IdMarker = SymbolTable.getSymbol("$id");
        /// <summary>
        /// The trailing "?" is part of the name here, as in IsStringPredicate and IsEqualPredicate.
        /// NumberSymbol ("number") is the same word without it.
        /// </summary>
        public static SymbolAtom IsNumberPredicate = SymbolTable.getSymbol("number?");
        public static SymbolAtom Com = SymbolTable.getSymbol("com");
        public static SymbolAtom Dims1 = SymbolTable.getSymbol("dims1");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom SearchOfLabelReferences = SymbolTable.getSymbol("*search-of-label-references*");
        public static SymbolAtom TryKeyword = SymbolTable.getSymbol("%try");
        /// <summary>
        /// LessThanSymbol is the bare "&lt;". LessThan further down is "%&lt;", so the two fields
        /// differ only by the prefix.
        /// </summary>
        public static SymbolAtom LessThanSymbol = SymbolTable.getSymbol("<");
        public static SymbolAtom Stat = SymbolTable.getSymbol("stat");
        public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
        /// <summary>
        /// ComList ("$com-list"), ComMethod ("$com-method") and ComVtOffset ("$com-vtoffset") carry
        /// a "$". ComMethodEntry ("commethod"), ComMethodRest and ComRest are run together without
        /// hyphens or prefix.
        /// </summary>
        public static SymbolAtom ComList = SymbolTable.getSymbol("$com-list");
        public static SymbolAtom FieldDecl = SymbolTable.getSymbol("%field-decl");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol("%new");
        public static SymbolAtom IntegerType = SymbolTable.getSymbol("%integer");
        public static SymbolAtom UnitType = SymbolTable.getSymbol("%unit");
        public static SymbolAtom NamespaceKeyword = SymbolTable.getSymbol("%namespace");
        public static SymbolAtom SwitchKeyword = SymbolTable.getSymbol("%switch");
        public static SymbolAtom WhileKeyword = SymbolTable.getSymbol("%while");
        public static SymbolAtom DiamondSymbol = SymbolTable.getSymbol("<>");
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        public static SymbolAtom Y = SymbolTable.getSymbol("y");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom IdsLabelToken = SymbolTable.getSymbol("ids-label-token");
        /// <summary>
        /// VtOffset is plain "vtoffset". ComVtOffset adds both "$" and "com-", so the two are
        /// separate lookups.
        /// </summary>
        public static SymbolAtom VtOffset = SymbolTable.getSymbol("vtoffset");
        public static SymbolAtom ComMethod = SymbolTable.getSymbol("$com-method");
        public static SymbolAtom RenameVarEnv = SymbolTable.getSymbol("*rename-var-env*");
        public static SymbolAtom LongType = SymbolTable.getSymbol("%long");
        public static SymbolAtom FloatType = SymbolTable.getSymbol("%float");
        /// <summary>
        /// ShiftLeft and ShiftRight ("%&lt;&lt;", "%&gt;&gt;") are the plain shift names. Their
        /// assignment forms are separate fields.
        /// </summary>
        public static SymbolAtom ShiftLeft = SymbolTable.getSymbol("%<<");
        public static SymbolAtom ImportsKeyword = SymbolTable.getSymbol("%imports");
        public static SymbolAtom BooleanType = SymbolTable.getSymbol("%boolean");
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom NewModifier = SymbolTable.getSymbol("%new-modifier");
        public static SymbolAtom IsStringPredicate = SymbolTable.getSymbol("string?");
        public static SymbolAtom N = SymbolTable.getSymbol("n");
        public static SymbolAtom IsProfilingEnvironments = SymbolTable.getSymbol("*is-profiling-environments?*");
        /// <summary>
        /// The "-&gt;" inside "string-&gt;number" is just part of one name. ArrowSymbol holds
        /// "-&gt;" on its own.
        /// </summary>
        public static SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom ValInArray = SymbolTable.getSymbol("%valinarray");
        /// <summary>
        /// ModifiersList ("$$modifiers"), Modifiers ("modifiers") and NewModsMarker
        /// ("&gt;&gt;new-mods") are three different strings. Likewise ParamList and ThrowsList use
        /// "$$" where Params and Throws do not.
        /// </summary>
        public static SymbolAtom ModifiersList = SymbolTable.getSymbol("$$modifiers");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom Inits = SymbolTable.getSymbol("inits");
        public static SymbolAtom ShiftRight = SymbolTable.getSymbol("%>>");
        public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol("%>");
        /// <summary>
        /// Three division names exist: FloorDivide "%//", DivideOperator "%/" and DivOperator
        /// "%div". Each is passed to getSymbol separately.
        /// </summary>
        public static SymbolAtom FloorDivide = SymbolTable.getSymbol("%//");
        public static SymbolAtom Implements = SymbolTable.getSymbol("implements");
        public static SymbolAtom Extends = SymbolTable.getSymbol("extends");
        public static SymbolAtom AndOperator = SymbolTable.getSymbol("%and");
        public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
        public static SymbolAtom ShiftRightAssign = SymbolTable.getSymbol("%>>=");
        public static SymbolAtom ParamList = SymbolTable.getSymbol("$$param-list");
        public static SymbolAtom ThrowsList = SymbolTable.getSymbol("$$throws");
        public static SymbolAtom SearchResult = SymbolTable.getSymbol("search-result");
        /// <summary>
        /// ParamKeyword ("%param") is a third spelling beside ParamList ("$$param-list") and Params
        /// ("params").
        /// </summary>
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol("%param");
        public static SymbolAtom SetInfo = SymbolTable.getSymbol("set-info");
        /// <summary>
        /// ModuloOperator is "%%" and ModuloAssign is "%%=". The first % is the prefix and the
        /// second is the operator.
        /// </summary>
        public static SymbolAtom ModuloOperator = SymbolTable.getSymbol("%%");
        public static SymbolAtom OldName = SymbolTable.getSymbol("old-name");
        public static SymbolAtom CommentOpen = SymbolTable.getSymbol("%/*");
        /// <summary>
        /// This is the singular form. BlankLines at the top of the class is "%blank-lines".
        /// </summary>
        public static SymbolAtom BlankLine = SymbolTable.getSymbol("%blank-line");
        public static SymbolAtom ClassDecl = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom FindLabelReferences = SymbolTable.getSymbol("find-label-references");
        public static SymbolAtom P = SymbolTable.getSymbol("p");
        public static SymbolAtom ChangeLabelName = SymbolTable.getSymbol("change-label-name");
        /// <summary>
        /// The references LabelSearch looks for, spelled as the statements1 holder
        /// (TransformSymbols) spells the statements that the break and continue rules build.
        /// </summary>
        public static SymbolAtom BreakKeyword = SymbolTable.getSymbol("%break");
        /// <summary>
        /// The summary above is an XML doc comment and attaches only to BreakKeyword.
        /// ContinueKeyword carries none, though it is spelled the same way with the % prefix.
        /// </summary>
        public static SymbolAtom ContinueKeyword = SymbolTable.getSymbol("%continue");
        /// <summary>
        /// The whole hyphenated string, through "-in-declarations", is the name passed to
        /// getSymbol. A shortened spelling would be a different lookup.
        /// </summary>
        public static SymbolAtom GroupHeaderFooterComments = SymbolTable.getSymbol("group-header-footer-comments-in-declarations");
        public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
        public static SymbolAtom BitNot = SymbolTable.getSymbol("%bit-not");
        public static SymbolAtom TargetLanguage = SymbolTable.getSymbol("*target-language*");
        public static SymbolAtom SameLine = SymbolTable.getSymbol("%same-line");
        public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("%fields-decl");
        public static SymbolAtom Labels = SymbolTable.getSymbol("labels");
        public static SymbolAtom TransientKeyword = SymbolTable.getSymbol("%transient");
        public static SymbolAtom SetContextClassification = SymbolTable.getSymbol("set-context-classification");
        public static SymbolAtom InitNewBlock = SymbolTable.getSymbol("init-new-block");
        public static SymbolAtom List = SymbolTable.getSymbol("list");
        public static SymbolAtom Content = SymbolTable.getSymbol("content");
        public static SymbolAtom ForVb = SymbolTable.getSymbol("for-vb");
        public static SymbolAtom AddHeaderComments = SymbolTable.getSymbol("add-header-comments");
        public static SymbolAtom GetHeaderComments = SymbolTable.getSymbol("get-header-comments");
        public static SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");
        public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");
        /// <summary>
        /// EmbeddedComments ("embedded-comments"), EmbComments ("emb-comments") and EmComments
        /// ("em-comments") are three distinct names, not abbreviations resolved to one symbol.
        /// </summary>
        public static SymbolAtom EmbeddedComments = SymbolTable.getSymbol("embedded-comments");
        public static SymbolAtom BraceOperator = SymbolTable.getSymbol("%{}");
        public static SymbolAtom NewArray = SymbolTable.getSymbol("%new-array");
        public static SymbolAtom InterfaceDecl = SymbolTable.getSymbol("$interface-decl");
        public static SymbolAtom MethodDecl = SymbolTable.getSymbol("$method-decl");
        public static SymbolAtom ConditionalOperator = SymbolTable.getSymbol("%?");
        public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
        public static SymbolAtom ArrayAccess = SymbolTable.getSymbol("$array-access");
        public static SymbolAtom ErrorKeyword = SymbolTable.getSymbol("%error");
        public static SymbolAtom ChangeVarName = SymbolTable.getSymbol("change-var-name");
        public static SymbolAtom ContextClassification = SymbolTable.getSymbol("context-classification");
        public static SymbolAtom ArrayRef = SymbolTable.getSymbol("array-ref");
        public static SymbolAtom Slot4 = SymbolTable.getSymbol("s4");
        public static SymbolAtom Label = SymbolTable.getSymbol("label");
        public static SymbolAtom ForKeyword = SymbolTable.getSymbol("%for");
        /// <summary>
        /// The segment names keep "segment" first, except MapSegment ("map-segment"), which
        /// reverses the word order. Segment alone is plain "segment".
        /// </summary>
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
        public static SymbolAtom ModuloAssign = SymbolTable.getSymbol("%%=");
        public static SymbolAtom SegmentUnique = SymbolTable.getSymbol("segment-unique");
        public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        /// <summary>
        /// SeqTransition ("%seq-transition") is a longer name beside SeqKeyword ("%seq"). It is not
        /// a variant of it.
        /// </summary>
        public static SymbolAtom SeqTransition = SymbolTable.getSymbol("%seq-transition");
        public static SymbolAtom RemoveParen = SymbolTable.getSymbol("remove-paren");
        public static SymbolAtom ByteType = SymbolTable.getSymbol("%byte");
        public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
        public static SymbolAtom SegmentSort = SymbolTable.getSymbol("segment-sort");
        public static SymbolAtom OverrideKeyword = SymbolTable.getSymbol("%override");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom Stats = SymbolTable.getSymbol("stats");
        /// <summary>
        /// NetModifier has no %, matching RepeatedModifier rather than NewModifier
        /// ("%new-modifier").
        /// </summary>
        public static SymbolAtom NetModifier = SymbolTable.getSymbol("net-modifier");
        public static SymbolAtom LessThan = SymbolTable.getSymbol("%<");
        public static SymbolAtom DivOperator = SymbolTable.getSymbol("%div");
        public static SymbolAtom VirtualKeyword = SymbolTable.getSymbol("%virtual");
        public static SymbolAtom TypeExp = SymbolTable.getSymbol("type-exp");
        public static SymbolAtom Throws = SymbolTable.getSymbol("throws");
        public static SymbolAtom NewExp = SymbolTable.getSymbol("new-exp");
        public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom FirstError2 = SymbolTable.getSymbol("first-error2");
        public static SymbolAtom NotEqual = SymbolTable.getSymbol("%!=");
        public static SymbolAtom Comment = SymbolTable.getSymbol("comment");
        public static SymbolAtom AbstractKeyword = SymbolTable.getSymbol("%abstract");
        public static SymbolAtom ExtraDims = SymbolTable.getSymbol("extra-dims");
        /// <summary>
        /// RedimKeyword ("%redim") and VbRedim ("%vb-redim") are separate names.
        /// </summary>
        public static SymbolAtom RedimKeyword = SymbolTable.getSymbol("%redim");
        public static SymbolAtom InterfaceKeyword = SymbolTable.getSymbol("%interface");
        public static SymbolAtom AddFooterComments = SymbolTable.getSymbol("add-footer-comments");
        public static SymbolAtom GetFooterComments = SymbolTable.getSymbol("get-footer-comments");
        /// <summary>
        /// CSharp holds the lowercase "csharp", spelled exactly as given. A different case would be
        /// a different string.
        /// </summary>
        public static SymbolAtom CSharp = SymbolTable.getSymbol("csharp");
        public static SymbolAtom NoLabelReferences = SymbolTable.getSymbol("no-label-references");
        public static SymbolAtom CloseBlock = SymbolTable.getSymbol("close-block");
        /// <summary>
        /// Both log names start with "logm-" and end in a numeric suffix. The suffix is part of the
        /// string and must be kept as written.
        /// </summary>
        public static SymbolAtom LogNewCodeGenerated = SymbolTable.getSymbol("logm-new-code-generated-1011");
        public static SymbolAtom LogLabelMoved = SymbolTable.getSymbol("logm-label-moved-1014");
        public static SymbolAtom GetNewLabel = SymbolTable.getSymbol("get-new-label");
        public static SymbolAtom UnsignedShiftRightAssign = SymbolTable.getSymbol("%>>>=");
        public static SymbolAtom TempBlock = SymbolTable.getSymbol("%temp-block");
        public static SymbolAtom IsEqualPredicate = SymbolTable.getSymbol("equal?");
        public static SymbolAtom LabelKeyword = SymbolTable.getSymbol("%label");
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        /// <summary>
        /// This name starts with "&gt;&gt;" instead of a letter or a % or $ prefix.
        /// </summary>
        public static SymbolAtom NewModsMarker = SymbolTable.getSymbol(">>new-mods");
        public static SymbolAtom Indexes2 = SymbolTable.getSymbol("indexes2");
        public static SymbolAtom Indexes1 = SymbolTable.getSymbol("indexes1");
        public static SymbolAtom ImportKeyword = SymbolTable.getSymbol("%import");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom Dims2 = SymbolTable.getSymbol("dims2");
        public static SymbolAtom OrderComs = SymbolTable.getSymbol("order-coms");
        public static SymbolAtom ComsNotProc = SymbolTable.getSymbol("coms-not-proc");
        public static SymbolAtom OrderList = SymbolTable.getSymbol("order-list");
        public static SymbolAtom ListComMethods = SymbolTable.getSymbol("list-com-methods");
        public static SymbolAtom FindComMethod = SymbolTable.getSymbol("find-com-method");
        public static SymbolAtom NewComMethod = SymbolTable.getSymbol("new-com-method");
        public static SymbolAtom ComMethodEntry = SymbolTable.getSymbol("commethod");
        public static SymbolAtom ComVtOffset = SymbolTable.getSymbol("$com-vtoffset");
        public static SymbolAtom BodyWithoutComMethods = SymbolTable.getSymbol("body-without-com-methods");
        public static SymbolAtom ComMethodRest = SymbolTable.getSymbol("commethodrest");
        public static SymbolAtom ComRest = SymbolTable.getSymbol("comrest");
        public static SymbolAtom NotIsOperator = SymbolTable.getSymbol("%not-is");
        public static SymbolAtom ParenNew = SymbolTable.getSymbol("paren-new");
        /// <summary>
        /// The string begins with "vj-", which the field name leaves out.
        /// </summary>
        public static SymbolAtom SingleLineOperator = SymbolTable.getSymbol("vj-singlelineoperator");
        public static SymbolAtom EmbComments = SymbolTable.getSymbol("emb-comments");
        public static SymbolAtom SameLineComment = SymbolTable.getSymbol("%same-line-comment");
        public static SymbolAtom DirectiveComment = SymbolTable.getSymbol("directive-comment");
        public static SymbolAtom MustBeAfterDefine = SymbolTable.getSymbol("must-be-after-define");
        public static SymbolAtom DefineKeyword = SymbolTable.getSymbol("define");
        /// <summary>
        /// Label1 is "label1". Label ("label"), LabelKeyword ("%label") and LabelStatement
        /// ("%label-statement") are each separate.
        /// </summary>
        public static SymbolAtom Label1 = SymbolTable.getSymbol("label1");
        public static SymbolAtom RestLabels = SymbolTable.getSymbol("rest-labels");
        public static SymbolAtom NewLabelName = SymbolTable.getSymbol("new-label-name");
        public static SymbolAtom L1 = SymbolTable.getSymbol("l1");
        public static SymbolAtom L2 = SymbolTable.getSymbol("l2");
        public static SymbolAtom ResultCode = SymbolTable.getSymbol("result-code");
        public static SymbolAtom TempLabelWithEwi = SymbolTable.getSymbol("temp-label-with-ewi");
        public static SymbolAtom TempResult = SymbolTable.getSymbol("temp-result");
        public static SymbolAtom TempBlockUpdate = SymbolTable.getSymbol("%temp-block-update");
        /// <summary>
        /// ResultTemp ("result-temp") and TempResult ("temp-result") use the same words in opposite
        /// order, so they are two different names.
        /// </summary>
        public static SymbolAtom ResultTemp = SymbolTable.getSymbol("result-temp");
        public static SymbolAtom ConstantArray = SymbolTable.getSymbol("%constant-array");
        /// <summary>
        /// Beside RedimKeyword, this name adds "vb-" after the prefix.
        /// </summary>
        public static SymbolAtom VbRedim = SymbolTable.getSymbol("%vb-redim");
        public static SymbolAtom PrimitiveTypeRef = SymbolTable.getSymbol("primitive-type-ref");
        public static SymbolAtom CType = SymbolTable.getSymbol("ctype");
        public static SymbolAtom CType2 = SymbolTable.getSymbol("ctype2");
        public static SymbolAtom Arr = SymbolTable.getSymbol("arr");
        public static SymbolAtom EmComments = SymbolTable.getSymbol("em-comments");
        public static SymbolAtom ReturnNEmptyStrings = SymbolTable.getSymbol("return-n-empty-strings");
        public static SymbolAtom Errors1 = SymbolTable.getSymbol("errors1");
        public static SymbolAtom VoidLines = SymbolTable.getSymbol("void-lines");
        public static SymbolAtom Errors2 = SymbolTable.getSymbol("errors2");
        public static SymbolAtom NumberSymbol = SymbolTable.getSymbol("number");
        public static SymbolAtom FirstErrors1 = SymbolTable.getSymbol("first-errors1");
        public static SymbolAtom RestErrors2 = SymbolTable.getSymbol("rest-errors2");
        /// <summary>
        /// The primitive type names are spelled with the % prefix, and IntegerType and BooleanType
        /// use the full words "%integer" and "%boolean". VoidType and UnitType are also separate
        /// names.
        /// </summary>
        public static SymbolAtom ShortType = SymbolTable.getSymbol("%short");
    }
}
