namespace Zenletia.JLCA.Maps.TypeMappings
{
	using Kablok.Runtime.parser;
	using Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the WAVEFORMAT maps match on, bind and look up. The spellings are the ones the
	/// win32 structure maps use for the same places: "expression" is the pattern variable of apply,
	/// "$dot" the field access they match, "a" and "b" its two parts, and "add-win32api", "%dot",
	/// "%id", "get-win32api-classname" and "->" the rule functions the replacement is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z115599 = SymbolTable.getSymbol("expression");
		
		public static SymbolAtom m15604 = SymbolTable.getSymbol("add-win32api");
		
		/// <summary>
		/// The support entry of the structure, named "supp-" and the structure name in lower case,
		/// as for the other structures.
		/// </summary>
		public static SymbolAtom z115605 = SymbolTable.getSymbol("supp-waveformat");
		
		public static SymbolAtom m15606 = SymbolTable.getSymbol("%dot");
		
		public static SymbolAtom z115607 = SymbolTable.getSymbol("%id");
		
		public static SymbolAtom m15608 = SymbolTable.getSymbol("get-win32api-classname");
		
		public static SymbolAtom m15616 = SymbolTable.getSymbol("a");
		
		public static SymbolAtom z115617 = SymbolTable.getSymbol("b");
		
		public static SymbolAtom m15620 = SymbolTable.getSymbol("$dot");
		
		public static SymbolAtom m15622 = SymbolTable.getSymbol("->");
	}
}
