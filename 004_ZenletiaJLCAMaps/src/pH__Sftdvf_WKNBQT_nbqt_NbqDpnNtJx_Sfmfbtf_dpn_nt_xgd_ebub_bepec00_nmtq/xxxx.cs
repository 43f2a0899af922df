using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq {
/// <summary>
/// Holds the symbols that the maps of this namespace match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place.
/// </summary>
public class xxxx {
    public static SymbolAtom m35574 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m35578 = SymbolTable.getSymbol("%id");
    public static SymbolAtom z135593 = SymbolTable.getSymbol("$call");
    public static SymbolAtom m35590 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom m35586 = SymbolTable.getSymbol("a");
    public static SymbolAtom z135587 = SymbolTable.getSymbol("b");
    public static SymbolAtom z135595 = SymbolTable.getSymbol("->");
    public static SymbolAtom m35594 = SymbolTable.getSymbol("%dot");
    public static SymbolAtom m35598 = SymbolTable.getSymbol(">>old-params");
    public static SymbolAtom z135599 = SymbolTable.getSymbol(">>prop-decl");
    public static SymbolAtom m35600 = SymbolTable.getSymbol(">>new-mods");
    public static SymbolAtom z135601 = SymbolTable.getSymbol("%public");
    public static SymbolAtom m35602 = SymbolTable.getSymbol("%override");
    public static SymbolAtom m35612 = SymbolTable.getSymbol("remove-source-expression");
    public static SymbolAtom z135613 = SymbolTable.getSymbol("maps-add-pre-stats");
    public static SymbolAtom m35614 = SymbolTable.getSymbol("%new");
    public static SymbolAtom z135615 = SymbolTable.getSymbol("%call");
    public static SymbolAtom m35616 = SymbolTable.getSymbol("%param");
}
}
