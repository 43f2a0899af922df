namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq
{
	
	/// <summary>
	/// Holds no instance state; its static constructor gives the fields that the maps read.
	/// </summary>
	public partial class xxxxx
	{
		/// <summary>
		/// Gives the fields that the maps read their values; each text is what the same field holds
		/// in the other holders of this folder. No file assigns the other fields.
		/// </summary>
		static xxxxx()
		{
			z135579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB._ADO");
			m29034 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
			m28320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Properties");
			z132141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
			z135617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("00000534-0000-0010-8000-00AA006D2EA4");
		}
		public xxxxx()
		{
		}
	}
}
