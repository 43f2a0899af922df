namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.lang.reflect maps of this namespace match on, bind and look up. Each
	/// spelling is the one the other java maps use in the same place: "expression" for the argument
	/// pattern, "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the
	/// pattern variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the
	/// replacement is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m38166 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m38170 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m38178 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m38186 = SymbolTable.getSymbol("a");
		public static SymbolAtom z138187 = SymbolTable.getSymbol("b");
		public static SymbolAtom m38190 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z138191 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m38192 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z138195 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z138197 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m38198 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z138199 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m38200 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z138201 = SymbolTable.getSymbol("%paren");
		public static SymbolAtom m38202 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom z138203 = SymbolTable.getSymbol("->");
		public static SymbolAtom z138205 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m38208 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z138209 = SymbolTable.getSymbol(">>not-map");
	}
}
