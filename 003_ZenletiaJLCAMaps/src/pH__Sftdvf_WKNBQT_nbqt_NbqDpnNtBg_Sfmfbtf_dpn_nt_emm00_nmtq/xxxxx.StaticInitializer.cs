using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq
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
			m2582 = new StringAtom("System.String");
			z14487 = new StringAtom("java.lang.Object");
			m4976 = new StringAtom("System.Object");
			m7352 = new StringAtom("System.Void");
			z18107 = new StringAtom("System.IntPtr");
			m13416 = new StringAtom("PtrToStringAuto");
			m13872 = new StringAtom("System.Runtime.InteropServices.Marshal");
			m14000 = new StringAtom("OffsetOf");
			m14014 = new StringAtom("SizeOf");
			m14094 = new StringAtom("PtrToStructure");
			m14098 = new StringAtom("System.Type");
			z116211 = new StringAtom("System.Int32");
			// No holder gives these values. Each text is the field's own name, so a type test
			// against it fails and the rule answers not-map, and text built from it shows what is
			// missing.
			z164549 = new StringAtom("z164549");
			m64598 = new StringAtom("m64598");
			m65522 = new StringAtom("m65522");
			m65538 = new StringAtom("m65538");
			m65562 = new StringAtom("m65562");
			z165565 = new StringAtom("z165565");
			m65584 = new StringAtom("m65584");
			z165585 = new StringAtom("z165585");
			z165653 = new StringAtom("z165653");
			z165667 = new StringAtom("z165667");
			z166145 = new StringAtom("z166145");
			z166229 = new StringAtom("z166229");
			z166427 = new StringAtom("z166427");
		}
	}
}
