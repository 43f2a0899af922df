/*
 * Gives the partial class xxxxx a public parameterless constructor with an empty body.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq
{
    public partial class xxxxx
    {
        public xxxxx()
        {
        }
    }
}
