namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf00_nmtq
{
	/// <summary>
	/// xxxxx class definition
	/// </summary>
	public partial class xxxxx
	{
		/* constructors */
		public xxxxx()
		{
		}
	} // End of class
} // End of namespace
