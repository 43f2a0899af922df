namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The names the DigitList maps give the java.text symbols they match on and look up: SXL1 is
	/// the argument pattern, OR with PA, PA_First and PA_Second the call of a field access,
	/// NO_ARGS the bare form, and NT_KleeneStar and NT_Sequencing the two not-map answers. Each
	/// one is the java.text holder entry that plays that part in the other java.text maps.
	/// </summary>
	public class Macros
	{
		public static SymbolAtom SXL1 = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341;
		public static SymbolAtom OR = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367;
		public static SymbolAtom PA = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364;
		public static SymbolAtom PA_First = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360;
		public static SymbolAtom PA_Second = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361;
		public static SymbolAtom NO_ARGS = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370;
		public static SymbolAtom NT_KleeneStar = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353;
		public static SymbolAtom NT_Sequencing = pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371;
	}
}
