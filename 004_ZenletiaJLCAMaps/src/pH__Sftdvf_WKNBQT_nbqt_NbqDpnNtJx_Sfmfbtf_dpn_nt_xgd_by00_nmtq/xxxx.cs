using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_by00_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// </summary>
public class xxxx {
    public static SymbolAtom z116861 = SymbolTable.getSymbol("expression");
    public static SymbolAtom z116865 = SymbolTable.getSymbol("not-map");
}
}
