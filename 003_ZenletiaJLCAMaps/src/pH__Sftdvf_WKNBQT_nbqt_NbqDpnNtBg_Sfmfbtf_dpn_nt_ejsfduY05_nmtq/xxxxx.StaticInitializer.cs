using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq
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
			z11989 = new StringAtom("System.Single");
			m2582 = new StringAtom("System.String");
			m4976 = new StringAtom("System.Object");
			m5032 = new IntegerAtom(0L);
			m7352 = new StringAtom("System.Void");
			z113101 = new StringAtom("System.Guid");
			z116211 = new StringAtom("System.Int32");
			z122407 = new StringAtom("System.SByte");
			m25988 = new StringAtom("initialize");
			z126001 = new StringAtom("InternalGetObject");
			z126015 = new StringAtom("InternalSetObject");
			z126029 = new StringAtom("isEqual");
			z126659 = new StringAtom("base");
			m27210 = new StringAtom("DIRECTLib._dxj_DirectDraw");
			z131253 = new StringAtom("getEmissive");
			m31292 = new StringAtom("getSpecular");
			z133387 = new StringAtom("getDecalOrigin");
			m33420 = new StringAtom("getDecalSize");
			z133473 = new StringAtom("getImageBuffer");
			z133487 = new StringAtom("getImagePalette");
			m34114 = new StringAtom("getPlane");
			z135597 = new StringAtom("DIRECTLib._dxj_DirectDrawPaletteClass");
			m35598 = new StringAtom("createPalette");
			z135599 = new StringAtom("a.!createPalette");
			z135611 = new StringAtom("DIRECTLib._dxj_DirectDrawPalette");
			m35748 = new StringAtom("getAvailableTotalMem");
			m36058 = new StringAtom("waitForVerticalBlank");
			m36088 = new StringAtom("filename");
			z136141 = new StringAtom("InternalGetBitmap");
			z136235 = new StringAtom("getClipList");
			m36236 = new StringAtom("p4");
			z136237 = new StringAtom(" System.Int32");
			m36240 = new StringAtom("DIRECTLib.Rect");
			m36356 = new StringAtom("setClipList");
			// No holder gives these values. Each text is the field's own name, so a type test
			// against it fails and the rule answers not-map, and text built from it shows what is
			// missing.
			z155641 = new StringAtom("z155641");
			m60600 = new StringAtom("m60600");
		}
	}
}
