namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.math maps of this namespace match on, bind and look up. Each spelling is
	/// the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m39392 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m39396 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m39404 = SymbolTable.getSymbol("a");
		public static SymbolAtom z139405 = SymbolTable.getSymbol("b");
		public static SymbolAtom m39408 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z139411 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m39412 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z139413 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m39414 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z139415 = SymbolTable.getSymbol("->");
		public static SymbolAtom m39418 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z139419 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z139429 = SymbolTable.getSymbol("p");
		public static SymbolAtom m39440 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z139441 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m39444 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z139445 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m39446 = SymbolTable.getSymbol("$id");
		public static SymbolAtom z139491 = SymbolTable.getSymbol("p3");
		public static SymbolAtom m39906 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom z139923 = SymbolTable.getSymbol("$array");
		public static SymbolAtom m39924 = SymbolTable.getSymbol("$byte");
	}
}
