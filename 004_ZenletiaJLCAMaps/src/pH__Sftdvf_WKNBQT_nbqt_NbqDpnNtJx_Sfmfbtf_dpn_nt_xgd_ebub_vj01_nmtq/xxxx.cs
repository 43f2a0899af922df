using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_vj01_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// </summary>
public class xxxx {
    public static SymbolAtom m50424 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m50428 = SymbolTable.getSymbol("internal-not-map");
    public static SymbolAtom m50446 = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom m50442 = SymbolTable.getSymbol("$call");
    public static SymbolAtom z150439 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom z150435 = SymbolTable.getSymbol("a");
    public static SymbolAtom m50436 = SymbolTable.getSymbol("b");
    public static SymbolAtom z150445 = SymbolTable.getSymbol(">>old-params");
    public static SymbolAtom m50456 = SymbolTable.getSymbol("p");
}
}
