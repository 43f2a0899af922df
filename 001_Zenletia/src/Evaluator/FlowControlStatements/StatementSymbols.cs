/*
 * Keeps, as public static fields of one class, the symbol atoms that the flow-control statement
 * code refers to, each fetched once from SymbolTable.getSymbol by its spelled name when the
 * class's static fields are initialized, so callers reuse the stored atom instead of looking the
 * name up again.
 */
namespace Zenletia.Evaluator.FlowControlStatements
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// With no static constructor, C# lets the runtime run all these field initializers, in
	/// declaration order, at any point before the first static field is read, so the getSymbol
	/// calls are not tied to the moment a given field is first used. If any one getSymbol call
	/// throws, the type initializer fails and every later access to any field of this class throws
	/// TypeInitializationException, not only the field whose lookup failed.
	/// </summary>
	public class StatementSymbols
	{
		/// <summary>
		/// The fields are public and not readonly, so an assignment anywhere replaces the atom that
		/// every later reader of that field gets, while any copy read earlier still holds the
		/// previous atom.
		/// </summary>
		public static SymbolAtom S3Atom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		
		public static SymbolAtom TransAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans");
		public static SymbolAtom PreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
		public static SymbolAtom Dim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim");
		/// <summary>
		/// Spelled "cond", a different string from the "condition" that Condition passes further
		/// down, so the two fields are fetched under different names and cannot stand in for each
		/// other.
		/// </summary>
		public static SymbolAtom Cond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond");
		
		
		public static SymbolAtom Tl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tl");
		public static SymbolAtom S4Atom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		/// <summary>
		/// Field names do not always match their strings: this one asks for "stats-with-ret", not
		/// "stats-with-return". Lookups go only by the string passed to getSymbol, so renaming a
		/// field leaves the symbol unchanged, while editing a string changes the atom every user of
		/// that field receives.
		/// </summary>
		public static SymbolAtom StatsWithReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats-with-ret");
		public static SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		/// <summary>
		/// Three return fields use three strings: "%return" here, "$return" for ReturnMarker and
		/// "return-statement" for ReturnStatement. The leading character is part of the name
		/// getSymbol receives, so these are separate lookups.
		/// </summary>
		public static SymbolAtom PercentReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
		/// <summary>
		/// The field shares its name with the GetType method that every type inherits from object,
		/// so write it as StatementSymbols.GetType where the "get-type" atom is meant.
		/// </summary>
		public static SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// Most marker fields spell their symbol with a leading "$", as here. FieldsDeclMarker uses
		/// "%" instead, and UpdateMarker and InitsMarker use "$$", so copy each marker's prefix
		/// from its string, not from the field name.
		/// </summary>
		public static SymbolAtom ClassDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$class-decl");
		/// <summary>
		/// Three fields differ only in their prefix: "$embedded-comments" here, "embedded-comments"
		/// for EmbeddedComments and "%embedded-comments" for PercentEmbeddedComments, so each is
		/// fetched under its own name.
		/// </summary>
		public static SymbolAtom DollarEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$embedded-comments");
		public static SymbolAtom WhileMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$while");
		public static SymbolAtom FinallyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$finally");
		public static SymbolAtom SynchronizedBlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$synchronized-block");
		public static SymbolAtom DoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$do");
		public static SymbolAtom ForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$for");
		public static SymbolAtom SwitchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$switch");
		public static SymbolAtom ApplyChanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-changes");
		/// <summary>
		/// The string is the two-character operator text "-&gt;", not a word, so the field name is
		/// the only readable handle for it.
		/// </summary>
		public static SymbolAtom ArrowAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static SymbolAtom MethodDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$method-decl");
		public static SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
		public static SymbolAtom FieldsDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");
		/// <summary>
		/// Spelled with surrounding asterisks, unlike OldInsideFlowControlStatement, whose string
		/// "old-inside-flow-control-statement" has none. The same holds for CurrentSwitchType
		/// against PastCurrentSwitchType, so the paired strings differ by more than a prefix word.
		/// </summary>
		public static SymbolAtom InsideFlowControlStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-flow-control-statement*");
		public static SymbolAtom ContinueStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("continue-statement");
		public static SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// Several statement symbols come in pairs whose strings differ only by a trailing
		/// "-trans": continue, throw, break, break-label and return (ReturnStatementTrans, declared
		/// much further down). Each half of a pair is fetched separately.
		/// </summary>
		public static SymbolAtom ContinueStatementTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("continue-statement-trans");
		public static SymbolAtom ThrowStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("throw-statement");
		public static SymbolAtom ThrowStatementTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("throw-statement-trans");
		/// <summary>
		/// Break appears under three spellings: "$break" here, "%break" for PercentBreak and
		/// "break-statement" for BreakStatement.
		/// </summary>
		public static SymbolAtom BreakMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$break");
		public static SymbolAtom Label = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
		public static SymbolAtom BreakLabelStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break-label-statement");
		public static SymbolAtom BreakStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break-statement");
		public static SymbolAtom PercentBreak = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%break");
		public static SymbolAtom BreakLabelStatementTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break-label-statement-trans");
		public static SymbolAtom BreakStatementTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break-statement-trans");
		public static SymbolAtom ReturnMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$return");
		/// <summary>
		/// The segment fields are scattered through the class rather than grouped; declaration
		/// order only sets the order in which getSymbol is called during initialization.
		/// </summary>
		public static SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
		public static SymbolAtom ReturnStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-statement");
		public static SymbolAtom SegmentNthRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-nth-rest");
		public static SymbolAtom SegmentNthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-nth-first");
		public static SymbolAtom CorrectStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correct-statement");
		public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// The strings of this field and InsideFlowControlStatement differ by the "old-" prefix and
		/// by the asterisks, so a search for one spelling will not find the other.
		/// </summary>
		public static SymbolAtom OldInsideFlowControlStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-inside-flow-control-statement");
		
		public static SymbolAtom DeleteEwiStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delete-ewi-stats");
		/// <summary>
		/// Only the string separates this field from its near neighbours "segment", "segment-rest"
		/// and "segment-first", so check the exact spelling before pointing code at one of them.
		/// </summary>
		public static SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
		public static SymbolAtom SeqTransition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq-transition");
		public static SymbolAtom CaseBlockTransition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$case-block-transition");
		/// <summary>
		/// The four s-numbered atoms are declared out of order (s3, s4, s2, s1). That order decides
		/// only the sequence of getSymbol calls and implies no ordering between the atoms.
		/// </summary>
		public static SymbolAtom S2Atom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom TrueStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-statement");
		public static SymbolAtom TranslateIfBlocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-if-blocks");
		public static SymbolAtom S1Atom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		
		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static SymbolAtom SwitchStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-statements");
		public static SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		/// <summary>
		/// A "Query" suffix in a field name corresponds to the trailing "?" in its string, here and
		/// in EqualQuery ("equal?").
		/// </summary>
		public static SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom XAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Spelled "result2", a different string from the "result" that Result requests two lines
		/// below.
		/// </summary>
		public static SymbolAtom Result2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result2");
		public static SymbolAtom PercentSwitch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%switch");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SymbolAtom Exps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
		public static SymbolAtom Blank = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blank");
		/// <summary>
		/// Asks for the shortened "stats-with-cont", while StatsWithBreak and StatsWithThrow
		/// further down use their full words, so a new sibling field has to copy whichever spelling
		/// the other code expects.
		/// </summary>
		public static SymbolAtom StatsWithContinue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats-with-cont");
		public static SymbolAtom PercentTempBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom PercentBlankLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
		public static SymbolAtom GetNewLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-label");
		/// <summary>
		/// Asterisk-wrapped strings such as "*statements-control*" have field names that drop the
		/// asterisks; the same applies to FlowControlStatsStack, CurrentSwitchType,
		/// CurrentIterativeStructure and InsideFlowControlStatement.
		/// </summary>
		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom TranslatedEmbeddedCommentsSegments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-embedded-comments-segments");
		/// <summary>
		/// Forms a pair with Vb7 near the end of the class. Each is fetched under its own lowercase
		/// string.
		/// </summary>
		public static SymbolAtom CSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("csharp");
		public static SymbolAtom ResultantConditionBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-condition-block");
		public static SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom PostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-stats");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		
		public static SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		public static SymbolAtom PercentIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
		/// <summary>
		/// Like ArrowAtom, the string is operator text ("+") rather than a word.
		/// </summary>
		public static SymbolAtom PlusAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		public static SymbolAtom PercentDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%default");
		public static SymbolAtom DefaultMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$default");
		public static SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		/// <summary>
		/// Uses a double "$$" prefix, as InitsMarker does; a single "$" would name a different
		/// string.
		/// </summary>
		public static SymbolAtom UpdateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$update");
		public static SymbolAtom OldIterativeStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-iterative-structure");
		/// <summary>
		/// Distinct from GetContinueLabel on the next line: one string ends in "-name", the other
		/// begins with "get-".
		/// </summary>
		public static SymbolAtom ContinueLabelName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("continue-label-name");
		public static SymbolAtom GetContinueLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-continue-label");
		public static SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom PercentNullStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null-statement");
		public static SymbolAtom FlowControlStatsStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*flow-control-stats-stack*");
		public static SymbolAtom ResultantCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-condition");
		public static SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
		public static SymbolAtom ConditionPrestats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition-prestats");
		public static SymbolAtom ClassifyStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classify-statements");
		public static SymbolAtom NonDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-declarations");
		/// <summary>
		/// "exp", "exps", "expression" and "%exp-list" are four separate strings spread across this
		/// class, each with its own field.
		/// </summary>
		public static SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static SymbolAtom PutBlockStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-block-statement");
		public static SymbolAtom PercentLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%label");
		
		
		public static SymbolAtom OneStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("one-statement");
		public static SymbolAtom ResultantInitExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-init-exps");
		/// <summary>
		/// The string says "inits" (plural), while ForInitExps and InitExps say "init", so the
		/// spelling has to be matched per field.
		/// </summary>
		public static SymbolAtom FixForInitsExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-for-inits-exps");
		public static SymbolAtom FixedFirstInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-first-init");
		public static SymbolAtom InitsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$inits");
		public static SymbolAtom RestInits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-inits");
		public static SymbolAtom InitExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-exps");
		public static SymbolAtom ForInitExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-init-exps");
		public static SymbolAtom ForUpdateExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-update-exps");
		/// <summary>
		/// The counterpart of Cond's "cond"; the two strings differ, so the atoms are fetched
		/// separately.
		/// </summary>
		public static SymbolAtom Condition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
		public static SymbolAtom ResultantInitExpsBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-init-exps-block");
		public static SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static SymbolAtom ResultantUpdateExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-update-exps");
		public static SymbolAtom ResultantUpdateExpsBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-update-exps-block");
		public static SymbolAtom UpdateExpsPrestats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-exps-prestats");
		public static SymbolAtom PercentFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for");
		public static SymbolAtom EmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("embedded-comments");
		public static SymbolAtom SwitchType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-type");
		public static SymbolAtom FalseStatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("false-statement-opt");
		public static SymbolAtom TryMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$try");
		public static SymbolAtom CatchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$catch");
		public static SymbolAtom Blocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blocks");
		public static SymbolAtom IfConditionTranslated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-condition-translated");
		public static SymbolAtom IfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$if");
		public static SymbolAtom PastCurrentSwitchType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("past-current-switch-type");
		/// <summary>
		/// Asterisk-wrapped, while PastCurrentSwitchType on the previous line requests
		/// "past-current-switch-type" without asterisks.
		/// </summary>
		public static SymbolAtom CurrentSwitchType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-switch-type*");
		public static SymbolAtom ResultStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-stats");
		public static SymbolAtom CaseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$case");
		public static SymbolAtom InterfaceDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$interface-decl");
		public static SymbolAtom PercentCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%case");
		public static SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// Set and get forms are separate strings, so SetEmbeddedComments and GetEmbeddedComments
		/// are two lookups, not one atom.
		/// </summary>
		public static SymbolAtom SetEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-embedded-comments");
		
		public static SymbolAtom GetEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-embedded-comments");
		
		
		
		/// <summary>
		/// Segments1 and Segments2 below differ from each other only in the final digit.
		/// </summary>
		public static SymbolAtom SegmentsUnion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segments-union");
		public static SymbolAtom Segments1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segments1");
		public static SymbolAtom Segments2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segments2");
		public static SymbolAtom GeneratedEmbeddedCommentsSegments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generated-embedded-comments-segments");
		public static SymbolAtom ResultantValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-value");
		public static SymbolAtom ResultantValueBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-value-block");
		public static SymbolAtom ValuePrestats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-prestats");
		public static SymbolAtom StatsWithBreak = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats-with-break");
		/// <summary>
		/// Spelled "return-val", a different string from the "return-value" that ReturnValue
		/// requests further down.
		/// </summary>
		public static SymbolAtom ReturnVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-val");
		public static SymbolAtom StatsWithThrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats-with-throw");
		
		public static SymbolAtom PercentGotoNext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%goto-next");
		public static SymbolAtom TranslatedEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-embedded-comments");
		public static SymbolAtom CurrentIterativeStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-iterative-structure*");
		
		public static SymbolAtom PercentWhile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%while");
		
		public static SymbolAtom DefaultSegmentIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-segment-index");
		public static SymbolAtom EmbeddedCommentsSegments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("embedded-comments-segments");
		/// <summary>
		/// Asks for the abbreviated "emb-com-segments", a different string from
		/// EmbeddedCommentsSegments' "embedded-comments-segments" on the previous line.
		/// </summary>
		public static SymbolAtom EmbComSegments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("emb-com-segments");
		public static SymbolAtom CorrectedEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("corrected-embedded-comments");
		public static SymbolAtom CorrectedCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("corrected-case");
		public static SymbolAtom Transition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transition");
		public static SymbolAtom ReturnValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-value");
		public static SymbolAtom PercentDo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do");
		public static SymbolAtom PercentConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%const");
		public static SymbolAtom ReturnStatementTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-statement-trans");
		public static SymbolAtom FirstInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-init");
		public static SymbolAtom LabelStatementMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$label-statement");
		public static SymbolAtom UpdateExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-exps");
		
		public static SymbolAtom VjStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-statement");
		public static SymbolAtom VjSwitchLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-switch-label");
		/// <summary>
		/// "block", "blocks", "$block" and "%temp-block" are four separate strings, so Block,
		/// Blocks, BlockMarker and PercentTempBlock are not interchangeable.
		/// </summary>
		public static SymbolAtom Block = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
		public static SymbolAtom PercentEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");
		public static SymbolAtom InitNewBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-new-block");
		public static SymbolAtom BlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$block");
		
		/// <summary>
		/// Its string differs from UseGotosForCasesVb's only in the final "-cs" against "-vb", and
		/// each field runs its own lookup.
		/// </summary>
		public static SymbolAtom UseGotosForCasesCs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-gotos-for-cases-cs");
		/// <summary>
		/// The vb7 switch's names, spelled as the translation rules 2 holder (TranslatorSymbols)
		/// and the other holders spell them.
		/// </summary>
		public static SymbolAtom UseGotosForCasesVb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-gotos-for-cases-vb");
		public static SymbolAtom Vb7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb7");
		public static SymbolAtom CloseBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-block");
		/// <summary>
		/// Spelled "add-pre-stats", separate from the "pre-stats" that PreStats requests near the
		/// top and from the "post-stats" of PostStats.
		/// </summary>
		public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		/// <summary>
		/// The last initializer to run, since static field initializers execute in declaration
		/// order.
		/// </summary>
		public static SymbolAtom PercentExpList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exp-list");
	}
}
