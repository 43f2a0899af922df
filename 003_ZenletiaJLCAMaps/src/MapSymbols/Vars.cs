/*
 * Holds public static SymbolAtom fields, each set once by SymbolTable.getSymbol with a fixed
 * string, in textual order, when the class is first initialized. What a field carries is its
 * string alone, and many names share one string, so editing a string changes every use of that
 * field, while renaming a field leaves its string as it is. Fields whose string is their own name
 * pass spellings that appear nowhere else in this list.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Vars
	{
		/// <summary>
		/// Passes "$dot" with a dollar sign; InvocationFunctor and TargetFunctor pass the same
		/// string, while the "%dot" fields further down pass a different one.
		/// </summary>
		public static SymbolAtom AccessFunctor = SymbolTable.getSymbol("$dot");
		/// <summary>
		/// AltConstructorFunctor, EmptyCallFunctor and SingleFunctor all pass "&gt;&gt;old-params";
		/// BuildArgumentList and BuildEmptyArguments pass "&gt;&gt;new-params", a different string.
		/// </summary>
		public static SymbolAtom AltConstructorFunctor = SymbolTable.getSymbol(">>old-params");
		/// <summary>
		/// Args, ArgsPattern, Arguments and Input are four names for the string "expression"; the
		/// field named Expression passes "not-map" instead.
		/// </summary>
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom ArgsPattern = SymbolTable.getSymbol("expression");
		public static SymbolAtom ArgumentFn = SymbolTable.getSymbol("%param");
		public static SymbolAtom Arguments = SymbolTable.getSymbol("expression");
		public static SymbolAtom BuildArgumentList = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom BuildArguments = SymbolTable.getSymbol("%param");
		/// <summary>
		/// BuildCall, BuildResult, MakeNew and ResultFn all pass "%call"; "$call" is a separate
		/// string, used by CallFunctor, ConstructorFunctor and InstanceCallFunctor.
		/// </summary>
		public static SymbolAtom BuildCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom BuildCast = SymbolTable.getSymbol("%variable");
		public static SymbolAtom BuildDefault = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom BuildEmptyArguments = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom BuildFn = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom BuildInvocation = SymbolTable.getSymbol(">>new-decl");
		/// <summary>
		/// Six fields pass "%dot": BuildMemberAccess, BuildReceiver, Concatenate, MemberAccessFn,
		/// TypeUnion and macro_combine.
		/// </summary>
		public static SymbolAtom BuildMemberAccess = SymbolTable.getSymbol("%dot");
		/// <summary>
		/// BuildNote, Format, TypeNamed and TypeReference all pass "%id".
		/// </summary>
		public static SymbolAtom BuildNote = SymbolTable.getSymbol("%id");
		public static SymbolAtom BuildReceiver = SymbolTable.getSymbol("%dot");
		public static SymbolAtom BuildResult = SymbolTable.getSymbol("%call");
		public static SymbolAtom BuildType = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom BuildTypeName = SymbolTable.getSymbol("%public");
		public static SymbolAtom CallFunctor = SymbolTable.getSymbol("$call");
		/// <summary>
		/// ChildId, FirstArgument, MemberName and Operand take the short strings "a", "b", "c" and
		/// "p" in that order.
		/// </summary>
		public static SymbolAtom ChildId = SymbolTable.getSymbol("a");
		public static SymbolAtom Concatenate = SymbolTable.getSymbol("%dot");
		public static SymbolAtom ConstructorFunctor = SymbolTable.getSymbol("$call");
		/// <summary>
		/// ContextVar is the first field whose string is its own name; renaming the field leaves
		/// the old spelling in place.
		/// </summary>
		public static SymbolAtom ContextVar = SymbolTable.getSymbol("ContextVar");
		/// <summary>
		/// Convert, ConvertTarget, TranslateFn and Unwrap all pass "-&gt;".
		/// </summary>
		public static SymbolAtom Convert = SymbolTable.getSymbol("->");
		public static SymbolAtom ConvertExecuting = SymbolTable.getSymbol("%var");
		public static SymbolAtom ConvertTarget = SymbolTable.getSymbol("->");
		/// <summary>
		/// ConvertUnsupported and DefaultFn pass "&gt;&gt;not-map", which the leading "&gt;&gt;"
		/// keeps apart from the "not-map" of Expression and UnmappedResult.
		/// </summary>
		public static SymbolAtom ConvertUnsupported = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom CurrentInstance = SymbolTable.getSymbol("%public");
		public static SymbolAtom CurrentResult = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom DefaultFn = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom DefaultOptions = SymbolTable.getSymbol("%byval");
		public static SymbolAtom DefaultType = SymbolTable.getSymbol("DefaultType");
		public static SymbolAtom EmitFn = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom EmitStatement = SymbolTable.getSymbol("EmitStatement");
		public static SymbolAtom EmptyCallFunctor = SymbolTable.getSymbol(">>old-params");
		/// <summary>
		/// Executing and ExecutingFunctor both pass "name".
		/// </summary>
		public static SymbolAtom Executing = SymbolTable.getSymbol("name");
		public static SymbolAtom ExecutingFunctor = SymbolTable.getSymbol("name");
		public static SymbolAtom Executor = SymbolTable.getSymbol("Executor");
		public static SymbolAtom Expression = SymbolTable.getSymbol("not-map");
		public static SymbolAtom Finish = SymbolTable.getSymbol("Finish");
		public static SymbolAtom FirstArgument = SymbolTable.getSymbol("b");
		public static SymbolAtom Format = SymbolTable.getSymbol("%id");
		public static SymbolAtom ImportVar = SymbolTable.getSymbol("ImportVar");
		public static SymbolAtom Input = SymbolTable.getSymbol("expression");
		public static SymbolAtom InstanceCallFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom InvocationFunctor = SymbolTable.getSymbol("$dot");
		/// <summary>
		/// IsOfType and macro_map both pass "-type-of?", leading hyphen included.
		/// </summary>
		public static SymbolAtom IsOfType = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom MakeArguments = SymbolTable.getSymbol("MakeArguments");
		public static SymbolAtom MakeCall = SymbolTable.getSymbol("MakeCall");
		public static SymbolAtom MakeNew = SymbolTable.getSymbol("%call");
		public static SymbolAtom MemberAccessFn = SymbolTable.getSymbol("%dot");
		public static SymbolAtom MemberName = SymbolTable.getSymbol("c");
		public static SymbolAtom Operand = SymbolTable.getSymbol("p");
		/// <summary>
		/// The numbered strings run OptionArgument "p1", SecondArgument "p2", SourceArgument "p3",
		/// Target "p4", TargetType "p5" and Value "p6", then caps_r, local_l, local_r and out_r
		/// take "p7" to "p10".
		/// </summary>
		public static SymbolAtom OptionArgument = SymbolTable.getSymbol("p1");
		public static SymbolAtom RequireFn = SymbolTable.getSymbol("add-support");
		public static SymbolAtom ResetOutput = SymbolTable.getSymbol("ResetOutput");
		public static SymbolAtom ResultFn = SymbolTable.getSymbol("%call");
		public static SymbolAtom SecondArgument = SymbolTable.getSymbol("p2");
		public static SymbolAtom SingleFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom SourceArgument = SymbolTable.getSymbol("p3");
		public static SymbolAtom Target = SymbolTable.getSymbol("p4");
		public static SymbolAtom TargetExpression = SymbolTable.getSymbol("TargetExpression");
		public static SymbolAtom TargetFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom TargetType = SymbolTable.getSymbol("p5");
		public static SymbolAtom TextureStatement = SymbolTable.getSymbol("TextureStatement");
		public static SymbolAtom TranslateExpression = SymbolTable.getSymbol("TranslateExpression");
		public static SymbolAtom TranslateFn = SymbolTable.getSymbol("->");
		public static SymbolAtom TranslateValue = SymbolTable.getSymbol("%param");
		public static SymbolAtom TypeNamed = SymbolTable.getSymbol("%id");
		public static SymbolAtom TypeReference = SymbolTable.getSymbol("%id");
		public static SymbolAtom TypeUnion = SymbolTable.getSymbol("%dot");
		public static SymbolAtom UnmappedResult = SymbolTable.getSymbol("not-map");
		public static SymbolAtom Unwrap = SymbolTable.getSymbol("->");
		public static SymbolAtom Value = SymbolTable.getSymbol("p6");
		public static SymbolAtom WrapTarget = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom caps_r = SymbolTable.getSymbol("p7");
		public static SymbolAtom local_l = SymbolTable.getSymbol("p8");
		public static SymbolAtom local_r = SymbolTable.getSymbol("p9");
		public static SymbolAtom looprec_l = SymbolTable.getSymbol("looprec_l");
		public static SymbolAtom macro_combine = SymbolTable.getSymbol("%dot");
		public static SymbolAtom macro_makeRangeStringEXPTR = SymbolTable.getSymbol("macro_makeRangeStringEXPTR");
		public static SymbolAtom macro_map = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom out_r = SymbolTable.getSymbol("p10");
	}
}
