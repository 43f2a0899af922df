/*
 * Declares an empty partial class xxxxx with a no-op public constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub00_nmtq{
 public partial class xxxxx {
    
    public xxxxx(){
    }
 }
}
