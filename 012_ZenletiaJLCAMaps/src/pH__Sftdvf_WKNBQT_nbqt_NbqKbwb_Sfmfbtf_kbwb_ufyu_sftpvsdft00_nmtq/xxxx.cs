namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.text.resources maps of this namespace match on, bind and look up. Each
	/// spelling is the one the other java maps use in the same place: "expression" for the argument
	/// pattern, "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the
	/// pattern variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the
	/// replacement is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z150945 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z150949 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z150957 = SymbolTable.getSymbol("b");
		public static SymbolAtom m50960 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z150961 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m50968 = SymbolTable.getSymbol("a");
		public static SymbolAtom z150971 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m50976 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z150977 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z152423 = SymbolTable.getSymbol("p");
	}
}
