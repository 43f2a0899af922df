/*
 * Holds the symbol atoms that the translation rules refer to, each fetched once from
 * SymbolTable.getSymbol by a fixed name and kept in a public static field. Every field has an
 * initializer and the class has no static constructor, so the runtime runs all these lookups in
 * the order written, during type initialization and before any field is first read. Rules can then
 * use a ready atom instead of looking the name up again. Any code can read these fields, and
 * because none is readonly, any code can also replace one.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.Evaluator.TranslationRules
{
	
	/// <summary>
	/// Declares only static fields and no methods. The class is not static, so it can be
	/// instantiated, but an instance holds no state of its own.
	/// </summary>
	public class TranslatorSymbols
	{
		
		#region Fields

		/// <summary>
		/// If getSymbol throws for any name, the error shows up as a TypeInitializationException on
		/// the first access to any field here. The type then stays unusable for the rest of the
		/// application domain.
		/// </summary>
		public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
		public static SymbolAtom ProcessStatementFromBlock = SymbolTable.getSymbol("process-statement-from-block");
		/// <summary>
		/// Names starting with % form one family of spellings. The same word can also appear with a
		/// $ prefix in another field, so the prefix, not the word, tells them apart.
		/// </summary>
		public static SymbolAtom SameLine = SymbolTable.getSymbol("%same-line");
		public static SymbolAtom This = SymbolTable.getSymbol("%this");
		public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
		public static SymbolAtom Parenthesis = SymbolTable.getSymbol("$parenthesis");
		public static SymbolAtom FieldDecl = SymbolTable.getSymbol("$field-decl");
		public static SymbolAtom GenLabel = SymbolTable.getSymbol("gen_label");
		/// <summary>
		/// Names wrapped in asterisks, such as *current-statement*, *current-class-name*,
		/// *current-method*, *inside-function* and *statements-control*, include the asterisks in
		/// the text passed to getSymbol.
		/// </summary>
		public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		/// <summary>
		/// The text here is $new, while NewToken passes %new, so these are two different names. The
		/// Decl suffix goes with the $ spelling, as it does in CallDecl and DotDecl.
		/// </summary>
		public static SymbolAtom NewDecl = SymbolTable.getSymbol("$new");
		public static SymbolAtom OldName = SymbolTable.getSymbol("old-name");
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom InitNewBlock = SymbolTable.getSymbol("init-new-block");
		/// <summary>
		/// Compound assignments are spelled as %-prefixed names: %*=, %&gt;&gt;=, %bit-or=,
		/// %bit-and=, %-=, %&lt;&lt;=, %bit-xor=, %%=, %+=, %/= and %&gt;&gt;&gt;=. The bitwise
		/// forms use words in place of the |, &amp; and ^ characters.
		/// </summary>
		public static SymbolAtom MultiplyAssign = SymbolTable.getSymbol("%*=");
		public static SymbolAtom ExpType = SymbolTable.getSymbol("exp-type");
		public static SymbolAtom Goto = SymbolTable.getSymbol("%goto");
		public static SymbolAtom EmbeddedComments2 = SymbolTable.getSymbol("embedded-comments2");
		public static SymbolAtom CloseBlock = SymbolTable.getSymbol("close-block");
		public static SymbolAtom ShiftRightAssign = SymbolTable.getSymbol("%>>=");
		public static SymbolAtom ProcessStatementAlone = SymbolTable.getSymbol("process-statement-alone");
		public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
		public static SymbolAtom BitOrAssign = SymbolTable.getSymbol("%bit-or=");
		/// <summary>
		/// $$modifiers has two dollar signs, unlike the single $ in $field-decl or $id. The lookup
		/// must keep both.
		/// </summary>
		public static SymbolAtom Modifiers = SymbolTable.getSymbol("$$modifiers");
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
		/// <summary>
		/// Names with the st+ or maps+ prefix keep that prefix in the symbol text. The text here is
		/// st+convert-html-references, not convert-html-references.
		/// </summary>
		public static SymbolAtom ConvertHtmlReferences = SymbolTable.getSymbol("st+convert-html-references");
		/// <summary>
		/// The digits at the end are part of the name, so the text must be passed exactly as
		/// written for the lookup to match.
		/// </summary>
		public static SymbolAtom LogNewCodeGenerated = SymbolTable.getSymbol("logm-new-code-generated-1011");
		/// <summary>
		/// Short names such as a, b, x, s1 to s3, val, val1 to val3 and code1 to code3 are separate
		/// names, each getting its own field.
		/// </summary>
		public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");
		public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");
		public static SymbolAtom CurrentMethod = SymbolTable.getSymbol("*current-method*");
		public static SymbolAtom RestChars = SymbolTable.getSymbol("rest-chars");
		public static SymbolAtom Letter1 = SymbolTable.getSymbol("letter1");
		public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom FirstLetter = SymbolTable.getSymbol("first-letter");
		public static SymbolAtom BitAndAssign = SymbolTable.getSymbol("%bit-and=");
		public static SymbolAtom RequestDispatcherInfo = SymbolTable.getSymbol("request-dispatcher-info");
		public static SymbolAtom Val = SymbolTable.getSymbol("val");
		public static SymbolAtom IdsLabelToken = SymbolTable.getSymbol("ids-label-token");
		public static SymbolAtom Cast = SymbolTable.getSymbol("%cast");
		public static SymbolAtom CheckForCast = SymbolTable.getSymbol("check-for-cast");
		public static SymbolAtom GetVarHandle = SymbolTable.getSymbol("st+get-var-handle");
		public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom PosIncrement = SymbolTable.getSymbol("%pos++");
		public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
		public static SymbolAtom Mods = SymbolTable.getSymbol("mods");
		public static SymbolAtom Assign = SymbolTable.getSymbol("$=");
		public static SymbolAtom Id = SymbolTable.getSymbol("$id");
		public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
		public static SymbolAtom Default = SymbolTable.getSymbol("%default");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
		public static SymbolAtom Info = SymbolTable.getSymbol("info");
		/// <summary>
		/// Because this static field is named GetType, that name refers to the field rather than to
		/// the inherited object.GetType method when used through TranslatorSymbols. Its text is
		/// get-type, which differs from exp-type in ExpType and type in Type.
		/// </summary>
		public static SymbolAtom GetType = SymbolTable.getSymbol("get-type");
		public static SymbolAtom BlankLine = SymbolTable.getSymbol("%blank-line");
		public static SymbolAtom GetNewLabel = SymbolTable.getSymbol("get-new-label");
		public static SymbolAtom Type = SymbolTable.getSymbol("type");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom Dim2 = SymbolTable.getSymbol("dim2");
		public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom InsideFunction = SymbolTable.getSymbol("*inside-function*");
		public static SymbolAtom Label = SymbolTable.getSymbol("%label");
		public static SymbolAtom EmbeddedComments3 = SymbolTable.getSymbol("embedded-comments3");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom MinusAssign = SymbolTable.getSymbol("%-=");
		public static SymbolAtom ShiftLeftAssign = SymbolTable.getSymbol("%<<=");
		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// Names ending in ? (is-secondary-effects-exp?, null?, equal?, string?, segment-includes?,
		/// empty-segment?, matches-current-statement?) include the question mark.
		/// Secondary-effects-exp without it, in SecondaryEffectsExp, is a different name.
		/// </summary>
		public static SymbolAtom IsSecondaryEffectsExp = SymbolTable.getSymbol("is-secondary-effects-exp?");
		public static SymbolAtom BitXorAssign = SymbolTable.getSymbol("%bit-xor=");
		public static SymbolAtom EmbeddedComments = SymbolTable.getSymbol("embedded-comments");
		public static SymbolAtom RequestRef = SymbolTable.getSymbol("request-ref");
		public static SymbolAtom Param = SymbolTable.getSymbol("param");
		public static SymbolAtom SeqTransition = SymbolTable.getSymbol("%seq-transition");
		public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
		public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
		/// <summary>
		/// This field holds %%= while PercentAssign holds %=, so the field names do not follow one
		/// pattern. Choose the field by its symbol text, not by the name it suggests.
		/// </summary>
		public static SymbolAtom ModuloAssign = SymbolTable.getSymbol("%%=");
		public static SymbolAtom PreIncrement = SymbolTable.getSymbol("%pre++");
		public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom PreDecrement = SymbolTable.getSymbol("%pre--");
		public static SymbolAtom Code1 = SymbolTable.getSymbol("code1");
		public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
		public static SymbolAtom PosDecrement = SymbolTable.getSymbol("%pos--");
		public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom Code2 = SymbolTable.getSymbol("code2");
		public static SymbolAtom UseGotosForCasesCs = SymbolTable.getSymbol("use-gotos-for-cases-cs");
		/// <summary>
		/// IdToken passes %id and Id passes $id. Here the Token suffix goes with the % spelling, as
		/// it does in NewToken and EmbeddedCommentsToken. IdsLabelToken, however, carries token
		/// inside its own text with no prefix.
		/// </summary>
		public static SymbolAtom IdToken = SymbolTable.getSymbol("%id");
		public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Val2 = SymbolTable.getSymbol("val2");
		public static SymbolAtom RestVal = SymbolTable.getSymbol("rest-val");
		public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("<=");
		public static SymbolAtom StringToNumbers = SymbolTable.getSymbol("string->numbers");
		public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
		public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
		public static SymbolAtom ChangeRefName = SymbolTable.getSymbol("change-ref-name");
		public static SymbolAtom UnsignedShiftRightAssign = SymbolTable.getSymbol("%>>>=");
		public static SymbolAtom DotRef = SymbolTable.getSymbol("dot-ref");
		/// <summary>
		/// get-complete-name here, st+get-complete-name in StGetCompleteName and complete-name in
		/// CompleteName are three separate names.
		/// </summary>
		public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// The maps+set and maps+get forms and the plain request-dispatcher-info in
		/// RequestDispatcherInfo are three separate names. A rule must use the field whose text it
		/// expects.
		/// </summary>
		public static SymbolAtom SetRequestDispatcherInfo = SymbolTable.getSymbol("maps+set-request-dispatcher-info");
		public static SymbolAtom Seq = SymbolTable.getSymbol("%seq");
		public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
		public static SymbolAtom TranslatedStat = SymbolTable.getSymbol("translated-stat");
		public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// %call here, $call in CallDecl and callxoperator in CallXOperator are separate names. The
		/// last one is written as a single run of letters with no separator.
		/// </summary>
		public static SymbolAtom Call = SymbolTable.getSymbol("%call");
		/// <summary>
		/// goto-n differs from %goto in Goto and %goto-next in GotoNext by both prefix and suffix,
		/// so the three names do not overlap.
		/// </summary>
		public static SymbolAtom GotoN = SymbolTable.getSymbol("goto-n");
		public static SymbolAtom UseGotosForCasesVb = SymbolTable.getSymbol("use-gotos-for-cases-vb");
		public static SymbolAtom StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
		public static SymbolAtom Val1 = SymbolTable.getSymbol("val1");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom Blank2 = SymbolTable.getSymbol("blank2");
		public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom CaseLabel = SymbolTable.getSymbol("%case-label");
		public static SymbolAtom EmbeddedComments1 = SymbolTable.getSymbol("embedded-comments1");
		public static SymbolAtom CallDecl = SymbolTable.getSymbol("$call");
		public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		public static SymbolAtom Val3 = SymbolTable.getSymbol("val3");
		public static SymbolAtom Code3 = SymbolTable.getSymbol("code3");
		public static SymbolAtom DotDecl = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Case1 = SymbolTable.getSymbol("case1");
		public static SymbolAtom Case2 = SymbolTable.getSymbol("case2");
		/// <summary>
		/// %embedded-comments differs from embedded-comments in EmbeddedComments and from the
		/// numbered forms embedded-comments1 to embedded-comments3. That makes five distinct names.
		/// </summary>
		public static SymbolAtom EmbeddedCommentsToken = SymbolTable.getSymbol("%embedded-comments");
		public static SymbolAtom SecondaryEffectsExp = SymbolTable.getSymbol("secondary-effects-exp");
		public static SymbolAtom Case = SymbolTable.getSymbol("%case");
		public static SymbolAtom RollbackLogInstructions = SymbolTable.getSymbol("rollback-log-instructions");
		public static SymbolAtom Blank = SymbolTable.getSymbol("blank");
		public static SymbolAtom MatchesCurrentStatement = SymbolTable.getSymbol("matches-current-statement?");
		public static SymbolAtom RemoveParenthesis = SymbolTable.getSymbol("remove-parenthesis");
		public static SymbolAtom PlusAssign = SymbolTable.getSymbol("%+=");
		public static SymbolAtom DivideAssign = SymbolTable.getSymbol("%/=");
		public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
		public static SymbolAtom Vars2 = SymbolTable.getSymbol("vars2");
		public static SymbolAtom Vars1 = SymbolTable.getSymbol("vars1");
		public static SymbolAtom GetRequestDispatcherInfo = SymbolTable.getSymbol("maps+get-request-dispatcher-info");
		public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("$fields-decl");
		public static SymbolAtom NewToken = SymbolTable.getSymbol("%new");
		public static SymbolAtom GotoNext = SymbolTable.getSymbol("%goto-next");
		/// <summary>
		/// Initializers run in the order written, so a field added after this one runs its lookup
		/// last.
		/// </summary>
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		#endregion
	}
}
