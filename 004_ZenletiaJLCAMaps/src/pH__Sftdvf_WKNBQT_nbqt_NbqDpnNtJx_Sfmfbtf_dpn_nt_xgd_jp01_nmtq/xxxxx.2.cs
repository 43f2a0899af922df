namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq {
    public partial class xxxxx {
        /// <summary>
        /// Empty parameterless constructor; creating an instance sets no state.
        /// </summary>
        public xxxxx() {
        }
    }
}
