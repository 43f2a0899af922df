namespace Zenletia.JLCA.Maps.StringAtomTable2
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the winq maps match on, bind and look up. The spellings are the ones the other
	/// win32 maps use in the same places: "expression" for the argument pattern, "$dot" with "a"
	/// and "b" for a field access, "supp-winq" for the support entry of the class, and the rule
	/// functions the replacement is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z112753 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m12758 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z112759 = SymbolTable.getSymbol("supp-winq");
		public static SymbolAtom m12760 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z112761 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m12762 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom m12774 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m12770 = SymbolTable.getSymbol("a");
		public static SymbolAtom z112771 = SymbolTable.getSymbol("b");
		public static SymbolAtom m12776 = SymbolTable.getSymbol("remove-source-expression");
	}
}
