namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_joufsgbdft00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The names the DSA key maps give the symbols of this namespace: pN_in for what they match and
	/// bind, pN_out for the rule functions and values they look up. Each one is the Symbols entry
	/// that plays that part, so both names stand for the same atom.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom p0_in = Symbols.expressionSymbol;
		public static SymbolAtom p1_in = Symbols.dollarDotSymbol;
		public static SymbolAtom p2_in = Symbols.dollarCallSymbol;
		public static SymbolAtom p3_in = Symbols.bSymbol;
		public static SymbolAtom p4_in = Symbols.oldParamsPropertySymbol;
		public static SymbolAtom p6_in = Symbols.aSymbol;
		public static SymbolAtom p1_out = Symbols.arrowSymbol;
		public static SymbolAtom p2_out = Symbols.percentIdSymbol;
		public static SymbolAtom p3_out = Symbols.percentParamSymbol;
		public static SymbolAtom p4_out = Symbols.percentFalseSymbol;
		public static SymbolAtom p5_out = Symbols.percentDotSymbol;
		public static SymbolAtom p6_out = Symbols.notMapPropertySymbol;
		public static SymbolAtom p7_out = Symbols.percentCallSymbol;
		public static SymbolAtom p8_out = Symbols.notMapSymbol;
	}
}
