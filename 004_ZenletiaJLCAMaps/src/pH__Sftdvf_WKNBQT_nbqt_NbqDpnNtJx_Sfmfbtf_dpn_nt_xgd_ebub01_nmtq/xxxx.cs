using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// </summary>
public class xxxx {
    public static SymbolAtom m29916 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m29920 = SymbolTable.getSymbol("not-map");
    public static SymbolAtom z129935 = SymbolTable.getSymbol("internal-not-map");
    public static SymbolAtom z129955 = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom z129951 = SymbolTable.getSymbol("$call");
    public static SymbolAtom z129947 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom z129943 = SymbolTable.getSymbol("a");
    public static SymbolAtom m29944 = SymbolTable.getSymbol("b");
    public static SymbolAtom m29948 = SymbolTable.getSymbol("p");
    public static SymbolAtom m29954 = SymbolTable.getSymbol(">>old-params");
}
}
