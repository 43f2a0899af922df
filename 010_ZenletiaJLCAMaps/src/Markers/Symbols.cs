namespace Zenletia.JLCA.Maps.Markers
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the winf maps match on, bind and look up. The spellings are the ones the other
	/// win32 maps use in the same places: "expression" for the argument pattern, "$dot" with "a"
	/// and "b" for a field access, "supp-winf" for the support entry of the class, and the rule
	/// functions the replacement is built with.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom m13326 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z113331 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom m13332 = SymbolTable.getSymbol("supp-winf");
		public static SymbolAtom z113333 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m13334 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z113335 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom z113347 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z113343 = SymbolTable.getSymbol("a");
		public static SymbolAtom m13344 = SymbolTable.getSymbol("b");
		public static SymbolAtom z113349 = SymbolTable.getSymbol("remove-source-expression");
	}
}
