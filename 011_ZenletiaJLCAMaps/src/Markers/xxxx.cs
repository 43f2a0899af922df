namespace Zenletia.JLCA.Maps.Markers
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the wins maps match on, bind and look up. The spellings are the ones the other
	/// win32 maps use in the same places: "expression" for the argument pattern, "$dot" with "a"
	/// and "b" for a field access, "supp-wins" for the support entry of the class, and the rule
	/// functions the replacement is built with. The wins maps register a second support entry
	/// before the class; nothing in the repository names it, so m18322 takes "supp-win32lib", the
	/// library entry listed beside the win class entries.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z118315 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m18320 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z118321 = SymbolTable.getSymbol("supp-wins");
		public static SymbolAtom m18322 = SymbolTable.getSymbol("supp-win32lib");
		public static SymbolAtom z118323 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m18324 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z118325 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom z118337 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z118333 = SymbolTable.getSymbol("a");
		public static SymbolAtom m18334 = SymbolTable.getSymbol("b");
		public static SymbolAtom z118339 = SymbolTable.getSymbol("remove-source-expression");
	}
}
