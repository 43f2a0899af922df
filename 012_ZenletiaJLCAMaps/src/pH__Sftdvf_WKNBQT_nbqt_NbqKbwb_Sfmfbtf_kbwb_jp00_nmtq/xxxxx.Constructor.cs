/*
 * Declares the parameterless constructor of one part of the partial xxxxx class.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq
{
    public partial class xxxxx
    {
        public xxxxx()
        {
        }
    }

}
