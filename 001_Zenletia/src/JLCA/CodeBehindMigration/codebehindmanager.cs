/*
 * Supplies the shared atoms and symbols used by code-behind migration code, and wires a
 * code-behind manager into an evaluator environment. CodeBehindLiterals and CodeBehindSymbols are
 * static holders whose fields are built once, on first use of each class, from character codes,
 * string literals and SymbolTable lookups. CodeBehindInitializer.initialize then works on one
 * Environment in a fixed order. It runs a primitive setup, binds target-template to a freshly
 * built template, and makes a call keyed on >>code-behind-manager. It then applies whatever that
 * symbol is bound to and stores the result under *code-behind-manager*. Each step's result is
 * forced with forceAllSolutions, so each step completes before the next one runs.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator;

namespace Zenletia.JLCA.CodeBehindMigration
{
	/// <summary>
	/// Character and string atoms are kept as static fields, so any code that reads a field gets
	/// the same atom object each time rather than a new one per use.
	/// </summary>
	public class CodeBehindLiterals
	{
		/// <summary>
		/// These character atoms are built by casting an integer code to char instead of from a
		/// char literal, and the cast happens once, when the type is initialized.
		/// </summary>
		public static CharacterAtom LetterY = new CharacterAtom((char) 89);
		public static CharacterAtom LetterO = new CharacterAtom((char) 79);
		public static CharacterAtom LetterD = new CharacterAtom((char) 68);
		public static CharacterAtom LetterB = new CharacterAtom((char) 66);
		public static CharacterAtom Underscore = new CharacterAtom((char) 95);
		public static StringAtom ErrorText = new StringAtom("Error");
		public static StringAtom SystemNamespace = new StringAtom("System");
		public static StringAtom ErrorPageName = new StringAtom("ErrorPage");
		public static StringAtom ServerText = new StringAtom("Server");
		public static StringAtom PageErrorName = new StringAtom("Page_Error");
		public static StringAtom ExecuteName = new StringAtom("Execute");
		public static StringAtom EventArgName = new StringAtom("e");
		public static StringAtom EventArgsTypeName = new StringAtom("System.EventArgs");
		public static StringAtom ObjectTypeName = new StringAtom("object");
		public static StringAtom SenderName = new StringAtom("sender");
		public static StringAtom EventHandlerTypeName = new StringAtom("EventHandler");
		public static StringAtom BodyName = new StringAtom("Body");
		public static StringAtom ThisKeyword = new StringAtom("this");
		public static StringAtom EmptyString = new StringAtom("");
	}
	/// <summary>
	/// Symbol atoms are fetched from SymbolTable.getSymbol by name, each once when the class is
	/// first used. The names have a few shapes: a leading %, enclosing asterisks, enclosing double
	/// angle brackets, a leading &gt;&gt;, or plain words. The shape is part of the string passed
	/// to getSymbol, so editing it changes which symbol is fetched.
	/// </summary>
	public class CodeBehindSymbols
	{
		public static SymbolAtom ProtectedModifier = SymbolTable.getSymbol("%protected");
		public static SymbolAtom OverrideModifier = SymbolTable.getSymbol("%override");
		public static SymbolAtom UnitKeyword = SymbolTable.getSymbol("%unit");
		public static SymbolAtom CommentMarker = SymbolTable.getSymbol("%//");
		public static SymbolAtom ExtendsKeyword = SymbolTable.getSymbol("%extends");
		public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("%class");
		public static SymbolAtom DocCommentMarker = SymbolTable.getSymbol("%///");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		public static SymbolAtom BlankLine = SymbolTable.getSymbol("%blank-line");
		public static SymbolAtom ParamKeyword = SymbolTable.getSymbol("%param");
		/// <summary>
		/// initialize binds this in the environment to the value produced by applying the
		/// &gt;&gt;code-behind-manager binding to an empty argument list.
		/// </summary>
		public static SymbolAtom CodeBehindManagerSymbol = SymbolTable.getSymbol("*code-behind-manager*");
		public static SymbolAtom ConstantExpression = SymbolTable.getSymbol("%constant-expression");
		public static SymbolAtom CurrentFileName = SymbolTable.getSymbol("*current-file-name*");
		public static SymbolAtom ImportKeyword = SymbolTable.getSymbol("%import");
		public static SymbolAtom NamespaceKeyword = SymbolTable.getSymbol("%namespace");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol("%id");
		public static SymbolAtom EmbeddedComments = SymbolTable.getSymbol("%embedded-comments");
		public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
		public static SymbolAtom ImportsKeyword = SymbolTable.getSymbol("%imports");
		public static SymbolAtom PlusAssignOperator = SymbolTable.getSymbol("%+=");
		public static SymbolAtom OriginalMethodName = SymbolTable.getSymbol("original-method-name");
		public static SymbolAtom ArgsKeyword = SymbolTable.getSymbol("%args");
		public static SymbolAtom GetSupportClassName = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom VoidKeyword = SymbolTable.getSymbol("%void");
		public static SymbolAtom NewKeyword = SymbolTable.getSymbol("%new");
		public static SymbolAtom MethodKeyword = SymbolTable.getSymbol("%method");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom DotOperator = SymbolTable.getSymbol("%dot");
		public static SymbolAtom GetResult = SymbolTable.getSymbol("get-result");
		public static SymbolAtom EventRegistration = SymbolTable.getSymbol("event-reg");
		public static SymbolAtom AddErrorCode = SymbolTable.getSymbol("add-error-code");
		public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
		public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
		public static SymbolAtom VarKeyword = SymbolTable.getSymbol("%var");
		public static SymbolAtom AddCode = SymbolTable.getSymbol("add-code");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom ByValKeyword = SymbolTable.getSymbol("%byval");
		public static SymbolAtom VariableKeyword = SymbolTable.getSymbol("%variable");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom GetNamespaceToCodeBehind = SymbolTable.getSymbol("csldprojectinfo-getnamespacetocodebehind");
		public static SymbolAtom NamespacePlaceholder = SymbolTable.getSymbol("<<namespace>>");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol("%seq");
		public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
		public static SymbolAtom MethodDeclarationsPlaceholder = SymbolTable.getSymbol("<<method-declarations>>");
		public static SymbolAtom AddMethod = SymbolTable.getSymbol("add-method");
		public static SymbolAtom CurrentMigFileName = SymbolTable.getSymbol("*current-mig-filename*");
		public static SymbolAtom InitializationsPlaceholder = SymbolTable.getSymbol("<<initializations>>");
		public static SymbolAtom ClassNamePlaceholder = SymbolTable.getSymbol("<<classname>>");
		public static SymbolAtom GetSimpObject = SymbolTable.getSymbol("crsprojectinfo-getsimpobject");
		public static SymbolAtom FieldDeclarationsPlaceholder = SymbolTable.getSymbol("<<field-declarations>>");
		public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("string");
		/// <summary>
		/// initialize binds this to the result of TargetTemplate.Build() before the manager is
		/// created.
		/// </summary>
		public static SymbolAtom TargetTemplate = SymbolTable.getSymbol("target-template");
		/// <summary>
		/// initialize passes this to z155177 and then looks it up in the environment, and it
		/// expects the bound value to be something it can call apply on.
		/// </summary>
		public static SymbolAtom CodeBehindManagerTarget = SymbolTable.getSymbol(">>code-behind-manager");
		public static SymbolAtom CodeBehindManagerName = SymbolTable.getSymbol("codebehindmanager");
		public static SymbolAtom Init = SymbolTable.getSymbol("init");
		public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
		public static SymbolAtom AtSign = SymbolTable.getSymbol("@");
		public static SymbolAtom PublicModifier = SymbolTable.getSymbol("%public");
		public static SymbolAtom PrivateModifier = SymbolTable.getSymbol("%private");
		public static SymbolAtom CallKeyword = SymbolTable.getSymbol("%call");
	}
	/// <summary>
	/// Inherits FileBase and keeps no state of its own, and its one method changes only the
	/// environment it is handed.
	/// </summary>
	public class CodeBehindInitializer : FileBase
	{
		/// <summary>
		/// Takes the environment to populate and the globals that are passed on to the calls that
		/// need them. The steps must keep their order, because the final step looks up
		/// &gt;&gt;code-behind-manager and applies it, and so depends on an earlier step having
		/// bound that symbol.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// Runs first, on the same env that the later defineVariable and lookupVariable calls
			// read and write.
			m55168.initializeprimitives(env);
			// The code-behind unit that get-result evaluates (TargetTemplate.cs says on what
			// evidence).
			((Sexp) env.defineVariable(CodeBehindSymbols.TargetTemplate, TargetTemplate.Build())).forceAllSolutions();
			// Receives the manager's target symbol along with env and globals, and its result is
			// forced before the following statement looks that same symbol up.
			m55176.z155177(CodeBehindSymbols.CodeBehindManagerTarget, env, globals).forceAllSolutions();
			((Sexp) env.defineVariable(CodeBehindSymbols.CodeBehindManagerSymbol, env.lookupVariable(CodeBehindSymbols.CodeBehindManagerTarget).apply(Compound.nil, null, globals))).forceAllSolutions();
			// Returns 1 on every path that completes, and no path returns any other value, so a
			// failure can only show up as an exception from one of the calls above.
			return 1;
		}
	}
}
