namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.awt maps of this namespace match on, bind and look up. Each spelling is
	/// the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m10838 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m10850 = SymbolTable.getSymbol("a");
		public static SymbolAtom m10854 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m10858 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m10866 = SymbolTable.getSymbol("process-listeners");
		public static SymbolAtom m10870 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z110851 = SymbolTable.getSymbol("b");
		public static SymbolAtom z110855 = SymbolTable.getSymbol("p");
		public static SymbolAtom z110869 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z110949 = SymbolTable.getSymbol("%id");
	}
}
