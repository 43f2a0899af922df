namespace Zenletia.JLCA.Maps.StringAtomTable
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the winn class map binds and looks up: "expression" for the argument pattern,
	/// "supp-winn" for the support entry of the class, and the rule functions the replacement is
	/// built with, spelled as in the other win32 maps.
	/// </summary>
	public class ProcedureSymbols
	{
		public static SymbolAtom m1132 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z11137 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom m1138 = SymbolTable.getSymbol("supp-winn");
		public static SymbolAtom z11139 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m1140 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z11141 = SymbolTable.getSymbol("get-win32api-classname");
	}
}
