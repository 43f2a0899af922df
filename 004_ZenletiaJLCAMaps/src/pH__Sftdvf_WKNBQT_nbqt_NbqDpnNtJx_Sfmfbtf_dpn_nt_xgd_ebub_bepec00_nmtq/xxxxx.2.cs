namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq
{
	
	/// <summary>
	/// Holds no state and has only a parameterless constructor.
	/// </summary>
	public class xxxxx
	{
		public xxxxx()
		{
		}
	}
}
