namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the javax.servlet.jsp maps of this namespace match on, bind and look up. Each
	/// spelling is the one the other java maps use in the same place: "expression" for the argument
	/// pattern, "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the
	/// pattern variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the
	/// replacement is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z176273 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z176277 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z176285 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m76292 = SymbolTable.getSymbol("a");
		public static SymbolAtom z176293 = SymbolTable.getSymbol("b");
		public static SymbolAtom m76296 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z176297 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m76298 = SymbolTable.getSymbol("->");
		public static SymbolAtom z176303 = SymbolTable.getSymbol("p");
		public static SymbolAtom m76306 = SymbolTable.getSymbol("$=");
		public static SymbolAtom z176307 = SymbolTable.getSymbol("%=");
		public static SymbolAtom m76334 = SymbolTable.getSymbol("m76334");
		public static SymbolAtom z176335 = SymbolTable.getSymbol("z176335");
		public static SymbolAtom m76956 = SymbolTable.getSymbol("m76956");
		public static SymbolAtom m76952 = SymbolTable.getSymbol("m76952");
		public static SymbolAtom z176953 = SymbolTable.getSymbol("z176953");
		public static SymbolAtom m76954 = SymbolTable.getSymbol("m76954");
		public static SymbolAtom m76432 = SymbolTable.getSymbol("m76432");
		public static SymbolAtom m76340 = SymbolTable.getSymbol("m76340");
		public static SymbolAtom z176341 = SymbolTable.getSymbol("z176341");
		public static SymbolAtom m76338 = SymbolTable.getSymbol("m76338");
		public static SymbolAtom z176951 = SymbolTable.getSymbol("z176951");
		public static SymbolAtom z176331 = SymbolTable.getSymbol("z176331");
	}
}
