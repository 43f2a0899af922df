/*
 * Gives the partial class xxxxx a public parameterless constructor that does nothing.
 */
namespace Zenletia.JLCA.Maps.renvaVo {
    public partial class xxxxx
    {
        public xxxxx() { }
    }
}
