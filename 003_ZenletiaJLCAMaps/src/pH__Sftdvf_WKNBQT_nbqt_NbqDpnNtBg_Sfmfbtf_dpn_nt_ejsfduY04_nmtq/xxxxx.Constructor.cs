/*
 * Gives partial class xxxxx a public parameterless constructor that does nothing.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq
{
    public partial class xxxxx
    {
        public xxxxx()
        {
        }
    }
}
