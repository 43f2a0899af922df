/*
 * Declares part of the partial class xxxxx with an empty public constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq
{
	public partial class xxxxx
	{
		public xxxxx()
		{
		}
	}
}
