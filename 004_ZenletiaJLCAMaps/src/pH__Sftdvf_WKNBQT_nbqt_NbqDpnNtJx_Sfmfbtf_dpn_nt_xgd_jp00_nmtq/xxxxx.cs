using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp00_nmtq {
	/// <summary>
	/// Summary description for xxxxx.
	/// </summary>
	public partial class xxxxx {
		// Read by BufferedStream as the member it names in the support class; no file tells the
		// text, so the field's own name stands in as a spelling no other constant has.
		public static StringAtom z153021 = new StringAtom("z153021");
		/// <summary>
		/// Holds no state of its own; the handlers read only its static members, which they pass as
		/// constant arguments in the calls they build.
		/// </summary>
		public xxxxx() {
		}
	}
}
