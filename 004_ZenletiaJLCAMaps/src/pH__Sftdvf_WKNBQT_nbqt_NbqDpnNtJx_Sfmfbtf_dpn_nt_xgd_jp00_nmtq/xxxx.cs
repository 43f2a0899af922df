using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp00_nmtq {
/// <summary>
/// Holds the symbols of the maps that use this namespace. No file held this class; each string is
/// the one that the other maps use in the same place. Where no map tells the string (the four
/// symbols of the pre-statements that BufferedStream adds), the field's own name stands in as a
/// spelling that no other symbol has.
/// </summary>
public class xxxx {
    public static SymbolAtom z153007 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m53012 = SymbolTable.getSymbol("add-pre-stats");
    public static SymbolAtom z153013 = SymbolTable.getSymbol("*statements-control*");
    public static SymbolAtom m53014 = SymbolTable.getSymbol("m53014");
    public static SymbolAtom z153015 = SymbolTable.getSymbol("z153015");
    public static SymbolAtom m53016 = SymbolTable.getSymbol("m53016");
    public static SymbolAtom z153017 = SymbolTable.getSymbol("z153017");
    public static SymbolAtom m53018 = SymbolTable.getSymbol("%dot");
    public static SymbolAtom z153019 = SymbolTable.getSymbol("%id");
    public static SymbolAtom m53020 = SymbolTable.getSymbol("get-support-classname");
}
}
