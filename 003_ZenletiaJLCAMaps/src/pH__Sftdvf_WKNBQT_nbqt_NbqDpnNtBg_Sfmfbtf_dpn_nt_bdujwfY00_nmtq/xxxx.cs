using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bdujwfY00_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z14827 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z14831 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z14881 = SymbolTable.getSymbol(">>not-map");
	}
}
