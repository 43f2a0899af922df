/*
 * Gives the partial class an empty public parameterless constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_vj00_nmtq
{
	public partial class xxxxx
	{
		
		public xxxxx() {
		}
	}
}
