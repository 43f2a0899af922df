namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	public partial class xxxxx
	{
		/// <summary>
		/// Gives the constants the maps of this namespace read the values no other piece of this
		/// holder assigns: each is the text the other holders of these maps give the same field.
		/// m71126, z171149, z171145 and m71146 have that text nowhere; they are spelled from the rules
		/// that use them: the support class a supp- entry names is that entry's name in capitals
		/// (supp-arrayenumerator "ArrayEnumerator", supp-regionmanager "RegionManager.GetXOR" in the
		/// other maps), a new method takes the member's name in capitals (004's close: "Close"), and
		/// the behaviour warning quotes source and target ("'com.ms.fx.Region.equals'" in 003).
		/// </summary>
		static xxxxx()
		{
			m150 = new StringAtom("Method");
			m240 = new StringAtom("System.void");
			m71126 = new StringAtom("SingleThreadModel");
			z171149 = new StringAtom("Destroy");
			z171145 = new StringAtom("'javax.servlet.GenericServlet.destroy'");
			m71146 = new StringAtom("'SingleThreadModel.Destroy'");
		}
	}
}
