using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3201_Sfmfbtf_dpn_nt_xgd_xjo3201_nmtq {
/// <summary>
/// Holds the pattern variable under which the WriteFile, DrawState and ReadFile rules bind the
/// matched expression. No file held this class or tells the name, and only these rules bind it, so
/// the field's own name stands in as a spelling that no other symbol has.
/// </summary>
public class xxxx {
    public static SymbolAtom m512 = SymbolTable.getSymbol("m512");
}
}
