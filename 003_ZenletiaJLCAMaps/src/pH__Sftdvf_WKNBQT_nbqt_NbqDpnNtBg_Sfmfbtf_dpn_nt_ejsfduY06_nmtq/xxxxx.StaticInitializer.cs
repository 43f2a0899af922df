/*
 * A static constructor gives fields of the partial class xxxxx their StringAtom and IntegerAtom
 * values; C# runs its body once, before the class is first used. Each line assigns a new atom and
 * reads nothing, so the order of the lines does not matter. The values are .NET type names,
 * DIRECTLib type names, method names and one integer, 0 in m5032. Many of the first values match
 * those of the same fields in the ejsfduY03 and ejsfduY05 namespaces; for example, z11989 holds
 * "System.Single" in all three.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq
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
			m13128 = new StringAtom("System.UInt32");
			z116211 = new StringAtom("System.Int32");
			z122407 = new StringAtom("System.SByte");
			z123817 = new StringAtom("DIRECTLib.DDBltFx");
			m25194 = new StringAtom("DIRECTLib.DDColorKey");
			z125449 = new StringAtom("DIRECTLib.DDSurfaceDesc");
			m25988 = new StringAtom("initialize");
			z126001 = new StringAtom("InternalGetObject");
			z126015 = new StringAtom("InternalSetObject");
			z126029 = new StringAtom("isEqual");
			z126199 = new StringAtom("getCaps");
			z126659 = new StringAtom("base");
			m26856 = new StringAtom("unlock");
			m27168 = new StringAtom("DIRECTLib._dxj_Direct3dRMDevice");
			m27210 = new StringAtom("DIRECTLib._dxj_DirectDraw");
			z127211 = new StringAtom("DIRECTLib._dxj_DirectDrawSurface");
			m27242 = new StringAtom("DIRECTLib._dxj_Direct3dRMFrame");
			z127423 = new StringAtom("DIRECTLib._dxj_Direct3dRMUserVisual");
			m27438 = new StringAtom("DIRECTLib._dxj_Direct3dRMViewport");
			// The DIRECTLib names come in two forms, with and without a "Class" suffix: m30054 and
			// z127211 hold the two forms of _dxj_DirectDrawSurface, and z135597 and z135611 those
			// of _dxj_DirectDrawPalette. Each form has its own field.
			m30054 = new StringAtom("DIRECTLib._dxj_DirectDrawSurfaceClass");
			z135597 = new StringAtom("DIRECTLib._dxj_DirectDrawPaletteClass");
			z135611 = new StringAtom("DIRECTLib._dxj_DirectDrawPalette");
			// The leading space is part of this text and of z138123. z116211 and z122407 hold
			// "System.Int32" and "System.SByte" without it, so each pair holds two different
			// values.
			z136237 = new StringAtom(" System.Int32");
			m36240 = new StringAtom("DIRECTLib.Rect");
			z136511 = new StringAtom("getEntries");
			m36622 = new StringAtom("setEntries");
			m36780 = new StringAtom("addAttachedSurface");
			m36850 = new StringAtom("bltFx");
			m36944 = new StringAtom("flip");
			m36958 = new StringAtom("getAttachedSurface");
			// This getter name ends in an X that the setter name in m37264 lacks. The other
			// get/set pairs here, getEntries/setEntries and getPalette/setPalette, match letter
			// for letter.
			m37064 = new StringAtom("getOverlayPositionX");
			m37090 = new StringAtom("getPalette");
			m37118 = new StringAtom("getSurfaceDesc");
			m37222 = new StringAtom("restore");
			m37250 = new StringAtom("setColorKey");
			m37264 = new StringAtom("setOverlayPosition");
			m37278 = new StringAtom("setPalette");
			z137305 = new StringAtom("updateOverlay");
			z137319 = new StringAtom("updateOverlayDisplay");
			z137433 = new StringAtom("getPos");
			m37436 = new StringAtom("DIRECTLib.JoyInfo");
			// "int" is the lower-case keyword spelling and is a separate value from z116211, which
			// holds "System.Int32".
			m37498 = new StringAtom("int");
			z137499 = new StringAtom("createGroup");
			z137513 = new StringAtom("createPlayer");
			m38060 = new StringAtom("stopEnumServiceProviders");
			m38122 = new StringAtom("createAddress");
			z138123 = new StringAtom(" System.SByte");
			m38162 = new StringAtom("DIRECTLib.IEnumAddressCallback");
			// No holder gives these values. Each text is the field's own name, so a type test
			// against it fails and the rule answers not-map, and text built from it shows what is
			// missing.
			m38460 = new StringAtom("m38460");
			// Like m38460 above, most names from here to m39768 recur in the ejsfduY03 namespace,
			// self-named there too, so both holders carry the same text for them.
			z138461 = new StringAtom("z138461");
			z138481 = new StringAtom("z138481");
			m38482 = new StringAtom("m38482");
			z138631 = new StringAtom("z138631");
			z138777 = new StringAtom("z138777");
			z138791 = new StringAtom("z138791");
			m38792 = new StringAtom("m38792");
			z139069 = new StringAtom("z139069");
			z139083 = new StringAtom("z139083");
			z139123 = new StringAtom("z139123");
			z139341 = new StringAtom("z139341");
			m39344 = new StringAtom("m39344");
			m39356 = new StringAtom("m39356");
			m39414 = new StringAtom("m39414");
			z139427 = new StringAtom("z139427");
			m39556 = new StringAtom("m39556");
			m39582 = new StringAtom("m39582");
			m39600 = new StringAtom("m39600");
			z139633 = new StringAtom("z139633");
			z139691 = new StringAtom("z139691");
			z139703 = new StringAtom("z139703");
			z139733 = new StringAtom("z139733");
			z139747 = new StringAtom("z139747");
			m39768 = new StringAtom("m39768");
			z139789 = new StringAtom("z139789");
			z151245 = new StringAtom("z151245");
			m51290 = new StringAtom("m51290");
			z160897 = new StringAtom("z160897");
			m61060 = new StringAtom("m61060");
			m62560 = new StringAtom("m62560");
			z163553 = new StringAtom("z163553");
			z163613 = new StringAtom("z163613");
			z163691 = new StringAtom("z163691");
			m63754 = new StringAtom("m63754");
			m63796 = new StringAtom("m63796");
			m63880 = new StringAtom("m63880");
			m63922 = new StringAtom("m63922");
			z163987 = new StringAtom("z163987");
		}
	}
}
