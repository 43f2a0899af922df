namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	public partial class xxxxx
	{
		/// <summary>
		/// Gives the constants the maps of this namespace read the values no other piece of this
		/// holder assigns: each is the text the other holders of these maps give the same field.
		/// </summary>
		static xxxxx()
		{
			z128987 = new StringAtom("System.Array");
			m38204 = new StringAtom("GetValue");
		}
	}
}
