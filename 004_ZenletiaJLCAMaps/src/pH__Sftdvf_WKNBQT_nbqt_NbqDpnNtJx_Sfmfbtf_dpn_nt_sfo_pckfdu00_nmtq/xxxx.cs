using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_sfo_pckfdu00_nmtq {
/// <summary>
/// Holds the symbols that the com_ms_object_* maps match, bind and call. No file held this class;
/// each string is the one that the other maps use in the same place (pattern variable, not-map
/// result, functor, argument variables and the builder functions of a translated call).
/// </summary>
public class xxxx {
    public static SymbolAtom m4992 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m4996 = SymbolTable.getSymbol("not-map");
    public static SymbolAtom m5032 = SymbolTable.getSymbol("internal-not-map");
    public static SymbolAtom z15115 = SymbolTable.getSymbol("%id");
    public static SymbolAtom m5046 = SymbolTable.getSymbol("$call");
    public static SymbolAtom m5040 = SymbolTable.getSymbol("b");
    public static SymbolAtom m5122 = SymbolTable.getSymbol("p");
    public static SymbolAtom z15125 = SymbolTable.getSymbol("%new");
    public static SymbolAtom m5126 = SymbolTable.getSymbol("%call");
    public static SymbolAtom z15127 = SymbolTable.getSymbol("current-class");
    public static SymbolAtom m5128 = SymbolTable.getSymbol("%param");
    public static SymbolAtom z15129 = SymbolTable.getSymbol("->");
}
}
