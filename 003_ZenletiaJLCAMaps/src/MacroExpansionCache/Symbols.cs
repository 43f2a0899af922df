using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MacroExpansionCache
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Literals
	{
		public static StringAtom First = new StringAtom("First");
		public static StringAtom Second = new StringAtom("Second");
	}

	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom Argument = SymbolTable.getSymbol("a");
		public static SymbolAtom Arguments = SymbolTable.getSymbol("expression");
		public static SymbolAtom CallFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom HeadFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom LiteralFunction = SymbolTable.getSymbol("$id");
		public static SymbolAtom PairFirst = SymbolTable.getSymbol("b");
		public static SymbolAtom PairFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom PairSecond = SymbolTable.getSymbol("c");
		public static SymbolAtom Part1 = SymbolTable.getSymbol("p");
		public static SymbolAtom Part2 = SymbolTable.getSymbol("p1");
		public static SymbolAtom Part3 = SymbolTable.getSymbol("p2");
		public static SymbolAtom Part4 = SymbolTable.getSymbol("p3");
		public static SymbolAtom Part5 = SymbolTable.getSymbol("p4");
		public static SymbolAtom Predicate = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom Result = SymbolTable.getSymbol("not-map");
		public static SymbolAtom ResultThunk = SymbolTable.getSymbol(">>not-map");
	}
}
