using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq {
/// <summary>
/// Holds the constants of the ADCExecuteOptionEnum maps. No file held this class; "RDS" is the value
/// that the same field holds elsewhere in this folder, the others are the .NET names of the type and
/// its two members that the map class names give.
/// </summary>
public class xxxxx {
    public static StringAtom z142345 = new StringAtom("RDS.ADCExecuteOptionEnum");
    public static StringAtom z130621 = new StringAtom("RDS");
    public static StringAtom z142363 = new StringAtom("ADCExecuteOptionEnum");
    public static StringAtom m42364 = new StringAtom("adcExecAsync");
    public static StringAtom m42374 = new StringAtom("adcExecSync");
}
}
