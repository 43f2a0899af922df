/*
 * Gives the partial xxxxx class a public constructor that does nothing.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq
{
	public partial class xxxxx
	{
		public xxxxx()
		{
		}
	}
}
