using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class keywords
	{
		public static SymbolAtom an_entry = SymbolTable.getSymbol("expression");
		public static SymbolAtom an_id = SymbolTable.getSymbol("a");
		public static SymbolAtom customlib_info = SymbolTable.getSymbol("not-map");
		public static SymbolAtom direction = SymbolTable.getSymbol("b");
		public static SymbolAtom domain = SymbolTable.getSymbol("%param");
		public static SymbolAtom evaluate_into = SymbolTable.getSymbol("current-class");
		public static SymbolAtom make_raw_kernel = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom quote = SymbolTable.getSymbol("$call");
		public static SymbolAtom ref2value = SymbolTable.getSymbol("%call");
		public static SymbolAtom select = SymbolTable.getSymbol("%new");
		public static SymbolAtom strategy = SymbolTable.getSymbol("$dot");
	}
}
