/*
 * Holds the atom spellings that map rules use for the patterns they bind, the functors they test
 * and the functions they look up, with one public static field per role. Each field is obtained
 * from SymbolTable.getSymbol by its spelling when the class is initialized, before any rule reads
 * it. Many roles share a spelling, so distinct field names stand for the same text, and swapping
 * one for another with the same spelling leaves the text matched or emitted unchanged. Only
 * ReleaseTarget is spelled by its own name.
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
	public class Variables
	{
		/// <summary>
		/// Args, ArgsPattern, Input and LoopExpr all spell expression.
		/// </summary>
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom ArgsPattern = SymbolTable.getSymbol("expression");
		public static SymbolAtom Argument = SymbolTable.getSymbol("a");
		/// <summary>
		/// ArgumentConversion and ExecutedSymbol share the spelling name.
		/// </summary>
		public static SymbolAtom ArgumentConversion = SymbolTable.getSymbol("name");
		/// <summary>
		/// ArgumentListFunction, BuildArguments and ReturnType all spell &gt;&gt;new-params.
		/// </summary>
		public static SymbolAtom ArgumentListFunction = SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// ArgumentsFunction, EmptyArguments, MakeArgumentList and MakeList all spell %param.
		/// </summary>
		public static SymbolAtom ArgumentsFunction = SymbolTable.getSymbol("%param");
		/// <summary>
		/// BuildArgument and ListFunction both spell %variable.
		/// </summary>
		public static SymbolAtom BuildArgument = SymbolTable.getSymbol("%variable");
		public static SymbolAtom BuildArguments = SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// BuildCall, BuildInvocation, CallFunction and MakeMemberAccess all spell %dot.
		/// </summary>
		public static SymbolAtom BuildCall = SymbolTable.getSymbol("%dot");
		/// <summary>
		/// BuildExpression, BuildResult, MakeCall and OuterFunction all spell %call.
		/// </summary>
		public static SymbolAtom BuildExpression = SymbolTable.getSymbol("%call");
		public static SymbolAtom BuildInvocation = SymbolTable.getSymbol("%dot");
		/// <summary>
		/// BuildMember and ResultFunction both spell &gt;&gt;new-decl.
		/// </summary>
		public static SymbolAtom BuildMember = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom BuildResult = SymbolTable.getSymbol("%call");
		/// <summary>
		/// BuildTarget, FieldAccessFunction, Translate and WrapExpression all spell -&gt;.
		/// </summary>
		public static SymbolAtom BuildTarget = SymbolTable.getSymbol("->");
		/// <summary>
		/// BuildType and InvocationFunction both spell &gt;&gt;new-mods.
		/// </summary>
		public static SymbolAtom BuildType = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom CallArguments = SymbolTable.getSymbol("b");
		public static SymbolAtom CallFunction = SymbolTable.getSymbol("%dot");
		/// <summary>
		/// CallFunctor, FirstFunctor and QualifiedCallFunctor all spell $call, which is a different
		/// atom from the %call fields.
		/// </summary>
		public static SymbolAtom CallFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom CapsAccessor = SymbolTable.getSymbol("%out-param");
		public static SymbolAtom CapsConversion = SymbolTable.getSymbol("%valinarray");
		/// <summary>
		/// ConvertArgument and ExecuteFunction share %var, just as CreateCaps and EmptyFunction
		/// share %byval.
		/// </summary>
		public static SymbolAtom ConvertArgument = SymbolTable.getSymbol("%var");
		public static SymbolAtom CreateCaps = SymbolTable.getSymbol("%byval");
		public static SymbolAtom DefaultValue = SymbolTable.getSymbol("%integer");
		public static SymbolAtom EmptyArguments = SymbolTable.getSymbol("%param");
		public static SymbolAtom EmptyFunction = SymbolTable.getSymbol("%byval");
		public static SymbolAtom ExecuteFunction = SymbolTable.getSymbol("%var");
		public static SymbolAtom ExecutedSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom FieldAccess = SymbolTable.getSymbol("%cast");
		public static SymbolAtom FieldAccessFunction = SymbolTable.getSymbol("->");
		public static SymbolAtom FirstFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom HasType = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom ImportName = SymbolTable.getSymbol("supp-staticsupport");
		/// <summary>
		/// InnerFunctor, MemberAccessFunctor, ReceiverFunctor and TargetFunctor all spell $dot,
		/// which is a different atom from the %dot fields.
		/// </summary>
		public static SymbolAtom InnerFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Input = SymbolTable.getSymbol("expression");
		public static SymbolAtom InvocationFunction = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom ListFunction = SymbolTable.getSymbol("%variable");
		public static SymbolAtom LoopExpr = SymbolTable.getSymbol("expression");
		public static SymbolAtom MakeArgumentList = SymbolTable.getSymbol("%param");
		public static SymbolAtom MakeCall = SymbolTable.getSymbol("%call");
		/// <summary>
		/// MakeIdentifier, MakeName and SymbolFunction all spell %id.
		/// </summary>
		public static SymbolAtom MakeIdentifier = SymbolTable.getSymbol("%id");
		public static SymbolAtom MakeList = SymbolTable.getSymbol("%param");
		public static SymbolAtom MakeMemberAccess = SymbolTable.getSymbol("%dot");
		public static SymbolAtom MakeName = SymbolTable.getSymbol("%id");
		public static SymbolAtom Member = SymbolTable.getSymbol("c");
		public static SymbolAtom MemberAccessFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom MemberName = SymbolTable.getSymbol("p");
		public static SymbolAtom Modifiers = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom NoConversion = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom OuterFunction = SymbolTable.getSymbol("%call");
		public static SymbolAtom PrimaryArgType = SymbolTable.getSymbol("$double");
		public static SymbolAtom QualifiedCallFunctor = SymbolTable.getSymbol("$call");
		/// <summary>
		/// ReceiverFunction, SurfaceType and ThisReference all spell %public.
		/// </summary>
		public static SymbolAtom ReceiverFunction = SymbolTable.getSymbol("%public");
		public static SymbolAtom ReceiverFunctor = SymbolTable.getSymbol("$dot");
		/// <summary>
		/// ReferenceFunctor, SecondFunctor and UnqualifiedCallFunctor all spell &gt;&gt;old-params,
		/// so FirstFunctor and SecondFunctor test different functors.
		/// </summary>
		public static SymbolAtom ReferenceFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom RegisterImport = SymbolTable.getSymbol("add-support");
		public static SymbolAtom ReleaseTarget = SymbolTable.getSymbol("ReleaseTarget");
		public static SymbolAtom ResultFunction = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom ReturnType = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom RootName = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom SecondFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom SurfaceType = SymbolTable.getSymbol("%public");
		public static SymbolAtom SymbolFunction = SymbolTable.getSymbol("%id");
		/// <summary>
		/// Target, TargetExpression and TargetType spell p1, p2 and p3, alongside MemberName's p,
		/// so each is a separate atom.
		/// </summary>
		public static SymbolAtom Target = SymbolTable.getSymbol("p1");
		public static SymbolAtom TargetCheck = SymbolTable.getSymbol("equal?");
		public static SymbolAtom TargetCheckArgument = SymbolTable.getSymbol("$super");
		public static SymbolAtom TargetExpression = SymbolTable.getSymbol("p2");
		public static SymbolAtom TargetFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom TargetType = SymbolTable.getSymbol("p3");
		public static SymbolAtom ThisReference = SymbolTable.getSymbol("%public");
		public static SymbolAtom Translate = SymbolTable.getSymbol("->");
		public static SymbolAtom TypeNamed = SymbolTable.getSymbol("$id");
		public static SymbolAtom UnqualifiedCallFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom WrapExpression = SymbolTable.getSymbol("->");
	}
}
