/*
 * Holds the "expression" and "not-map" symbols, fetched from SymbolTable.getSymbol at type
 * initialization, used as environment keys.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq
{
	public class Symbols
	{
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
		public Symbols()
		{
		}
	}
}
