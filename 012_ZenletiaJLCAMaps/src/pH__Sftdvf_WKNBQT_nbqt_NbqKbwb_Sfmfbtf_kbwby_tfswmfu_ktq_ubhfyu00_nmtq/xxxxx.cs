using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq {
    /// <summary>
    /// Constants the BodyContent rules write out. m984 holds the number most other holders of these
    /// maps give that id; m81500 is given nowhere and holds its field name.
    /// </summary>
    public class xxxxx {
        public static IntegerAtom m984 = new IntegerAtom(1);
        public static StringAtom m81500 = new StringAtom("m81500");
    }
}
