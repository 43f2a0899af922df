namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq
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
			z1225 = new IntegerAtom(2L);
			m3850 = new StringAtom("System.Int32");
			z13921 = new StringAtom("java.lang.Object");
			m33746 = new StringAtom("System.FormatException");
			m36046 = new StringAtom("java.lang.StringBuffer");
			z146409 = new StringAtom("StringIterator");
			z146515 = new StringAtom("Last");
			z146529 = new StringAtom("Next");
			z147775 = new StringAtom("java.text.FieldPosition");
			m47802 = new StringAtom("java.util.Date");
			m47842 = new StringAtom("FormatDateTime");
			m48104 = new IntegerAtom(6L);
			m49464 = new StringAtom("FormatLong");
			z149481 = new StringAtom("FormatDouble");
		}
	}
}
