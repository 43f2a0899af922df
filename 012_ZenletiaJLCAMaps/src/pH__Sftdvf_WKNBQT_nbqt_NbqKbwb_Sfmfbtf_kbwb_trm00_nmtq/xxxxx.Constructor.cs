/*
 * Gives the partial class xxxxx a public parameterless constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq {

	public partial class xxxxx {
		public xxxxx() { }
	}

}
