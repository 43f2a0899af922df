using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// Where no map tells the string (the support descriptors that getExtension and isValidFileChar add), the field's own name stands in as a spelling that no
/// other symbol has.
/// </summary>
public class xxxx {
    public static SymbolAtom m8 = SymbolTable.getSymbol("expression");
    public static SymbolAtom z129 = SymbolTable.getSymbol("$call");
    public static SymbolAtom z125 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom z121 = SymbolTable.getSymbol("a");
    public static SymbolAtom m22 = SymbolTable.getSymbol("b");
    public static SymbolAtom m26 = SymbolTable.getSymbol("p");
    public static SymbolAtom z137 = SymbolTable.getSymbol(">>old-params");
    public static SymbolAtom m38 = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom z1461 = SymbolTable.getSymbol("not-map");
    public static SymbolAtom z1109 = SymbolTable.getSymbol("add-support");
    public static SymbolAtom m632 = SymbolTable.getSymbol("m632");
    public static SymbolAtom m674 = SymbolTable.getSymbol("m674");
    public static SymbolAtom m30 = SymbolTable.getSymbol("%call");
    public static SymbolAtom z131 = SymbolTable.getSymbol("%dot");
    public static SymbolAtom m12 = SymbolTable.getSymbol("%id");
    public static SymbolAtom m112 = SymbolTable.getSymbol("get-support-classname");
    public static SymbolAtom m34 = SymbolTable.getSymbol("%param");
    public static SymbolAtom m32 = SymbolTable.getSymbol("->");
}
}
