namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the winu maps match on, bind and look up. The spellings are the ones the other
	/// win32 maps use in the same places: "expression" for the argument pattern, "$dot" with "a"
	/// and "b" for a field access, "supp-winu" for the support entry of the class, and the rule
	/// functions the replacement is built with.
	/// </summary>
	public class RuleSymbols
	{
		public static SymbolAtom z137381 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m37386 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z137387 = SymbolTable.getSymbol("supp-winu");
		public static SymbolAtom m37388 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z137389 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m37390 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom m37402 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m37398 = SymbolTable.getSymbol("a");
		public static SymbolAtom z137399 = SymbolTable.getSymbol("b");
		public static SymbolAtom m37404 = SymbolTable.getSymbol("remove-source-expression");
	}
}
