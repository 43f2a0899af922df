namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	public partial class xxxxx
	{
		/// <summary>
		/// Gives the constants the maps of this namespace read the values no other piece of this
		/// holder assigns: each is the text the other holders of these maps give the same field.
		/// m71126, m71146, z171145 and z171149 have that text nowhere and stay null.
		/// </summary>
		static xxxxx()
		{
			m150 = new StringAtom("Method");
			m240 = new StringAtom("System.void");
		}
	}
}
