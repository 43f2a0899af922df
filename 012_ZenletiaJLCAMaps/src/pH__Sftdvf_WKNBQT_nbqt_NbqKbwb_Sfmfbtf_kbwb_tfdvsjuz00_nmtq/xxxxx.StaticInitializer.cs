namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq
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
			m642 = new StringAtom("System.Exception");
			m32018 = new StringAtom("System.ArgumentException");
			z140507 = new StringAtom("MessageDigest");
			z140609 = new StringAtom("DigestOutputSupport");
			z140773 = new StringAtom("GetAlgorithm");
			z140787 = new StringAtom("Key");
			z140847 = new StringAtom("KeyPairSupport");
			z141409 = new StringAtom("DigitalSignature");
		}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom var_thai = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("var_thai");
		// PublicKey's support class: m41264, the text the other java holders give it ("PublicKeySupport").
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom var_nqn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PublicKeySupport");
	}
}
