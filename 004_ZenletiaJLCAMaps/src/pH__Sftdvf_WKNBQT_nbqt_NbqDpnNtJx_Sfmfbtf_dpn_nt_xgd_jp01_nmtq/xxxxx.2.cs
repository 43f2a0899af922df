namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq {
    public partial class xxxxx {
        /// <summary>
        /// Gives the fields that the maps read their values; each text is what the same field holds
        /// in the other holders of this folder. No file assigns the other fields.
        /// </summary>
        static xxxxx()
        {
            z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
            m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
        }
        /// <summary>
        /// Empty parameterless constructor; creating an instance sets no state.
        /// </summary>
        public xxxxx() {
        }
    }
}
