/*
 * Gives partial class xxxxx a public parameterless constructor with an empty body.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq
{
    public partial class xxxxx
    {
        public xxxxx()
        {
        }
    }
}
