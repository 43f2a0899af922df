namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq {
    public partial class xxxxx {
        /// <summary>
        /// Gives the fields that the maps read their values; each text is what the same field holds
        /// in the other holders of this folder. z158209, the support method close calls after
        /// add-support supp-streamwriterclose, is spelled as the other maps spell a support call
        /// (supp-regionmanager "RegionManager.GetXOR"), with the member's name this map's own override
        /// gives ("Close"). m57982, the .NET class the TextWriter map names with %id, is the
        /// writer whose close that support method stands in for: System.IO.StreamWriter (012's
        /// PrintWriter map names the same class). No file assigns the other fields.
        /// </summary>
        static xxxxx()
        {
            z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
            m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
            z158209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StreamWriterClose.Close");
            m57982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
        }
        /// <summary>
        /// Empty parameterless constructor; creating an instance sets no state.
        /// </summary>
        public xxxxx() {
        }
    }
}
