using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// </summary>
public class xxxx {
    public static SymbolAtom m750 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m754 = SymbolTable.getSymbol("not-map");
    public static SymbolAtom z1769 = SymbolTable.getSymbol("internal-not-map");
    public static SymbolAtom z1787 = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom z1783 = SymbolTable.getSymbol("$call");
    public static SymbolAtom m780 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom m776 = SymbolTable.getSymbol("a");
    public static SymbolAtom z1777 = SymbolTable.getSymbol("b");
    public static SymbolAtom m786 = SymbolTable.getSymbol(">>old-params");
    public static SymbolAtom m794 = SymbolTable.getSymbol("p1");
    public static SymbolAtom z1795 = SymbolTable.getSymbol("p2");
    public static SymbolAtom z1827 = SymbolTable.getSymbol("p");
}
}
