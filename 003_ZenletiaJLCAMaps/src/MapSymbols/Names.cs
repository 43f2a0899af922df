using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Names
	{
		public static SymbolAtom ArgsPattern = SymbolTable.getSymbol("expression");
		public static SymbolAtom InstanceCallFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom MakeArguments = SymbolTable.getSymbol("%param");
		public static SymbolAtom MakeExpression = SymbolTable.getSymbol("->");
		public static SymbolAtom MakeInvocation = SymbolTable.getSymbol("%call");
		public static SymbolAtom MakeMemberAccess = SymbolTable.getSymbol("%dot");
		public static SymbolAtom MakeNodeInfo = SymbolTable.getSymbol("%integer");
		public static SymbolAtom MakeStaticArguments = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom MakeStaticInvocation = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom MakeTypeAccess = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom MakeTypeName = SymbolTable.getSymbol("%public");
		public static SymbolAtom MakeTypeNamespace = SymbolTable.getSymbol("%override");
		public static SymbolAtom StaticCallFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom TargetInfo = SymbolTable.getSymbol("b");
		public static SymbolAtom ThisAccessFunctor = SymbolTable.getSymbol("$dot");
	}
}
