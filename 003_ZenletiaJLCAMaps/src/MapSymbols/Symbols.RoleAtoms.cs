using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public partial class Symbols
	{
		public static SymbolAtom ArgsVar = SymbolTable.getSymbol("expression");
		public static SymbolAtom CallFunc = SymbolTable.getSymbol("%dot");
		public static SymbolAtom DefaultFunc = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom EmptyFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom InnerFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom OuterFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom TailFunc = SymbolTable.getSymbol("%param");
		public static SymbolAtom TargetFunc = SymbolTable.getSymbol("->");
		public static SymbolAtom TargetVar = SymbolTable.getSymbol("a");
		public static SymbolAtom ValueVar = SymbolTable.getSymbol("b");
		public static SymbolAtom WrapFunc = SymbolTable.getSymbol("%call");
	}
}
