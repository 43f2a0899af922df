/*
 * Gives the partial class xxxxx a public parameterless constructor that does nothing.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_qffs00_nmtq {
    public partial class xxxxx {
        public xxxxx() {
        }
    }
}
