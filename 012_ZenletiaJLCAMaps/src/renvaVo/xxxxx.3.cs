namespace Zenletia.JLCA.Maps.renvaVo {
    /// <summary>
    /// Has no members beyond an empty parameterless constructor.
    /// </summary>
    public class xxxxx
    {
        public xxxxx() { }
    }
}
