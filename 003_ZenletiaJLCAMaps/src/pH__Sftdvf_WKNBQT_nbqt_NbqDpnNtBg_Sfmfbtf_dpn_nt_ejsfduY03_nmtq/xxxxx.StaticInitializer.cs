using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq
{
	public partial class xxxxx
	{
		/// <summary>
		/// Gives the fields that the rules read their values. A value comes from the field of the
		/// same name in another holder of this assembly, where the field names one constant
		/// throughout.
		/// </summary>
		static xxxxx()
		{
			m392 = new IntegerAtom(1L);
			z11989 = new StringAtom("System.Single");
			m2582 = new StringAtom("System.String");
			m4976 = new StringAtom("System.Object");
			m5032 = new IntegerAtom(0L);
			m7352 = new StringAtom("System.Void");
			m7486 = new IntegerAtom(4L);
			z113101 = new StringAtom("System.Guid");
			m13128 = new StringAtom("System.UInt32");
			z116211 = new StringAtom("System.Int32");
			z118675 = new IntegerAtom(2L);
			z122407 = new StringAtom("System.SByte");
			m25988 = new StringAtom("initialize");
			z126001 = new StringAtom("InternalGetObject");
			z126015 = new StringAtom("InternalSetObject");
			z126029 = new StringAtom("isEqual");
			z126659 = new StringAtom("base");
			m35970 = new StringAtom("setCooperativeLevel");
			m35986 = new StringAtom("java.awt.Component");
			m37222 = new StringAtom("restore");
			// No holder gives these values. Each text is the field's own name, so a type test
			// against it fails and the rule answers not-map, and text built from it shows what is
			// missing.
			m38404 = new StringAtom("m38404");
			m38422 = new StringAtom("m38422");
			z138445 = new StringAtom("z138445");
			m38460 = new StringAtom("m38460");
			z138461 = new StringAtom("z138461");
			z138481 = new StringAtom("z138481");
			m38482 = new StringAtom("m38482");
			z138491 = new StringAtom("z138491");
			z138631 = new StringAtom("z138631");
			z138777 = new StringAtom("z138777");
			z138791 = new StringAtom("z138791");
			m38792 = new StringAtom("m38792");
			z138807 = new StringAtom("z138807");
			z139069 = new StringAtom("z139069");
			z139083 = new StringAtom("z139083");
			z139123 = new StringAtom("z139123");
			z139375 = new StringAtom("z139375");
			m39388 = new StringAtom("m39388");
			m39556 = new StringAtom("m39556");
			m39582 = new StringAtom("m39582");
			m39600 = new StringAtom("m39600");
			z139633 = new StringAtom("z139633");
			m39674 = new StringAtom("m39674");
			m39688 = new StringAtom("m39688");
			z139691 = new StringAtom("z139691");
			z139733 = new StringAtom("z139733");
			z139747 = new StringAtom("z139747");
			m39768 = new StringAtom("m39768");
		}
	}
}
