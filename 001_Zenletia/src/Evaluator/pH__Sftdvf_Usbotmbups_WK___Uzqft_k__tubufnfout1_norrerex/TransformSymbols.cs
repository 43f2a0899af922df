/*
 * Holds a fixed set of symbol atoms that the evaluator can read by field name instead of repeating
 * the name string and the lookup at each use. Each value is fetched from SymbolTable.getSymbol
 * with its textual name and stored in a public static field of TransformSymbols. All fields are
 * set by static initializers, which run in textual order before any field of the class is first
 * read. The class has no instance state and no methods, and nothing inside it reads or changes a
 * field after initialization, so its only shared state is these static references.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	using SymbolAST = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using StringAST = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using BooleanAST = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom;

	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser;

	/// <summary>
	/// Field names follow the lookup strings loosely: hyphenated words become PascalCase, a leading
	/// '$' becomes Dollar, a leading '%' becomes Percent, a leading 'st+' becomes St, and
	/// surrounding asterisks are dropped. A trailing '?' becomes an Is prefix (IsNull), a Query
	/// suffix (EmptySegmentQuery), or is dropped (AreNotEmpty, StIsFromUser). Because of these
	/// mixed forms, searching the initializers for the Lisp-side text is more reliable than
	/// guessing the field name.
	/// </summary>
	public class TransformSymbols
	{
		//Symbols 
		public static SymbolAST DollarBlankLine = SymbolTable.getSymbol( "$blank-line" );
		public static SymbolAST DollarSameLine = SymbolTable.getSymbol( "$same-line" );
		/// <summary>
		/// The strings 'comment', 'comments' and 'vj-comment' are three separate lookups held in
		/// Comment, Comments and VjComment. Using the wrong one of these similar fields passes a
		/// different symbol without any compile-time error.
		/// </summary>
		public static SymbolAST Comment = SymbolTable.getSymbol( "comment" );
		/// <summary>
		/// Several names exist in both a '$' and a '%' spelling, for example '%if' here and '$if'
		/// in DollarIf. Each spelling is its own lookup string and its own field, so swapping the
		/// Dollar and Percent fields changes which symbol the caller gets.
		/// </summary>
		public static SymbolAST PercentIf = SymbolTable.getSymbol( "%if" );
		/// <summary>
		/// For strings made only of punctuation after the prefix, the field name is a descriptive
		/// word rather than a letter-by-letter spelling. DollarDocComment, PercentDocComment,
		/// DollarCommentOpen, PercentCommentOpen, PercentLineComment and DollarLineComment all
		/// follow this pattern, so the exact text is only in the initializer.
		/// </summary>
		public static SymbolAST DollarDocComment = SymbolTable.getSymbol( "$///" );
		/// <summary>
		/// Trans holds the bare 'trans'. The '-trans' names further down, such as
		/// 'continue-statement-trans', are separate strings whose fields end in Trans.
		/// </summary>
		public static SymbolAST Trans = SymbolTable.getSymbol( "trans" );
		public static SymbolAST SetContextClassification = SymbolTable.getSymbol( "set-context-classification" );
		public static SymbolAST TypeName = SymbolTable.getSymbol( "type-name" );
		public static SymbolAST OriginalTypes = SymbolTable.getSymbol( "original-types" );
		public static SymbolAST StAddLocalScope = SymbolTable.getSymbol( "st+add-local-scope" );
		public static SymbolAST GetHandle = SymbolTable.getSymbol( "get-handle" );
		/// <summary>
		/// This 'st+is-from-user?' loses both its '+' and its '?' in the field name. IsFromUser
		/// further down is the different string 'isfromuser', whose Is is part of the text and not
		/// a rendered '?'.
		/// </summary>
		public static SymbolAST StIsFromUser = SymbolTable.getSymbol( "st+is-from-user?" );
		/// <summary>
		/// Inside a name, '-&gt;' is rendered as To, as here and in PlToString. When the string is
		/// exactly '-&gt;', it is held in Arrow.
		/// </summary>
		public static SymbolAST HandleToType = SymbolTable.getSymbol( "handle->type" );
		public static SymbolAST Param = SymbolTable.getSymbol( "param" );
		public static SymbolAST StGetOriginalParamTypes = SymbolTable.getSymbol( "st+get-original-param-types" );
		public static SymbolAST StGetMethodByName = SymbolTable.getSymbol( "st+get-method-by-name" );
		public static SymbolAST AreNotEmpty = SymbolTable.getSymbol( "are-not-empty?" );
		public static SymbolAST AddFooterComments = SymbolTable.getSymbol( "add-footer-comments" );
		public static SymbolAST Expression = SymbolTable.getSymbol( "expression" );
		/// <summary>
		/// The asterisks around 'current-statement' are dropped from the field name.
		/// OldCurrentStatement holds 'old-current-statement', which has no asterisks and is a
		/// separate symbol, not a variant of this one.
		/// </summary>
		public static SymbolAST CurrentStatement = SymbolTable.getSymbol( "*current-statement*" );
		public static SymbolAST Value = SymbolTable.getSymbol( "value" );
		public static SymbolAST DollarNew = SymbolTable.getSymbol( "$new" );
		public static SymbolAST ProcessSegment = SymbolTable.getSymbol( "process-segment" );
		public static SymbolAST DollarIf = SymbolTable.getSymbol( "$if" );
		public static SymbolAST GetExpType = SymbolTable.getSymbol( "get-exp-type" );
		/// <summary>
		/// The one-letter string 'n' is held in SymbolN, while 'x' and 'e' are held in X and E. N1
		/// to N4 hold 'n1' to 'n4', so each of these fields maps to exactly one string.
		/// </summary>
		public static SymbolAST SymbolN = SymbolTable.getSymbol( "n" );
		public static SymbolAST CSharp = SymbolTable.getSymbol( "csharp" );
		public static SymbolAST DollarInstanceBlock = SymbolTable.getSymbol( "$instance-block" );
		public static SymbolAST Declarations = SymbolTable.getSymbol( "declarations" );
		public static SymbolAST StCloseLocalScope = SymbolTable.getSymbol( "st+close-local-scope" );
		public static SymbolAST PossiblyFooterComments = SymbolTable.getSymbol( "possibly-footer-comments" );
		public static SymbolAST Tl = SymbolTable.getSymbol( "tl" );
		/// <summary>
		/// Three distinct strings share this stem: 'group-header-footer-comments-in-declarations',
		/// and the same text with '-1' or '-2' appended. The suffix digit is joined directly to the
		/// field name.
		/// </summary>
		public static SymbolAST GroupHeaderFooterCommentsInDeclarations2 = SymbolTable.getSymbol( "group-header-footer-comments-in-declarations-2" );
		public static SymbolAST MethodRef = SymbolTable.getSymbol( "method-ref" );
		public static SymbolAST StAddNewVar = SymbolTable.getSymbol( "st+add-new-var" );
		public static SymbolAST GetRightSide = SymbolTable.getSymbol( "get-right-side" );
		/// <summary>
		/// S1 and S2 hold 'S1' and 'S2' in lower case. P1 and P2 further down follow the same
		/// one-letter-plus-digit spelling.
		/// </summary>
		public static SymbolAST S1 = SymbolTable.getSymbol( "s1" );
		public static SymbolAST S2 = SymbolTable.getSymbol( "s2" );
		public static SymbolAST PercentId = SymbolTable.getSymbol( "%id" );
		public static SymbolAST PercentDot = SymbolTable.getSymbol( "%dot" );
		public static SymbolAST DollarCall = SymbolTable.getSymbol( "$call" );
		public static SymbolAST Epair = SymbolTable.getSymbol( "epair" );
		public static SymbolAST WriteDebug = SymbolTable.getSymbol( "write-debug" );
		/// <summary>
		/// This field carries a Symbol suffix that its neighbours lack. Renaming it to plain
		/// GetType would hide the GetType method inherited from object inside this class.
		/// </summary>
		public static SymbolAST GetTypeSymbol = SymbolTable.getSymbol( "get-type" );
		public static SymbolAST Res = SymbolTable.getSymbol( "res" );
		public static SymbolAST Method = SymbolTable.getSymbol( "method" );
		public static SymbolAST Result = SymbolTable.getSymbol( "result" );
		/// <summary>
		/// PercentSeq holds '%seq', and PercentSeqTransition holds the longer '%seq-transition'.
		/// They are unrelated lookups that only share a prefix.
		/// </summary>
		public static SymbolAST PercentSeq = SymbolTable.getSymbol( "%seq" );
		/// <summary>
		/// Operator-like strings get spelled-out names: '%=' is PercentEquals, and '+', '&lt;' and
		/// '&gt;=' are held in Plus, LessThan and GreaterOrEqual.
		/// </summary>
		public static SymbolAST PercentEquals = SymbolTable.getSymbol( "%=" );
		public static SymbolAST PercentCall = SymbolTable.getSymbol( "%call" );
		public static SymbolAST PercentParam = SymbolTable.getSymbol( "%param" );
		public static SymbolAST PercentDocComment = SymbolTable.getSymbol( "%///" );
		public static SymbolAST PercentCast = SymbolTable.getSymbol( "%cast" );
		public static SymbolAST ProcessStatementFromBlock = SymbolTable.getSymbol( "process-statement-from-block" );
		/// <summary>
		/// Like CurrentStatement, this field drops the asterisks of '*inside-finally-clause*'. The
		/// same holds for CodeBehindManager, InnerClassStack and StatementsControl.
		/// </summary>
		public static SymbolAST InsideFinallyClause = SymbolTable.getSymbol( "*inside-finally-clause*" );
		public static SymbolAST DollarCast = SymbolTable.getSymbol( "$cast" );
		public static SymbolAST EmbeddedComments = SymbolTable.getSymbol( "embedded-comments" );
		public static SymbolAST Plus = SymbolTable.getSymbol( "+" );
		public static SymbolAST Rest2 = SymbolTable.getSymbol( "rest2" );
		public static SymbolAST ProcessStatementAlone = SymbolTable.getSymbol( "process-statement-alone" );
		public static SymbolAST OldCurrentStatement = SymbolTable.getSymbol( "old-current-statement" );
		public static SymbolAST DollarId = SymbolTable.getSymbol( "$id" );
		public static SymbolAST CodeBehindManager = SymbolTable.getSymbol( "*code-behind-manager*" );
		public static SymbolAST LessThan = SymbolTable.getSymbol( "<" );
		public static SymbolAST PercentThrow = SymbolTable.getSymbol( "%throw" );
		public static SymbolAST DollarThrow = SymbolTable.getSymbol( "$throw" );
		public static SymbolAST InitNewBlock = SymbolTable.getSymbol( "init-new-block" );
		public static SymbolAST Stat = SymbolTable.getSymbol( "stat" );
		public static SymbolAST VjStatement = SymbolTable.getSymbol( "vj-statement" );
		public static SymbolAST CloseBlock = SymbolTable.getSymbol( "close-block" );
		public static SymbolAST Name = SymbolTable.getSymbol( "name" );
		public static SymbolAST PercentNew = SymbolTable.getSymbol( "%new" );
		public static SymbolAST GreaterOrEqual = SymbolTable.getSymbol( ">=" );
		public static SymbolAST ParamType = SymbolTable.getSymbol( "param-type" );
		public static SymbolAST GroupHeaderFooterCommentsInDeclarations = SymbolTable.getSymbol( "group-header-footer-comments-in-declarations" );
		public static SymbolAST CallXOperator = SymbolTable.getSymbol( "callxoperator" );
		public static SymbolAST X = SymbolTable.getSymbol( "x" );
		public static SymbolAST ReceivedType = SymbolTable.getSymbol( "received-type" );
		public static SymbolAST VjLiteral = SymbolTable.getSymbol( "vj-literal" );
		public static SymbolAST IsString = SymbolTable.getSymbol( "string?" );
		public static SymbolAST AddPreStats = SymbolTable.getSymbol( "add-pre-stats" );
		public static SymbolAST PreProcess = SymbolTable.getSymbol( "pre-process" );
		public static SymbolAST Digit = SymbolTable.getSymbol( "digit" );
		public static SymbolAST Arrow = SymbolTable.getSymbol( "->" );
		public static SymbolAST LeftSide = SymbolTable.getSymbol( "left-side" );
		public static SymbolAST PercentParen = SymbolTable.getSymbol( "%paren" );
		public static SymbolAST PlToString = SymbolTable.getSymbol( "pl->string" );
		public static SymbolAST StringAppend = SymbolTable.getSymbol( "string-append" );
		public static SymbolAST DollarDot = SymbolTable.getSymbol( "$dot" );
		public static SymbolAST ApplyChanges = SymbolTable.getSymbol( "apply-changes" );
		/// <summary>
		/// Here the lookup string has no hyphens, but the field name adds capitals at word
		/// boundaries that the text itself does not mark. The string must be passed exactly as
		/// written. The same applies to CallXOperator and the bean and property block below.
		/// </summary>
		public static SymbolAST RsGetExitFlag = SymbolTable.getSymbol( "rsgetexitflag" );
		/// <summary>
		/// 'blank-lines4' and 'blank-lines4?' are two different strings, held here and in
		/// BlankLines4Query. BlankLines1 to BlankLines3 each have a Query partner too, and
		/// BlankLines holds the undigited 'blank-lines'.
		/// </summary>
		public static SymbolAST BlankLines4 = SymbolTable.getSymbol( "blank-lines4" );
		public static SymbolAST DollarBlock = SymbolTable.getSymbol( "$block" );
		public static SymbolAST IsNull = SymbolTable.getSymbol( "null?" );
		public static SymbolAST PercentCommentOpen = SymbolTable.getSymbol( "%/*" );
		public static SymbolAST InnerClassStack = SymbolTable.getSymbol( "*inner-class-stack*" );
		public static SymbolAST DollarClassDecl = SymbolTable.getSymbol( "$class-decl" );
		public static SymbolAST E = SymbolTable.getSymbol( "e" );
		public static SymbolAST Property = SymbolTable.getSymbol( "property" );
		public static SymbolAST TheBlankLine = SymbolTable.getSymbol( "the-blank-line" );
		public static SymbolAST DollarCommentOpen = SymbolTable.getSymbol( "$/*" );
		public static SymbolAST Decls = SymbolTable.getSymbol( "decls" );
		public static SymbolAST AddHeaderComments = SymbolTable.getSymbol( "add-header-comments" );
		public static SymbolAST Comments = SymbolTable.getSymbol( "comments" );
		public static SymbolAST VjBlock = SymbolTable.getSymbol( "vj-block" );
		public static SymbolAST DollarNullStatement = SymbolTable.getSymbol( "$null-statement" );
		public static SymbolAST PercentSameLine = SymbolTable.getSymbol( "%same-line" );
		public static SymbolAST Lines = SymbolTable.getSymbol( "lines" );
		public static SymbolAST AddErrorCode = SymbolTable.getSymbol( "add-error-code" );
		public static SymbolAST SetSendToCodeBehind = SymbolTable.getSymbol( "set-send-to-code-behind" );
		public static SymbolAST DontMove = SymbolTable.getSymbol( "dont-move" );
		public static SymbolAST TheFirstSummary = SymbolTable.getSymbol( "the-first-summary" );
		public static SymbolAST TheSecondSummary = SymbolTable.getSymbol( "the-second-summary" );
		public static SymbolAST RestStrings = SymbolTable.getSymbol( "rest-strings" );
		/// <summary>
		/// From Usebean down to PropertyTemp, all the strings are written without hyphens, except
		/// those starting with 'complete-' or 'res-complete-' and ObjectTypeType and BeanType. The
		/// field capitalization in this block therefore has to be matched back to the text by hand.
		/// </summary>
		public static SymbolAST Usebean = SymbolTable.getSymbol( "usebean" );
		public static SymbolAST BeanId = SymbolTable.getSymbol( "beanid" );
		public static SymbolAST Scope = SymbolTable.getSymbol( "scope" );
		public static SymbolAST ObjectType = SymbolTable.getSymbol( "objecttype" );
		public static SymbolAST BeanName = SymbolTable.getSymbol( "beanname" );
		public static SymbolAST CompleteObjectType = SymbolTable.getSymbol( "complete-objecttype" );
		public static SymbolAST ResCompleteObjectType = SymbolTable.getSymbol( "res-complete-objecttype" );
		public static SymbolAST CompleteClassName = SymbolTable.getSymbol( "complete-classname" );
		public static SymbolAST IsValidConstructor = SymbolTable.getSymbol( "isvalidconstructor" );
		public static SymbolAST CompleteClassRef = SymbolTable.getSymbol( "complete-classref" );
		public static SymbolAST ClType = SymbolTable.getSymbol( "cl-type" );
		public static SymbolAST PlStr = SymbolTable.getSymbol( "pl-str" );
		public static SymbolAST CompleteClassRefHandle = SymbolTable.getSymbol( "complete-classref-handle" );
		public static SymbolAST CompleteBeanNameRef = SymbolTable.getSymbol( "complete-beannameref" );
		public static SymbolAST IdObjectTypeRef = SymbolTable.getSymbol( "idobjecttyperef" );
		public static SymbolAST ObjectTypeType = SymbolTable.getSymbol( "objecttype-type" );
		public static SymbolAST CompleteObjectTypeRefHandle = SymbolTable.getSymbol( "complete-objecttyperef-handle" );
		public static SymbolAST IdBeanNameRef = SymbolTable.getSymbol( "idbeannameref" );
		public static SymbolAST BeanType = SymbolTable.getSymbol( "bean-type" );
		public static SymbolAST CompleteBeanNameRefHandle = SymbolTable.getSymbol( "complete-beannameref-handle" );
		public static SymbolAST ResCompleteClassRef = SymbolTable.getSymbol( "res-complete-classref" );
		public static SymbolAST ResCompleteBeanRef = SymbolTable.getSymbol( "res-complete-beanref" );
		public static SymbolAST PropertyType = SymbolTable.getSymbol( "propertytype" );
		public static SymbolAST TypeClass = SymbolTable.getSymbol( "typeclass" );
		public static SymbolAST PropertyRef = SymbolTable.getSymbol( "propertyref" );
		public static SymbolAST PropertyTemp = SymbolTable.getSymbol( "propertytemp" );
		public static SymbolAST CompletePropertyName = SymbolTable.getSymbol( "complete-propertyname" );
		public static SymbolAST Output = SymbolTable.getSymbol( "output" );
		public static SymbolAST DollarConstantExpression = SymbolTable.getSymbol( "$constant-expression" );
		public static SymbolAST EwiParams = SymbolTable.getSymbol( "ewi-params" );
		public static SymbolAST EwiId = SymbolTable.getSymbol( "ewi-id" );
		public static SymbolAST DollarPrintWarning = SymbolTable.getSymbol( "$print-warning" );
		public static SymbolAST ErrorLines = SymbolTable.getSymbol( "error-lines" );
		public static SymbolAST PercentError = SymbolTable.getSymbol( "%error" );
		public static SymbolAST DollarError = SymbolTable.getSymbol( "$error" );
		public static SymbolAST DollarContinue = SymbolTable.getSymbol( "$continue" );
		public static SymbolAST ContinueStatement = SymbolTable.getSymbol( "continue-statement" );
		public static SymbolAST PercentContinue = SymbolTable.getSymbol( "%continue" );
		public static SymbolAST ContinueStatementTrans = SymbolTable.getSymbol( "continue-statement-trans" );
		public static SymbolAST ThrowStatement = SymbolTable.getSymbol( "throw-statement" );
		public static SymbolAST ThrowStatementTrans = SymbolTable.getSymbol( "throw-statement-trans" );
		public static SymbolAST DollarBreak = SymbolTable.getSymbol( "$break" );
		public static SymbolAST Label = SymbolTable.getSymbol( "label" );
		public static SymbolAST BreakLabelStatement = SymbolTable.getSymbol( "break-label-statement" );
		public static SymbolAST BreakStatement = SymbolTable.getSymbol( "break-statement" );
		public static SymbolAST PercentBreak = SymbolTable.getSymbol( "%break" );
		public static SymbolAST BreakLabelStatementTrans = SymbolTable.getSymbol( "break-label-statement-trans" );
		public static SymbolAST BreakStatementTrans = SymbolTable.getSymbol( "break-statement-trans" );
		public static SymbolAST DollarReturn = SymbolTable.getSymbol( "$return" );
		public static SymbolAST RetVal = SymbolTable.getSymbol( "ret-val" );
		public static SymbolAST ReturnStatement = SymbolTable.getSymbol( "return-statement" );
		public static SymbolAST ReturnStatementTrans = SymbolTable.getSymbol( "return-statement-trans" );
		public static SymbolAST Excep = SymbolTable.getSymbol( "excep" );
		public static SymbolAST CorrectStatement = SymbolTable.getSymbol( "correct-statement" );
		public static SymbolAST Elements = SymbolTable.getSymbol( "elements" );
		public static SymbolAST GetParamType = SymbolTable.getSymbol( "get-param-type" );
		public static SymbolAST MethodHandle = SymbolTable.getSymbol( "method-handle" );
		public static SymbolAST AParam = SymbolTable.getSymbol( "a-param" );
		public static SymbolAST MapSegment = SymbolTable.getSymbol( "map-segment" );
		public static SymbolAST NewMethodRef = SymbolTable.getSymbol( "new-method-ref" );
		public static SymbolAST AnyOtherCase = SymbolTable.getSymbol( "any-other-case" );
		public static SymbolAST NumericParam = SymbolTable.getSymbol( "numeric-param" );
		public static SymbolAST SegmentLength = SymbolTable.getSymbol( "segment-length" );
		public static SymbolAST PercentSeqTransition = SymbolTable.getSymbol( "%seq-transition" );
		public static SymbolAST DollarCaseBlockTransition = SymbolTable.getSymbol( "$case-block-transition" );
		public static SymbolAST Ident = SymbolTable.getSymbol( "ident" );
		public static SymbolAST GetReferencedLabel = SymbolTable.getSymbol( "get-referenced-label" );
		public static SymbolAST GetBlankLines = SymbolTable.getSymbol( "get-blank-lines" );
		public static SymbolAST BlankLines = SymbolTable.getSymbol( "blank-lines" );
		public static SymbolAST Contents = SymbolTable.getSymbol( "contents" );
		public static SymbolAST ReadFromString = SymbolTable.getSymbol( "read-from-string" );
		/// <summary>
		/// Com1 to Com3 and the Rest fields are separate short strings. 'rest', 'rest1', 'rest11',
		/// 'rest2', 'rest21', 'rest3' and 'rest31' map one-to-one to Rest, Rest1, Rest11, Rest2,
		/// Rest21, Rest3 and Rest31.
		/// </summary>
		public static SymbolAST Com1 = SymbolTable.getSymbol( "com1" );
		public static SymbolAST Rest11 = SymbolTable.getSymbol( "rest11" );
		public static SymbolAST Com2 = SymbolTable.getSymbol( "com2" );
		public static SymbolAST Rest21 = SymbolTable.getSymbol( "rest21" );
		public static SymbolAST Com3 = SymbolTable.getSymbol( "com3" );
		public static SymbolAST Rest3 = SymbolTable.getSymbol( "rest3" );
		public static SymbolAST Rest31 = SymbolTable.getSymbol( "rest31" );
		public static SymbolAST ExtractSpecialComments = SymbolTable.getSymbol( "extract-special-comments" );
		public static SymbolAST NonSpecialComments = SymbolTable.getSymbol( "non-special-comments" );
		public static SymbolAST SpecialComments = SymbolTable.getSymbol( "special-comments" );
		public static SymbolAST NonSpecial = SymbolTable.getSymbol( "non-special" );
		public static SymbolAST Special = SymbolTable.getSymbol( "special" );
		public static SymbolAST JlcaSpecialComment = SymbolTable.getSymbol( "jlca-special-comment" );
		public static SymbolAST GroupHeaderFooterCommentsInDeclarations1 = SymbolTable.getSymbol( "group-header-footer-comments-in-declarations-1" );
		public static SymbolAST Decl1 = SymbolTable.getSymbol( "decl1" );
		public static SymbolAST RestDecls = SymbolTable.getSymbol( "rest-decls" );
		public static SymbolAST SpecialHeaderComments = SymbolTable.getSymbol( "special-header-comments" );
		public static SymbolAST BeforeHeaderComments = SymbolTable.getSymbol( "before-header-comments" );
		/// <summary>
		/// The Query suffix marks a trailing '?' in the text. BlankLines1Query and BlankLines1
		/// differ only by that character, as do the other numbered pairs and TheSameLineComment
		/// with TheSameLineCommentQuery.
		/// </summary>
		public static SymbolAST BlankLines1Query = SymbolTable.getSymbol( "blank-lines1?" );
		public static SymbolAST BlankLines1 = SymbolTable.getSymbol( "blank-lines1" );
		public static SymbolAST PossiblyHeaderComments = SymbolTable.getSymbol( "possibly-header-comments" );
		public static SymbolAST BlankLines2Query = SymbolTable.getSymbol( "blank-lines2?" );
		public static SymbolAST BlankLines2 = SymbolTable.getSymbol( "blank-lines2" );
		public static SymbolAST NewPossiblyHeaderComments = SymbolTable.getSymbol( "new-possibly-header-comments" );
		public static SymbolAST TheDeclaration = SymbolTable.getSymbol( "the-declaration" );
		public static SymbolAST N1 = SymbolTable.getSymbol( "n1" );
		public static SymbolAST N2 = SymbolTable.getSymbol( "n2" );
		public static SymbolAST SpecialFooterComments = SymbolTable.getSymbol( "special-footer-comments" );
		public static SymbolAST AfterFooterComments = SymbolTable.getSymbol( "after-footer-comments" );
		public static SymbolAST BlankLines3Query = SymbolTable.getSymbol( "blank-lines3?" );
		public static SymbolAST BlankLines3 = SymbolTable.getSymbol( "blank-lines3" );
		public static SymbolAST Segment = SymbolTable.getSymbol( "segment" );
		public static SymbolAST BlankLines4Query = SymbolTable.getSymbol( "blank-lines4?" );
		public static SymbolAST Throw = SymbolTable.getSymbol( "throw" );
		public static SymbolAST NewPossiblyFooterComments = SymbolTable.getSymbol( "new-possibly-footer-comments" );
		public static SymbolAST RestDeclarations = SymbolTable.getSymbol( "rest-declarations" );
		public static SymbolAST N3 = SymbolTable.getSymbol( "n3" );
		public static SymbolAST N4 = SymbolTable.getSymbol( "n4" );
		public static SymbolAST VjComment = SymbolTable.getSymbol( "vj-comment" );
		public static SymbolAST VjHeaderFooterCommentsStructure = SymbolTable.getSymbol( "vj-header-footer-comments-structure" );
		public static SymbolAST EmptySegmentQuery = SymbolTable.getSymbol( "empty-segment?" );
		/// <summary>
		/// 'the-same-line' and 'the-same-line-comment' are distinct from DollarSameLine and
		/// PercentSameLine, which keep their '$' and '%' prefixes. All four are separate symbols.
		/// </summary>
		public static SymbolAST TheSameLine = SymbolTable.getSymbol( "the-same-line" );
		public static SymbolAST TheSameLineComment = SymbolTable.getSymbol( "the-same-line-comment" );
		public static SymbolAST TheSameLineCommentQuery = SymbolTable.getSymbol( "the-same-line-comment?" );
		public static SymbolAST TheSpecialComments = SymbolTable.getSymbol( "the-special-comments" );
		public static SymbolAST Stat1 = SymbolTable.getSymbol( "stat1" );
		public static SymbolAST RestStats = SymbolTable.getSymbol( "rest-stats" );
		public static SymbolAST ResStat1 = SymbolTable.getSymbol( "res-stat1" );
		public static SymbolAST SegmentFirst = SymbolTable.getSymbol( "segment-first" );
		public static SymbolAST VjErrorStatement = SymbolTable.getSymbol( "vj-error-statement" );
		public static SymbolAST VjEwiComment = SymbolTable.getSymbol( "vj-ewi-comment" );
		public static SymbolAST VjCommentStatement = SymbolTable.getSymbol( "vj-comment-statement" );
		public static SymbolAST VjControlStatement = SymbolTable.getSymbol( "vj-control-statement" );
		public static SymbolAST DollarStaticBlock = SymbolTable.getSymbol( "$static-block" );
		public static SymbolAST Eval = SymbolTable.getSymbol( "eval" );
		public static SymbolAST DollarInterfaceDecl = SymbolTable.getSymbol( "$interface-decl" );
		public static SymbolAST DollarMethodDecl = SymbolTable.getSymbol( "$method-decl" );
		public static SymbolAST P1 = SymbolTable.getSymbol( "p1" );
		public static SymbolAST P2 = SymbolTable.getSymbol( "p2" );
		public static SymbolAST PercentTempBlock = SymbolTable.getSymbol( "%temp-block" );
		public static SymbolAST IsEqual = SymbolTable.getSymbol( "equal?" );
		public static SymbolAST StatementsControl = SymbolTable.getSymbol( "*statements-control*" );
		public static SymbolAST DollarComList = SymbolTable.getSymbol( "$com-list" );
		/// <summary>
		/// Unlike IsNull, IsEqual and IsString, this Is does not stand for a trailing '?'. The
		/// string itself is 'isfromuser'.
		/// </summary>
		public static SymbolAST IsFromUser = SymbolTable.getSymbol( "isfromuser" );
		public static SymbolAST Rest = SymbolTable.getSymbol( "rest" );
		public static SymbolAST Move = SymbolTable.getSymbol( "move" );
		public static SymbolAST ClassName = SymbolTable.getSymbol( "classname" );
		public static SymbolAST ProcessDeclarations = SymbolTable.getSymbol( "process-declarations" );
		public static SymbolAST CancelMigration = SymbolTable.getSymbol( "cancel-migration" );
		public static SymbolAST Rest1 = SymbolTable.getSymbol( "rest1" );
		public static SymbolAST VjStatementExpression = SymbolTable.getSymbol( "vj-statement-expression" );
		public static SymbolAST PercentReturn = SymbolTable.getSymbol( "%return" );
		/// <summary>
		/// The trailing digits are part of the lookup string and are copied unchanged into the
		/// field name. LogmUntranslatedStatement1153 and LogmWrongStatementNotConverted1156 follow
		/// the same rule.
		/// </summary>
		public static SymbolAST LogmInvalidReturnInFinally1128 = SymbolTable.getSymbol( "logm-invalid-return-in-finally-1128" );
		public static SymbolAST PercentNullStatement = SymbolTable.getSymbol( "%null-statement" );
		public static SymbolAST PrintWarning = SymbolTable.getSymbol( "print-warning" );
		public static SymbolAST PercentLineComment = SymbolTable.getSymbol( "%//" );
		public static SymbolAST DollarLineComment = SymbolTable.getSymbol( "$//" );
		public static SymbolAST PercentBlankLine = SymbolTable.getSymbol( "%blank-line" );
		public static SymbolAST PercentConstantExpression = SymbolTable.getSymbol( "%constant-expression" );
		public static SymbolAST DoPrintWarning = SymbolTable.getSymbol( "do-print-warning" );
		public static SymbolAST LogmUntranslatedStatement1153 = SymbolTable.getSymbol( "logm-untranslated-statement-1153" );
		public static SymbolAST LogmWrongStatementNotConverted1156 = SymbolTable.getSymbol( "logm-wrong-statement-not-converted-1156" );
		/// <summary>
		/// A new field can go anywhere in this list. Only an initializer that reads another field
		/// of this class declared below it would see null, because the initializers run top to
		/// bottom.
		/// </summary>
		public static SymbolAST DollarFieldsDecl = SymbolTable.getSymbol( "$fields-decl" );
	}
}
