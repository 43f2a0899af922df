/*
 * Holds a fixed set of SymbolAtom values, each fetched once from SymbolTable.getSymbol by a
 * literal name, so other code can use these symbols through named static fields instead of
 * repeating the string lookups. The class has no methods and no instance state, and all of its
 * data is in these public static fields. Each initializer runs when the type is initialized, in
 * the order written and before any field is first read. A failure inside getSymbol at that point
 * surfaces as a TypeInitializationException, and after that every access to the class fails.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System.Linq;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	/// <summary>
	/// The class is neither static nor sealed, so it can be instantiated or derived from, but an
	/// instance carries nothing; every member lives at class level. The fields are writable, so an
	/// assignment to any of them replaces that atom for every reader from then on.
	/// </summary>
	public class TranslationSymbols
	{
		/// <summary>
		/// The string passed to getSymbol is the lookup key, and the C# field name is only a label
		/// for it. This literal, "%call" further down, plain "call", "calla" and "callxoperator"
		/// are five different keys. Before swapping one field for another, check which name the
		/// reading code expects.
		/// </summary>
		static public SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("$call");
		static public SymbolAtom PropertyNameSymbol = SymbolTable.getSymbol("property-name");
		static public SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
		static public SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		static public SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		/// <summary>
		/// Several literals share the "st+" prefix, for example here, the parameter-type, parent,
		/// static, constructor, anonymous-class, type-handle, method-by-name, get-type, inherits
		/// and complete-name entries. The prefix is part of the key, so "st+get-type" and the plain
		/// "get-type" above are separate lookups.
		/// </summary>
		static public SymbolAtom GetTypeHandleCompleteSymbol = SymbolTable.getSymbol("st+get-type-handle-complete");
		static public SymbolAtom SegmentFlattenSymbol = SymbolTable.getSymbol("segment-flatten");
		static public SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
		static public SymbolAtom NamesReferenceSymbol = SymbolTable.getSymbol("vj-names-reference");
		/// <summary>
		/// Names wrapped in asterisks, such as this one and those for property declarations,
		/// statements control, property table, current class name, current statement and the
		/// inner-class stack, are ordinary strings to getSymbol. The asterisks belong to the key
		/// and must be kept when a name is matched.
		/// </summary>
		static public SymbolAtom InsideInterfaceSymbol = SymbolTable.getSymbol("*inside-interface*");
		/// <summary>
		/// Some field names spell out what their literals abbreviate. Param1Symbol and Param2Symbol
		/// map to "p1" and "p2", and Segment1Symbol and Segment2Symbol map to "s1" and "s2".
		/// Renaming a field changes nothing at run time, but editing its literal changes which
		/// symbol it holds.
		/// </summary>
		static public SymbolAtom Param1Symbol = SymbolTable.getSymbol("p1");
		static public SymbolAtom Param2Symbol = SymbolTable.getSymbol("p2");
		static public SymbolAtom PropertyDeclarationsSymbol = SymbolTable.getSymbol("*property-declarations*");
		static public SymbolAtom CalcTypeSymbol = SymbolTable.getSymbol("calc-type");
		static public SymbolAtom SetContextClassificationSymbol = SymbolTable.getSymbol("set-context-classification");
		static public SymbolAtom AnythingSymbol = SymbolTable.getSymbol("anything");
		static public SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
		static public SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
		static public SymbolAtom MulticastDelegateHandleSymbol = SymbolTable.getSymbol("com-ms-lang-multicastdelegate-handle");
		static public SymbolAtom PropertyTableSymbol = SymbolTable.getSymbol("*property-table*");
		/// <summary>
		/// "$fields-decl" and "$field-decl" differ by one letter, and the method declaration below
		/// follows the same "$...-decl" pattern. Keep the plural and the singular apart when
		/// choosing a field.
		/// </summary>
		static public SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("$fields-decl");
		static public SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("$field-decl");
		static public SymbolAtom StatementExpressionSymbol = SymbolTable.getSymbol("vj-statement-expression");
		static public SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		static public SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		/// <summary>
		/// "type-name" here and "typename" further down are separate keys because one has a hyphen
		/// and the other doesn't. The same holds for "type-complete-name" against
		/// "temp-complete-name" and for the two get-complete-name variants.
		/// </summary>
		static public SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("type-name");
		static public SymbolAtom ContextClassificationSymbol = SymbolTable.getSymbol("context-classification");
		static public SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("class-name");
		static public SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
		static public SymbolAtom MethodDeclSymbol = SymbolTable.getSymbol("$method-decl");
		static public SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
		static public SymbolAtom CurrentClassNameSymbol = SymbolTable.getSymbol("*current-class-name*");
		static public SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
		static public SymbolAtom GetOriginalParamTypesSymbol = SymbolTable.getSymbol("st+get-original-param-types");
		static public SymbolAtom GetParentFromVarSymbol = SymbolTable.getSymbol("st+get-parent-from-var");
		/// <summary>
		/// Three literals share the "mt+" prefix: this one, "mt+last-map-status" and "mt+map3".
		/// Each is a separate lookup despite the common stem.
		/// </summary>
		static public SymbolAtom MtMapSymbol = SymbolTable.getSymbol("mt+map");
		static public SymbolAtom IsStaticSymbol = SymbolTable.getSymbol("st+is-static");
		static public SymbolAtom Segment2Symbol = SymbolTable.getSymbol("s2");
		static public SymbolAtom MtLastMapStatusSymbol = SymbolTable.getSymbol("mt+last-map-status");
		static public SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		static public SymbolAtom PrintWarningSymbol = SymbolTable.getSymbol("print-warning");
		static public SymbolAtom TheMethodNameSymbol = SymbolTable.getSymbol("the-method-name");
		static public SymbolAtom GetConstructorHandleSymbol = SymbolTable.getSymbol("st+get-constructor-handle");
		static public SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		static public SymbolAtom NoWarningSymbol = SymbolTable.getSymbol("no-warning");
		static public SymbolAtom Segment1Symbol = SymbolTable.getSymbol("s1");
		static public SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		static public SymbolAtom Result2Symbol = SymbolTable.getSymbol("result2");
		static public SymbolAtom IsStaticMethodSymbol = SymbolTable.getSymbol("is-static-method");
		static public SymbolAtom IsJspClassSymbol = SymbolTable.getSymbol("*is-jsp-class*");
		static public SymbolAtom RenameIfNeededSymbol = SymbolTable.getSymbol("rename-if-needed");
		static public SymbolAtom ConstructorNameSymbol = SymbolTable.getSymbol("constructor-name");
		static public SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
		/// <summary>
		/// Literals starting with "$" sit beside close relatives with other prefixes. Examples are
		/// "$new" against "%new" and plain "new", "$this" against "%this", "$dot" against "%dot",
		/// and "$id" against "%id". Each pair yields two fields, and the prefix decides which key
		/// is fetched.
		/// </summary>
		static public SymbolAtom SuperSymbol = SymbolTable.getSymbol("$super");
		static public SymbolAtom NewDotSymbol = SymbolTable.getSymbol("$new-dot");
		static public SymbolAtom BaseTypeSymbol = SymbolTable.getSymbol("base-type");
		static public SymbolAtom TranslateParamsSymbol = SymbolTable.getSymbol("translate-params");
		static public SymbolAtom InitAnonymousClassDoneSymbol = SymbolTable.getSymbol("init-anonymous-class-done?");
		static public SymbolAtom FindLocalClassSymbol = SymbolTable.getSymbol("find-localclass");
		static public SymbolAtom InitAnonymousClassSymbol = SymbolTable.getSymbol("init-anonymous-class");
		static public SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
		static public SymbolAtom StInitAnonymousClassSymbol = SymbolTable.getSymbol("st+init-anonymous-class");
		static public SymbolAtom InternalNameSymbol = SymbolTable.getSymbol("internal-name");
		static public SymbolAtom ProcessNewParamsSymbol = SymbolTable.getSymbol("proccess-new-params");
		static public SymbolAtom TempMapSymbol = SymbolTable.getSymbol("temp-map");
		/// <summary>
		/// This literal begins a run of "%"-prefixed names that continues through the method, void,
		/// args, variable, var, seq, "=", this, call, param and internal entries below. The percent
		/// sign is part of every key.
		/// </summary>
		static public SymbolAtom EmbeddedCommentsSymbol = SymbolTable.getSymbol("%embedded-comments");
		static public SymbolAtom CallAltSymbol = SymbolTable.getSymbol("calla");
		static public SymbolAtom FieldContentsAltSymbol = SymbolTable.getSymbol("field-contentsa");
		static public SymbolAtom DeclsAlt2Symbol = SymbolTable.getSymbol("declsa2");
		static public SymbolAtom DeclsAlt1Symbol = SymbolTable.getSymbol("declsa1");
		static public SymbolAtom TypeAltSymbol = SymbolTable.getSymbol("typea");
		static public SymbolAtom AnonymousClassSymbol = SymbolTable.getSymbol("anonymous-class");
		static public SymbolAtom MethodParamListSymbol = SymbolTable.getSymbol("method-param-list");
		static public SymbolAtom ThePropertySingleNameSymbol = SymbolTable.getSymbol("the-property-single-name");
		static public SymbolAtom ThePropertyTypeSymbol = SymbolTable.getSymbol("the-property-type");
		static public SymbolAtom TheMethodHandleSymbol = SymbolTable.getSymbol("the-method-handle");
		static public SymbolAtom TheLeftTypeHandleSymbol = SymbolTable.getSymbol("the-left-type-handle");
		static public SymbolAtom TheLeftSideSymbol = SymbolTable.getSymbol("the-left-side");
		static public SymbolAtom TypeCompleteNameSymbol = SymbolTable.getSymbol("type-complete-name");
		static public SymbolAtom MtMap3Symbol = SymbolTable.getSymbol("mt+map3");
		static public SymbolAtom NewParamsSymbol = SymbolTable.getSymbol("new-params");
		static public SymbolAtom AnonymousResultSymbol = SymbolTable.getSymbol("anonymous-result");
		static public SymbolAtom AnonymousNameSymbol = SymbolTable.getSymbol("anonymous-name");
		static public SymbolAtom TempCompleteNameSymbol = SymbolTable.getSymbol("temp-complete-name");
		static public SymbolAtom LocalClassSymbol = SymbolTable.getSymbol("local-class");
		static public SymbolAtom OtherClassHandleSymbol = SymbolTable.getSymbol("other-class-handle");
		static public SymbolAtom TheTypeSymbol = SymbolTable.getSymbol("the-type");
		static public SymbolAtom OuterThingSymbol = SymbolTable.getSymbol("outer-thing");
		static public SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		static public SymbolAtom AddLeftSideReferenceSymbol = SymbolTable.getSymbol("add-left-side-reference");
		static public SymbolAtom GetParamListSymbol = SymbolTable.getSymbol("get-param-list");
		static public SymbolAtom ConstructorSymbol = SymbolTable.getSymbol("constructor");
		static public SymbolAtom OuterTempSymbol = SymbolTable.getSymbol("outer-temp");
		static public SymbolAtom NewSymbol = SymbolTable.getSymbol("new");
		static public SymbolAtom OuterTypeSymbol = SymbolTable.getSymbol("outer-type");
		static public SymbolAtom InnerClassNameSymbol = SymbolTable.getSymbol("inner-class-name");
		static public SymbolAtom ResOuterTypeSymbol = SymbolTable.getSymbol("res-outer-type");
		/// <summary>
		/// Operator spellings such as "&gt;", "&lt;=", "-&gt;" and "&gt;&gt;without-map" are passed
		/// to getSymbol as plain strings like any other name. Nothing here parses them as
		/// operators.
		/// </summary>
		static public SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol(">");
		static public SymbolAtom LessOrEqualSymbol = SymbolTable.getSymbol("<=");
		static public SymbolAtom CurrentStatementSymbol = SymbolTable.getSymbol("*current-statement*");
		static public SymbolAtom StaticSymbol = SymbolTable.getSymbol("$static");
		static public SymbolAtom NewOperatorSymbol = SymbolTable.getSymbol("$new");
		/// <summary>
		/// The whole literal, digits included, is the key. Any change to its characters makes the
		/// field hold whatever symbol the new string yields.
		/// </summary>
		static public SymbolAtom DelegateInstantiatedSymbol = SymbolTable.getSymbol("logm-delegate-instantiated-with-string-1197");
		static public SymbolAtom GetLeftSideSymbol = SymbolTable.getSymbol("get-left-side");
		static public SymbolAtom LeftSideSymbol = SymbolTable.getSymbol("left-side");
		static public SymbolAtom StaticBlockSymbol = SymbolTable.getSymbol("$static-block");
		static public SymbolAtom AnonymousParamSymbol = SymbolTable.getSymbol("*anonymous-param*");
		static public SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
		static public SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
		static public SymbolAtom GetExpTypeSymbol = SymbolTable.getSymbol("get-exp-type");
		static public SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		static public SymbolAtom MethodSymbol = SymbolTable.getSymbol("%method");
		static public SymbolAtom VoidSymbol = SymbolTable.getSymbol("%void");
		static public SymbolAtom ArgsSymbol = SymbolTable.getSymbol("%args");
		static public SymbolAtom VariableSymbol = SymbolTable.getSymbol("%variable");
		static public SymbolAtom VarSymbol = SymbolTable.getSymbol("%var");
		static public SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
		/// <summary>
		/// The key here is the two characters "%=", with no spaces. EqualSymbol above uses
		/// "equal?", which is a separate key despite the similar field name.
		/// </summary>
		static public SymbolAtom AssignSymbol = SymbolTable.getSymbol("%=");
		static public SymbolAtom CastSymbol = SymbolTable.getSymbol("$cast");
		static public SymbolAtom ThisSymbol = SymbolTable.getSymbol("%this");
		static public SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
		static public SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
		static public SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
		static public SymbolAtom AmbiguousNameSymbol = SymbolTable.getSymbol("ambiguous-name");
		static public SymbolAtom InternalSymbol = SymbolTable.getSymbol("%internal");
		static public SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
		static public SymbolAtom AnonymousClassTransSymbol = SymbolTable.getSymbol("$anonymous-class-trans");
		static public SymbolAtom DotSymbol = SymbolTable.getSymbol("$dot");
		static public SymbolAtom DollarIdSymbol = SymbolTable.getSymbol("$id");
		static public SymbolAtom DllCallbackHandleSymbol = SymbolTable.getSymbol("com-ms-dll-callback-handle");
		static public SymbolAtom ReturnSymbol = SymbolTable.getSymbol("%return");
		static public SymbolAtom VirtualSymbol = SymbolTable.getSymbol("%virtual");
		/// <summary>
		/// ThisKeywordSymbol ("$this") and ThisSymbol ("%this") are easy to mix up. The field names
		/// don't show which prefix each carries, so check the literal when choosing between them.
		/// </summary>
		static public SymbolAtom ThisKeywordSymbol = SymbolTable.getSymbol("$this");
		static public SymbolAtom WithoutMapSymbol = SymbolTable.getSymbol(">>without-map");
		static public SymbolAtom NullCheckSymbol = SymbolTable.getSymbol("null?");
		static public SymbolAtom NewInstanceSymbol = SymbolTable.getSymbol("%new");
		static public SymbolAtom CallKeywordSymbol = SymbolTable.getSymbol("call");
		static public SymbolAtom BlockOptSymbol = SymbolTable.getSymbol("block-opt");
		static public SymbolAtom DelegateSymbol = SymbolTable.getSymbol("delegate");
		static public SymbolAtom CurrentClassRefSymbol = SymbolTable.getSymbol("*current-class-ref*");
		static public SymbolAtom MethodTypeSymbol = SymbolTable.getSymbol("method-type");
		static public SymbolAtom TempSymbol = SymbolTable.getSymbol("temp");
		static public SymbolAtom InsideFunctionSymbol = SymbolTable.getSymbol("*inside-function*");
		static public SymbolAtom InnerClassStackSymbol = SymbolTable.getSymbol("*inner-class-stack*");
		/// <summary>
		/// "st+get-type-handle" here and "st+get-type-handle-complete" near the top differ only in
		/// their suffix. The handle-related keys "get-handle", "handle-&gt;type" and
		/// "current-class-handle" carry no prefix at all.
		/// </summary>
		static public SymbolAtom GetTypeHandleSymbol = SymbolTable.getSymbol("st+get-type-handle");
		static public SymbolAtom ParenthesisSymbol = SymbolTable.getSymbol("$parenthesis");
		static public SymbolAtom TransSymbol = SymbolTable.getSymbol("trans");
		static public SymbolAtom NewClassNameSymbol = SymbolTable.getSymbol("new-class-name");
		static public SymbolAtom CurrentClassHandleSymbol = SymbolTable.getSymbol("current-class-handle");
		static public SymbolAtom GetHandleSymbol = SymbolTable.getSymbol("get-handle");
		static public SymbolAtom HandleToTypeSymbol = SymbolTable.getSymbol("handle->type");
		static public SymbolAtom AnonymousClassNameSymbol = SymbolTable.getSymbol("anonymous-class-name");
		static public SymbolAtom GetMethodByNameSymbol = SymbolTable.getSymbol("st+get-method-by-name");
		static public SymbolAtom StGetTypeSymbol = SymbolTable.getSymbol("st+get-type");
		static public SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
		static public SymbolAtom AnonymousContentAltSymbol = SymbolTable.getSymbol("anonymousa-content");
		static public SymbolAtom GetParentSymbol = SymbolTable.getSymbol("get-parent");
		static public SymbolAtom InheritsSymbol = SymbolTable.getSymbol("st+inherits?");
		static public SymbolAtom DollarAnonymousClassSymbol = SymbolTable.getSymbol("$anonymous-class");
		static public SymbolAtom PercentDotSymbol = SymbolTable.getSymbol("%dot");
		static public SymbolAtom ThePropertyCompleteNameSymbol = SymbolTable.getSymbol("the-property-complete-name");
		/// <summary>
		/// "$$modifiers" starts with two dollar signs, so it is a different key from any
		/// single-dollar name. Keep both characters if this symbol is matched anywhere.
		/// </summary>
		static public SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("$$modifiers");
		static public SymbolAtom CurrentMethodSymbol = SymbolTable.getSymbol("*current-method*");
		/// <summary>
		/// The one-letter keys "y" and "x", like "tl", "rest" and "temp", are short generic names.
		/// Fields that hold them are still looked up like every other entry.
		/// </summary>
		static public SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		static public SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		static public SymbolAtom PossibleThreadClassSymbol = SymbolTable.getSymbol("posible-thread-class");
		static public SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
		static public SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		static public SymbolAtom TypenameSymbol = SymbolTable.getSymbol("typename");
		static public SymbolAtom TlSymbol = SymbolTable.getSymbol("tl");
		/// <summary>
		/// The segment family includes "segment", "segment-flatten", this one, "segment-first",
		/// "empty-segment?", "segment-length" and "segment-rest". The question mark in
		/// "empty-segment?", like the ones in "null?", "equal?" and "st+inherits?", is part of the
		/// key.
		/// </summary>
		static public SymbolAtom SegmentRefSymbol = SymbolTable.getSymbol("segment-ref");
		static public SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
		static public SymbolAtom ContentSymbol = SymbolTable.getSymbol("content");
		static public SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
		static public SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
		static public SymbolAtom NotMapSymbol = SymbolTable.getSymbol("not-map");
		static public SymbolAtom StGetCompleteNameSymbol = SymbolTable.getSymbol("st+get-complete-name");
		static public SymbolAtom MethodRefSymbol = SymbolTable.getSymbol("method-ref");
		static public SymbolAtom TypeKeywordSymbol = SymbolTable.getSymbol("type");
		/// <summary>
		/// This is the last initializer, and it runs last during type initialization. Its name
		/// differs from "segment-first" and "segment-ref" only in the suffix, so pick by literal
		/// rather than by field name.
		/// </summary>
		static public SymbolAtom SegmentRestSymbol = SymbolTable.getSymbol("segment-rest");
	}
}
