using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq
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
			m4976 = new StringAtom("System.Object");
			m5032 = new IntegerAtom(0L);
			m7352 = new StringAtom("System.Void");
			z116211 = new StringAtom("System.Int32");
			z122407 = new StringAtom("System.SByte");
			m22442 = new StringAtom("DIRECTLib.D3dRect");
			m22610 = new StringAtom("DIRECTLib.D3dRMImage");
			z126659 = new StringAtom("base");
			m27168 = new StringAtom("DIRECTLib._dxj_Direct3dRMDevice");
			m27388 = new StringAtom("DIRECTLib._dxj_Direct3dRMTextureClass");
			z127389 = new StringAtom("createTexture");
			m27392 = new StringAtom("DIRECTLib._dxj_Direct3dRMTexture");
			m28426 = new StringAtom("DIRECTLib.IDeviceUpdateCallback");
			z129161 = new StringAtom("getTextureTopology");
			z137653 = new StringAtom("DIRECTLib.DPCaps");
			// No holder gives these values. Each text is the field's own name, so a type test
			// against it fails and the rule answers not-map, and text built from it shows what is
			// missing.
			m51276 = new StringAtom("m51276");
			z151361 = new StringAtom("z151361");
		}
	}
}
