namespace Zenletia.JLCA.Maps.SymbolKeys
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the winj maps match on, bind and look up. The spellings are the ones the other
	/// win32 maps use in the same places: "expression" for the argument pattern, "$dot" with "a"
	/// and "b" for a field access, "supp-winj" for the support entry of the class, and the rule
	/// functions the replacement is built with.
	/// </summary>
	public class RuleSymbols
	{
		public static SymbolAtom m24998 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z125003 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom m25004 = SymbolTable.getSymbol("supp-winj");
		public static SymbolAtom z125005 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m25006 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z125007 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom z125019 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z125015 = SymbolTable.getSymbol("a");
		public static SymbolAtom m25016 = SymbolTable.getSymbol("b");
		public static SymbolAtom z125021 = SymbolTable.getSymbol("remove-source-expression");
	}
}
