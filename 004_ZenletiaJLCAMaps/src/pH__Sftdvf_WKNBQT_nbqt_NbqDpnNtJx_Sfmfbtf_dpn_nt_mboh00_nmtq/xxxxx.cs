using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_mboh00_nmtq {
/// <summary>
/// Holds the constant that the Delegate map emits. No file held this class; the text is the one
/// that the same field holds in the other holders of this folder.
/// </summary>
public class xxxxx {
    public static StringAtom m1016 = new StringAtom("System.Delegate");
}
}
