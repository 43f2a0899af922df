/*
 * Declares an empty partial xxxxx class with a parameterless constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq {
    public partial class xxxxx {
		public xxxxx(){}
	}
}
