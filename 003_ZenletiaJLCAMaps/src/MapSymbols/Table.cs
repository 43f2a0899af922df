using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Table
	{
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom CompEq = SymbolTable.getSymbol("CompEq");
		public static SymbolAtom CompPos = SymbolTable.getSymbol("CompPos");
		public static SymbolAtom EqCompareThunk = SymbolTable.getSymbol("EqCompareThunk");
		public static SymbolAtom ExtractFirst = SymbolTable.getSymbol("a");
		public static SymbolAtom ExtractSecond = SymbolTable.getSymbol("b");
		public static SymbolAtom PosCompareThunk = SymbolTable.getSymbol("PosCompareThunk");
		public static SymbolAtom Probe1 = SymbolTable.getSymbol("c");
		public static SymbolAtom Probe2 = SymbolTable.getSymbol("p");
		public static SymbolAtom Result = SymbolTable.getSymbol("not-map");
		public static SymbolAtom XtrPos = SymbolTable.getSymbol("XtrPos");
	}
}
