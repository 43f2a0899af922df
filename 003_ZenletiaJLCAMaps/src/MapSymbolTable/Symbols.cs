using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbolTable
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom CheckFunction = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom DtFirst = SymbolTable.getSymbol("a");
		public static SymbolAtom DtSecond = SymbolTable.getSymbol("b");
		public static SymbolAtom FirstArg = SymbolTable.getSymbol("c");
		public static SymbolAtom PatternDt = SymbolTable.getSymbol("$dot");
		public static SymbolAtom PatternQuoteMarks = SymbolTable.getSymbol("$call");
		public static SymbolAtom SecondArg = SymbolTable.getSymbol("p");
		public static SymbolAtom ThirdArg = SymbolTable.getSymbol("p1");
		public static SymbolAtom TypeFunction = SymbolTable.getSymbol("$id");
	}

	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class SymbolsExtra
	{
		public static StringAtom ArgType = new StringAtom("ArgType");
	}
}
