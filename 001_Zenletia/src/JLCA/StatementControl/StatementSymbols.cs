/*
 * Holds a fixed set of symbol atoms as public static fields, each set to what
 * SymbolTable.getSymbol returns for a string spelling when the class's static initializers run.
 * Code refers to these fields rather than repeating the spellings; in this document, Bootstrap2
 * passes StatementsControlArrow to ProgramRunner.Run to start the program of that name. Every
 * member is static, so the constructor has nothing to set up.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.StatementControl
{
	/// <summary>
	/// The static field initializers below run in textual order, before any of these fields is
	/// first read; if getSymbol throws during that run, the runtime reports a
	/// TypeInitializationException and every later use of the type fails.
	/// </summary>
	public class StatementSymbols
	{
		/// <summary>
		/// Only the string passed to getSymbol decides which symbol a field holds; the C# field
		/// name is just a handle, so renaming a field affects C# references only, while changing a
		/// spelling changes what every user of the field receives.
		/// </summary>
		public static SymbolAtom NotAFieldDecl = SymbolTable.getSymbol("not-a-field-decl");
		public static SymbolAtom LogInstructions = SymbolTable.getSymbol("log-instructions");
		public static SymbolAtom PostStats = SymbolTable.getSymbol("post-stats");
		public static SymbolAtom PreStats = SymbolTable.getSymbol("pre-stats");
		public static SymbolAtom RemoveRepeatedStats = SymbolTable.getSymbol("remove-repeated-stats");
		/// <summary>
		/// Spellings that end in '?', such as "remove?", keep the question mark as part of the
		/// name; their C# names carry a Query suffix instead, as with MoveToCodeBehindQuery and
		/// RollbackLogInstructionsQuery.
		/// </summary>
		public static SymbolAtom RemoveQuery = SymbolTable.getSymbol("remove?");
		public static SymbolAtom PercentEquals = SymbolTable.getSymbol("%=");
		public static SymbolAtom CodeBehindMethodName = SymbolTable.getSymbol("code-behind-method-name");
		public static SymbolAtom CommitLogInstruction = SymbolTable.getSymbol("commit-log-instruction");
		public static SymbolAtom MoveToCodeBehindQuery = SymbolTable.getSymbol("move-to-code-behind?");
		public static SymbolAtom RollbackLogInstructionsQuery = SymbolTable.getSymbol("rollback-log-instructions?");
		public static SymbolAtom Instruction = SymbolTable.getSymbol("instruction");
		/// <summary>
		/// The '%' prefix is part of the spelling, so "%blank-line" here and "the-blank-line" in
		/// TheBlankLine are two different strings passed to getSymbol.
		/// </summary>
		public static SymbolAtom PercentBlankLine = SymbolTable.getSymbol("%blank-line");
		public static SymbolAtom RemoveCurrentStat = SymbolTable.getSymbol("remove-current-stat");
		public static SymbolAtom NewAssignments = SymbolTable.getSymbol("new-assignments");
		public static SymbolAtom CommentQuery = SymbolTable.getSymbol("comment?");
		/// <summary>
		/// This spelling and the one in RollbackLogInstructionsQuery differ only by the trailing
		/// '?', so the two fields are easy to confuse.
		/// </summary>
		public static SymbolAtom RollbackLogInstructions = SymbolTable.getSymbol("rollback-log-instructions");
		public static SymbolAtom PercentTempBlock = SymbolTable.getSymbol("%temp-block");
		public static SymbolAtom Case = SymbolTable.getSymbol("case");
		public static SymbolAtom NewLogInstruction = SymbolTable.getSymbol("new-log-instruction");
		public static SymbolAtom NewTranslatedStat = SymbolTable.getSymbol("new-translated-stat");
		public static SymbolAtom ExtractAssignments = SymbolTable.getSymbol("extract-assignments");
		public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
		public static SymbolAtom ProcessedElems = SymbolTable.getSymbol("processed-elems");
		public static SymbolAtom AddLogInstruction = SymbolTable.getSymbol("add-log-instruction");
		public static SymbolAtom TheStatements = SymbolTable.getSymbol("the-statements");
		public static SymbolAtom OfAVarUsedIn = SymbolTable.getSymbol("of-a-var-used-in");
		public static SymbolAtom GeneratedCode = SymbolTable.getSymbol("generated-code");
		public static SymbolAtom AddCode = SymbolTable.getSymbol("add-code");
		public static SymbolAtom TranslatedStat = SymbolTable.getSymbol("translated-stat");
		public static SymbolAtom DoMoveToCodeBehindQuery = SymbolTable.getSymbol("do-move-to-code-behind?");
		public static SymbolAtom NetComment = SymbolTable.getSymbol("net-comment");
		public static SymbolAtom TheFooterComments = SymbolTable.getSymbol("the-footer-comments");
		/// <summary>
		/// Bootstrap2.initialize hands this symbol to ProgramRunner.Run; StatementsControl holds
		/// the same words without the "&gt;&gt;" prefix, so using one in place of the other passes
		/// a different name.
		/// </summary>
		public static SymbolAtom StatementsControlArrow = SymbolTable.getSymbol(">>statements-control");
		public static SymbolAtom TheHeaderComments = SymbolTable.getSymbol("the-header-comments");
		public static SymbolAtom NetDeclaration = SymbolTable.getSymbol("net-declaration");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom AddMethod = SymbolTable.getSymbol("add-method");
		public static SymbolAtom MakeMethod = SymbolTable.getSymbol("make-method");
		public static SymbolAtom MethodNameLetters = SymbolTable.getSymbol("method-name-letters");
		public static SymbolAtom EqualQuery = SymbolTable.getSymbol("equal?");
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("statements-control");
		/// <summary>
		/// The C# names drop the '%' that the spellings keep; FieldsDecl ("%fields-decl") and
		/// FieldDecl ("%field-decl") differ by a single letter.
		/// </summary>
		public static SymbolAtom Structure = SymbolTable.getSymbol("%structure");
		public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("%fields-decl");
		public static SymbolAtom FieldDecl = SymbolTable.getSymbol("%field-decl");
		public static SymbolAtom Contents = SymbolTable.getSymbol("contents");
		public static SymbolAtom Init = SymbolTable.getSymbol("init");
		public static SymbolAtom ApplyChanges = SymbolTable.getSymbol("apply-changes");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom DoDisplayLog = SymbolTable.getSymbol("do-display-log");
		public static SymbolAtom ClassMarker = SymbolTable.getSymbol("%class");
		public static SymbolAtom Stats = SymbolTable.getSymbol("stats");
		/// <summary>
		/// S0 to S3 are declared out of order, with S2 and S3 further down; the order does not
		/// change what each field holds, but it does set the order of the getSymbol calls during
		/// type initialization.
		/// </summary>
		public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
		public static SymbolAtom DocCommentMarker = SymbolTable.getSymbol("%///");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom LineCommentMarker = SymbolTable.getSymbol("%//");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		/// <summary>
		/// The asterisks around names such as "*static-blocks*" and "*inside-function*" follow the
		/// Lisp earmuff style and are part of the spelling.
		/// </summary>
		public static SymbolAtom StaticBlocks = SymbolTable.getSymbol("*static-blocks*");
		public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom LogEwiParams = SymbolTable.getSymbol("log-ewi-params");
		public static SymbolAtom DisableInhibitRequests = SymbolTable.getSymbol("disable-inhibit-requests");
		public static SymbolAtom IdMarker = SymbolTable.getSymbol("%id");
		public static SymbolAtom InterfaceMarker = SymbolTable.getSymbol("%interface");
		public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
		public static SymbolAtom InstanceBlocks = SymbolTable.getSymbol("*instance-blocks*");
		public static SymbolAtom InsideStaticScope = SymbolTable.getSymbol("*inside-static-scope*");
		public static SymbolAtom TheBlankLine = SymbolTable.getSymbol("the-blank-line");
		public static SymbolAtom FooterComments = SymbolTable.getSymbol("footer-comments");
		public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
		public static SymbolAtom CrsSupportAdd = SymbolTable.getSymbol("crssupport-add");
		public static SymbolAtom PropertyMarker = SymbolTable.getSymbol("%property");
		public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom ResultStat = SymbolTable.getSymbol("result-stat");
		public static SymbolAtom AppendSegment = SymbolTable.getSymbol("append-segment");
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
		public static SymbolAtom BlockCommentMarker = SymbolTable.getSymbol("%/*");
		public static SymbolAtom LogAddSupport = SymbolTable.getSymbol("log-add-support");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
		public static SymbolAtom BlocksStack = SymbolTable.getSymbol("blocks-stack");
		public static SymbolAtom Move = SymbolTable.getSymbol("move");
		public static SymbolAtom RestBlocks = SymbolTable.getSymbol("rest-blocks");
		public static SymbolAtom SetSendToCodeBehind = SymbolTable.getSymbol("set-send-to-code-behind");
		public static SymbolAtom DontMove = SymbolTable.getSymbol("dont-move");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CodeBehindManager = SymbolTable.getSymbol("*code-behind-manager*");
		public static SymbolAtom EnableInhibitRequests = SymbolTable.getSymbol("enable-inhibit-requests");
		public static SymbolAtom Elems = SymbolTable.getSymbol("elems");
		public static SymbolAtom InsideFunction = SymbolTable.getSymbol("*inside-function*");
		public static SymbolAtom InitNewBlock = SymbolTable.getSymbol("init-new-block");
		public static SymbolAtom InhibitRequestsQuery = SymbolTable.getSymbol("inhibit-requests?");
		public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
		public static SymbolAtom CloseBlock = SymbolTable.getSymbol("close-block");
		public static SymbolAtom EwiParams = SymbolTable.getSymbol("ewi-params");
		public static SymbolAtom CommentCurrentStat = SymbolTable.getSymbol("comment-current-stat");
		/// <summary>
		/// The spelling is plain "string"; the Symbol suffix appears only in the C# field name.
		/// </summary>
		public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
		public static SymbolAtom IsADeclarationIn = SymbolTable.getSymbol("is-a-declaration-in");
		public static SymbolAtom HeaderComments = SymbolTable.getSymbol("header-comments");
		public static SymbolAtom UpgradeTodoMarker = SymbolTable.getSymbol("%upgrade-todo");
		public static SymbolAtom NewStats = SymbolTable.getSymbol("new-stats");
		public static SymbolAtom MethodMarker = SymbolTable.getSymbol("%method");
		public StatementSymbols()
		{
		}
	}
}
