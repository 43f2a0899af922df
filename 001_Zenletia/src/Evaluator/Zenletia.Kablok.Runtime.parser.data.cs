/*
 * Builds a fixed catalogue of symbol atoms for evaluator code. Each atom comes from passing a name
 * string once to the parser's SymbolTable.getSymbol and is kept in a public static field, so
 * callers use a C# name instead of repeating the lookup. Every field is set by a static
 * initializer, and these run in textual order as part of type initialization, before any field is
 * first read. No initializer reads another field, so a symbol can be added by appending one more
 * field with its lookup text. Many lookup texts differ only by a leading %, $ or $$, a trailing ?,
 * or a hyphen, so pick a field by its exact text, not its stem.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.Evaluator
{
	/// <summary>
	/// Only static fields and an empty constructor are declared. With no static constructor, the
	/// runtime may run all the initializers at any point before the first field is read. If any
	/// getSymbol call throws during that step, the type cannot be initialized, and every later use
	/// of the type in the same application domain throws TypeInitializationException.
	/// </summary>
	public class SymbolConstants
	{
		/// <summary>
		/// First of seven fields whose text starts with "st+". The others are StGetClassPackage,
		/// StIsFromUser, StGetVarHandle, StGetTypeHandle, StIsClass and StInherits. The plus sign
		/// is part of the text passed to getSymbol, so dropping it would look up a different name.
		/// </summary>
		public static SymbolAtom StGetMethodHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-method-handle");

		/// <summary>
		/// Pairs with EnableInhibitRequests further down; the two lookup texts differ only in their
		/// first word.
		/// </summary>
		public static SymbolAtom DisableInhibitRequests = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("disable-inhibit-requests");

		public static SymbolAtom PName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pname");

		public static SymbolAtom ClassHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-handle");

		/// <summary>
		/// The two leading dollar signs are part of the looked-up text, so this is a separate
		/// lookup from Modifiers, which uses the bare word. Other "$$" texts here are
		/// DoubleDollarThrows, DoubleDollarImplements and DoubleDollarParamList.
		/// </summary>
		public static SymbolAtom DoubleDollarModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$modifiers");

		/// <summary>
		/// Although named as literals, FalseLiteral, TrueLiteral and NullLiteral use the same
		/// leading percent sign as the operator fields. NullLiteral's "%null" and NullPredicate's
		/// "null?" are different lookup texts.
		/// </summary>
		public static SymbolAtom FalseLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");

		public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");

		/// <summary>
		/// Operator texts such as "%!=", "%+", "%+=" and "%=" carry a leading percent sign.
		/// GreaterThanOperator, AtOperator and ArrowOperator are looked up without one, so the
		/// field suffix "Operator" does not tell whether the text has the prefix.
		/// </summary>
		public static SymbolAtom NotEqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");

		/// <summary>
		/// One of four related texts: "%fields-decl" here, "$fields-decl" in FieldsDeclToken,
		/// "%field-decl" in FieldDeclOperator and "$field-decl" in FieldDeclToken. They differ by
		/// prefix and by plural, so each is a separate lookup.
		/// </summary>
		public static SymbolAtom FieldsDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");

		/// <summary>
		/// Texts ending in a question mark include "equal?", "string?", "null?", "segment?",
		/// "need-rename?", "st+is-from-user?" and "st+inherits?". StIsClass has no question mark,
		/// so the suffix cannot be assumed from the field's meaning.
		/// </summary>
		public static SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");

		/// <summary>
		/// Compare GetPropertyOp ("%get-property") and PropertyOperator ("%property"). These three
		/// fields share a stem but each is looked up with its own full text.
		/// </summary>
		public static SymbolAtom SetPropertyOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");

		/// <summary>
		/// The whole text is "%seq-transition", not just a suffix on SeqOperator's "%seq", so the
		/// two fields are separate lookups.
		/// </summary>
		public static SymbolAtom SeqTransition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq-transition");

		public static SymbolAtom ClassBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-body");

		/// <summary>
		/// This bare text is distinct from DoubleDollarImplements ("$$implements") and
		/// CutImplements ("cut-implements").
		/// </summary>
		public static SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");

		/// <summary>
		/// "var" has no prefix, unlike VarOperator's "%var". Both differ from VariableOperator
		/// ("%variable") and Variables ("variables").
		/// </summary>
		public static SymbolAtom VarKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");

		/// <summary>
		/// GetKeyword and SetKeyword use the bare words "get" and "set". They are separate from
		/// GetPropertyOp and SetPropertyOp, which have longer, percent-prefixed texts.
		/// </summary>
		public static SymbolAtom GetKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");

		/// <summary>
		/// The digit belongs to the looked-up text, so Comments1 and Comments0 are two separate
		/// names, not one name with an index.
		/// </summary>
		public static SymbolAtom Comments1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments1");

		public static SymbolAtom ParamVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-var-name");

		public static SymbolAtom ParamChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-chars");

		/// <summary>
		/// "%+" and "%+=" are separate lookup texts. Using PlusOperator where PlusAssignOperator is
		/// meant would refer to a different atom.
		/// </summary>
		public static SymbolAtom PlusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");

		/// <summary>
		/// Control-flow texts IfOperator, CaseOperator, SwitchOperator, DefaultOperator and
		/// ReturnOperator all follow the percent-prefix pattern.
		/// </summary>
		public static SymbolAtom IfOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");

		public static SymbolAtom NullLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");

		public static SymbolAtom StGetClassPackage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-class-package");

		public static SymbolAtom GetHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle");

		public static SymbolAtom StIsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-from-user?");

		public static SymbolAtom SetKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set");

		public static SymbolAtom PlusAssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");

		/// <summary>
		/// "$dot" here, "%dot" in DotOperator and "dots" in Dots are three different lookup texts.
		/// </summary>
		public static SymbolAtom DotToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");

		/// <summary>
		/// Three texts share the stem "id": "$id" here, "%id" in IdOperator and the bare "id" in
		/// Id.
		/// </summary>
		public static SymbolAtom IdToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");

		public static SymbolAtom ServletModifMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("servlet-modif-method");

		public static SymbolAtom TrueLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");

		/// <summary>
		/// Asterisk-wrapped texts include this one, "*inner-class-stack*", "*instance-blocks*",
		/// "*migrated-class-name*", "*property-table*", "*current-class-name*", "*appletvar*",
		/// "*import-segment*", "*statements-control*" and "*current-class*". The asterisks are part
		/// of each lookup. CurrentClass, CurrentClassName and CurrentClassRef are three distinct
		/// texts.
		/// </summary>
		public static SymbolAtom CurrentClassRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-ref*");

		public static SymbolAtom AppendNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-names");

		public static SymbolAtom Wd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wd");

		public static SymbolAtom CaseOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%case");

		public static SymbolAtom InnerClassStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inner-class-stack*");

		public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");

		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

		public static SymbolAtom InstanceBlocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*instance-blocks*");

		/// <summary>
		/// "$boolean" here and BooleanOperator's "%boolean" differ only in the prefix character.
		/// </summary>
		public static SymbolAtom BooleanToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");

		public static SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");

		/// <summary>
		/// Keep separate from GetMigratedClassName ("get-migrated-class-name") and MigratedName
		/// ("migrated-name"). Only this one is wrapped in asterisks.
		/// </summary>
		public static SymbolAtom MigratedClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrated-class-name*");

		public static SymbolAtom ExtClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ext-class");

		public static SymbolAtom Dots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dots");

		public static SymbolAtom IncludeOninit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-oninit");

		public static SymbolAtom PropertyTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*property-table*");

		public static SymbolAtom FieldDeclToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$field-decl");

		public static SymbolAtom GetMigratedClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-migrated-class-name");

		/// <summary>
		/// NonJavaDocs1 and NonJavaDocs2 are looked up with "non-java-docs1" and "non-java-docs2".
		/// The numbered texts are not derived from this one.
		/// </summary>
		public static SymbolAtom NonJavaDocsBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-java-docs-body");

		/// <summary>
		/// MethodPreBody and MethodPostBody differ only in "pre" versus "post" within the text.
		/// </summary>
		public static SymbolAtom MethodPreBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-pre-body");

		/// <summary>
		/// "extracted-java-docs-comments" and ExtractJavaDocsCommentsOfMethodBody's
		/// "extract-java-docs-comments-of-method-body" are separate lookups despite the shared
		/// words.
		/// </summary>
		public static SymbolAtom ExtractedJavaDocsComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extracted-java-docs-comments");

		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

		/// <summary>
		/// "build-property1" differs from BuildProperty's "build-property" only by the trailing
		/// digit, so the two are not interchangeable.
		/// </summary>
		public static SymbolAtom BuildProperty1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-property1");

		public static SymbolAtom PropType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-type");

		public static SymbolAtom ArrayToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");

		public static SymbolAtom Ext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ext");

		/// <summary>
		/// The field name capitalises words that the text joins without hyphens; only one hyphen,
		/// after the first word, appears in "cvjproject-getappletsparams".
		/// </summary>
		public static SymbolAtom CvjprojectGetAppletsParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvjproject-getappletsparams");

		public static SymbolAtom Variables = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variables");

		public static SymbolAtom Rl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rl");

		/// <summary>
		/// Result, TheResult and ImplResult are looked up with "result", "the-result" and
		/// "impl-result" respectively.
		/// </summary>
		public static SymbolAtom TheResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-result");

		public static SymbolAtom NewBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-body");

		public static SymbolAtom MethodPostBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-post-body");

		/// <summary>
		/// Pairs with ParamPropertyOriginalName. The two texts differ only in their last word.
		/// </summary>
		public static SymbolAtom ParamPropertyRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-property-renamed");

		public static SymbolAtom BodyInitcomp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-initcomp");

		/// <summary>
		/// "temp-property-declarations" adds a leading word to PropertyDeclarations'
		/// "property-declarations"; each is its own lookup.
		/// </summary>
		public static SymbolAtom TempPropertyDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-property-declarations");

		public static SymbolAtom StIsClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-class");

		public static SymbolAtom PropElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-elements");

		public static SymbolAtom First = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");

		public static SymbolAtom PropertyDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-declarations");

		public static SymbolAtom MHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mhandle");

		public static SymbolAtom OninitMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oninitmethod");

		/// <summary>
		/// IncludePageloadRef and PageloadRef share a suffix. IncludeOninit and OninitMethod, and
		/// IncludeAppletMethods, follow the same "include-" naming in their texts.
		/// </summary>
		public static SymbolAtom IncludePageloadRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-pageload-ref");

		/// <summary>
		/// The text "isderivedclass" has no hyphens, unlike the hyphenated st+ texts. A lookup of
		/// "is-derived-class" would be a different name.
		/// </summary>
		public static SymbolAtom IsDerivedClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isderivedclass");

		public static SymbolAtom PageloadRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pageload-ref");

		public static SymbolAtom ParamPropertyOriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-property-original-name");

		public static SymbolAtom MakeAppletMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-applet-method");

		/// <summary>
		/// "methodname" here and MethodName's "method-name" differ only by the hyphen. The same
		/// holds for ParamNameKey and ParamName.
		/// </summary>
		public static SymbolAtom MethodNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methodname");

		public static SymbolAtom ReturnValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("returnvalue");

		public static SymbolAtom Types = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");

		public static SymbolAtom ListOfAppletMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list-of-applet-methods");

		public static SymbolAtom SwitchOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%switch");

		public static SymbolAtom RenParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ren-param");

		/// <summary>
		/// Differs from AppletParametersNames only by the "-temp" suffix on the text.
		/// </summary>
		public static SymbolAtom AppletParametersNamesTemp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appletparametersnames-temp");

		public static SymbolAtom AppletParametersNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appletparametersnames");

		/// <summary>
		/// "%///" with three slashes and LineCommentOperator's "%//" with two are separate lookups.
		/// </summary>
		public static SymbolAtom DocCommentOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%///");

		/// <summary>
		/// The bare "byval" here differs from ByvalOperator's "%byval".
		/// </summary>
		public static SymbolAtom Byval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval");

		public static SymbolAtom ConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%constant-expression");

		public static SymbolAtom MigratedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrated-name");

		/// <summary>
		/// Looked up as "&gt;" with no percent sign, unlike the other comparison operator here,
		/// NotEqualOperator ("%!=").
		/// </summary>
		public static SymbolAtom GreaterThanOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");

		public static SymbolAtom TempBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");

		public static SymbolAtom ToCallParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-call-param");

		public static SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");

		public static SymbolAtom RenameIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-needed");

		public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");

		public static SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");

		/// <summary>
		/// "$public" here and PublicOperator's "%public" are separate. ProtectedOperator,
		/// PrivateOperator, StaticOperator and OverrideOperator exist only in the percent-prefixed
		/// form.
		/// </summary>
		public static SymbolAtom PublicToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$public");

		public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");

		public static SymbolAtom ComMsDllCallbackHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-ms-dll-callback-handle");

		public static SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");

		public static SymbolAtom Parameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters");

		/// <summary>
		/// "block", BlockToken's "$block" and TempBlock's "%temp-block" are three separate texts.
		/// </summary>
		public static SymbolAtom Block = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");

		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

		/// <summary>
		/// Pairs with EmbeddedCommentsToken; the percent and dollar prefixes make them two lookups.
		/// </summary>
		public static SymbolAtom EmbeddedCommentsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");

		public static SymbolAtom StringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");

		public static SymbolAtom BlockToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$block");

		/// <summary>
		/// "$void" here and VoidOperator's "%void" differ only in the prefix character.
		/// </summary>
		public static SymbolAtom VoidToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$void");

		public static SymbolAtom BooleanOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");

		public static SymbolAtom StGetVarHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-var-handle");

		public static SymbolAtom CurrentClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-name*");

		public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");

		public static SymbolAtom FieldsDeclToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$fields-decl");

		public static SymbolAtom StaticOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");

		/// <summary>
		/// The field name leaves off the end of its lookup text, numeric part included. Search code
		/// by the full string when tracing uses of this symbol.
		/// </summary>
		public static SymbolAtom LogmFinalVarCopied = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-final-var-copied-as-member-field-1023");

		public static SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");

		public static SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");

		public static SymbolAtom SetContextClassification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-context-classification");

		public static SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");

		public static SymbolAtom DefaultOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%default");

		public static SymbolAtom LineCommentOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");

		public static SymbolAtom StGetTypeHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-handle");

		/// <summary>
		/// ComRegisterFunction and ComUnregisterFunction differ only by the "un" in the text.
		/// </summary>
		public static SymbolAtom ComRegisterFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-register-function");

		public static SymbolAtom ComUnregisterFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-unregister-function");

		public static SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");

		public static SymbolAtom EmbeddedCommentsToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$embedded-comments");

		/// <summary>
		/// "callxoperator" has no percent sign and no hyphens, unlike CallOperator's "%call".
		/// </summary>
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

		public static SymbolAtom NeedsBaseCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("needsbasecall");

		public static SymbolAtom ExpressionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-name");

		public static SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");

		public static SymbolAtom StInherits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+inherits?");

		public static SymbolAtom AppletVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*appletvar*");

		public static SymbolAtom GetNewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var");

		/// <summary>
		/// "paramname" here and ParamName's "param-name" differ only by the hyphen.
		/// </summary>
		public static SymbolAtom ParamNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paramname");

		public static SymbolAtom Impl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("impl");

		public static SymbolAtom ThisOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");

		public static SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

		/// <summary>
		/// "$extends" is separate from CutExtends ("cut-extends") and RenameExtendsCallbackClass,
		/// which contain "extends" without the dollar prefix.
		/// </summary>
		public static SymbolAtom ExtendsToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$extends");

		/// <summary>
		/// "*import-segment*" and ImportOperator's "%import" share only the word "import".
		/// </summary>
		public static SymbolAtom ImportSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*import-segment*");

		public static SymbolAtom ImportOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%import");

		public static SymbolAtom DoubleDollarThrows = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$throws");

		public static SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");

		public static SymbolAtom AppletHasGetParameterMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-has-getparameter-method");

		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");

		public static SymbolAtom PropMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-mods");

		public static SymbolAtom IncludeAppletMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-applet-methods");

		public static SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");

		public static SymbolAtom ProtectedOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");

		public static SymbolAtom IntegerToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");

		public static SymbolAtom ModifGetParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif-getparameter");

		public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

		/// <summary>
		/// Three texts share the stem "param": "$param" here, "%param" in ParamOperator and the
		/// bare "param" in Param.
		/// </summary>
		public static SymbolAtom ParamToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$param");

		public static SymbolAtom PropertyOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");

		public static SymbolAtom PublicOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");

		public static SymbolAtom GetPropertyOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");

		public static SymbolAtom ReturnOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");

		/// <summary>
		/// Compare RenParam ("ren-param"); the two differ in their first word.
		/// </summary>
		public static SymbolAtom OrigParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-param");

		public static SymbolAtom ImplResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("impl-result");

		/// <summary>
		/// GetLeftSide and GetRightSide differ only in "left" versus "right".
		/// </summary>
		public static SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");

		public static SymbolAtom AxProcess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ax-process");

		public static SymbolAtom Comments0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments0");

		public static SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");

		public static SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");

		public static SymbolAtom NonJavaDocs1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-java-docs1");

		public static SymbolAtom NonJavaDocs2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-java-docs2");

		public static SymbolAtom IdOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");

		public static SymbolAtom DotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");

		public static SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");

		public static SymbolAtom ResExt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-ext");

		public static SymbolAtom NeedRenamePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("need-rename?");

		public static SymbolAtom FieldDeclOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl");

		public static SymbolAtom CutExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-extends");

		public static SymbolAtom RenameExtendsCallbackClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-extends-callback-class");

		public static SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");

		public static SymbolAtom CurrentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class*");

		public static SymbolAtom MethodOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");

		public static SymbolAtom CutImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-implements");

		public static SymbolAtom VoidOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");

		/// <summary>
		/// "%args" here and the bare "args" in Args are separate lookups.
		/// </summary>
		public static SymbolAtom ArgsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");

		public static SymbolAtom VariableOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");

		public static SymbolAtom ByvalOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");

		public static SymbolAtom VarOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");

		public static SymbolAtom SeqOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");

		public static SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");

		public static SymbolAtom PrivateOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");

		public static SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");

		public static SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");

		public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");

		public static SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");

		public static SymbolAtom CallOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");

		public static SymbolAtom ParamOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");

		/// <summary>
		/// The question mark sets this apart from Segment ("segment"). MapSegment, AppendSegment
		/// and SegmentLength each use their own hyphenated text.
		/// </summary>
		public static SymbolAtom SegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");

		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

		public static SymbolAtom TranslatedBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-body");

		public static SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");

		public static SymbolAtom OverrideOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");

		public static SymbolAtom CompleteSuperclassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-superclass-name");

		public static SymbolAtom BuildProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-property");

		public static SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");

		public static SymbolAtom DoubleDollarImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$implements");

		/// <summary>
		/// Looked up as "@" with no percent sign.
		/// </summary>
		public static SymbolAtom AtOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");

		/// <summary>
		/// As with CvjprojectGetAppletsParams, the text has one hyphen after its first word and
		/// joins the rest.
		/// </summary>
		public static SymbolAtom CrsprojectinfoGetSimpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getsimpobject");

		/// <summary>
		/// "$method-decl" is distinct from MethodOperator's "%method".
		/// </summary>
		public static SymbolAtom MethodDeclToken = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$method-decl");

		public static SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");

		public static SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");

		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

		public static SymbolAtom ExtractJavaDocsCommentsOfMethodBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-java-docs-comments-of-method-body");

		public static SymbolAtom ToFieldDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-field-decl");

		public static SymbolAtom InsertDisposeMethodForUserControls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-dispose-method-for-user-controls");

		public static SymbolAtom UserControlRegisterFunctions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-control-register-functions");

		public static SymbolAtom NewOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");

		/// <summary>
		/// The bare word "class" is separate from ClassBody ("class-body") and ClassHandle
		/// ("class-handle").
		/// </summary>
		public static SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");

		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

		public static SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");

		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");

		public static SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");

		public static SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");

		public static SymbolAtom Elems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elems");

		public static SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");

		/// <summary>
		/// The last of the "$$" texts; the hyphen inside "param-list" is part of the lookup.
		/// </summary>
		public static SymbolAtom DoubleDollarParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$param-list");

		public static SymbolAtom EnableInhibitRequests = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enable-inhibit-requests");

		public static SymbolAtom ModifSpecialAppletMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif-specialapplet-methods");

		public static SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");

		/// <summary>
		/// Looked up as "-&gt;" with no percent sign. Like the rest, it is set during type
		/// initialization, not when the class is constructed.
		/// </summary>
		public static SymbolAtom ArrowOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");

		/// <summary>
		/// Every field is static, so an instance carries no state, and reading the fields never
		/// requires one.
		/// </summary>
		public SymbolConstants ()
		{
		}
	}
}
