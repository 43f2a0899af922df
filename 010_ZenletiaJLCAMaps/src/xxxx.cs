namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the winm maps match on, bind and look up. The spellings are the ones the other
	/// win32 maps use in the same places: "expression" for the argument pattern, "$dot" with "a"
	/// and "b" for a field access, "supp-winm" for the support entry of the class, and the rule
	/// functions the replacement is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z131929 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m31934 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z131935 = SymbolTable.getSymbol("supp-winm");
		public static SymbolAtom m31936 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z131937 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m31938 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom m31950 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m31946 = SymbolTable.getSymbol("a");
		public static SymbolAtom z131947 = SymbolTable.getSymbol("b");
		public static SymbolAtom m31952 = SymbolTable.getSymbol("remove-source-expression");
	}
}
