using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// </summary>
public class xxxx {
    public static SymbolAtom m42340 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m42344 = SymbolTable.getSymbol("%id");
    public static SymbolAtom m42356 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom m42352 = SymbolTable.getSymbol("a");
    public static SymbolAtom z142353 = SymbolTable.getSymbol("b");
    public static SymbolAtom m42358 = SymbolTable.getSymbol("remove-source-expression");
    public static SymbolAtom z142359 = SymbolTable.getSymbol("maps-add-pre-stats");
    public static SymbolAtom m42360 = SymbolTable.getSymbol("map-cast");
    public static SymbolAtom z142361 = SymbolTable.getSymbol("%integer");
    public static SymbolAtom m42362 = SymbolTable.getSymbol("%dot");
}
}
