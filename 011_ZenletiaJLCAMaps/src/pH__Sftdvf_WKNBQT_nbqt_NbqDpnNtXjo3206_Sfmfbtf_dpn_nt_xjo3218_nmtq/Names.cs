namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3218_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the WINSTAENUMPROC maps match on, bind and look up, spelled as in the other
	/// win32 callback maps: "expression" for the argument pattern, "$call" of a "$dot" access with
	/// "a" and "b" and the two arguments "p1" and "p2", "supp-winstaenumproc" for the support
	/// entry, and the rule functions the replacement is built with.
	/// </summary>
	public class Names
	{
		public static SymbolAtom z128787 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m28792 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z128793 = SymbolTable.getSymbol("supp-winstaenumproc");
		public static SymbolAtom m28794 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z128795 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m28796 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom m28814 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z128809 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z128805 = SymbolTable.getSymbol("a");
		public static SymbolAtom m28806 = SymbolTable.getSymbol("b");
		public static SymbolAtom m28810 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z128811 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m28816 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z128817 = SymbolTable.getSymbol("->");
		public static SymbolAtom m28818 = SymbolTable.getSymbol("%param");
	}
}
