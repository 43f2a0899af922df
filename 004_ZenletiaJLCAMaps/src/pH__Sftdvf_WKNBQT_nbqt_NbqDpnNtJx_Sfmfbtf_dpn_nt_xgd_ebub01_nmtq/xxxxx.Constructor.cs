/*
 * Gives the partial class xxxxx an empty public parameterless constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq {
	public partial class xxxxx {
		public xxxxx () {
		}
	}
}
