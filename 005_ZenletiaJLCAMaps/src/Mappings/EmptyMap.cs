using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Mappings
{
    /// <summary>
    /// Holds the constant that the ArrayEnumerator maps emit as the member of the support class. No
    /// file held this class or tells the text; it is the name that the map class names give, as the
    /// other support-class maps use theirs.
    /// </summary>
    public class EmptyMap
    {
        public static StringAtom Value = new StringAtom("ArrayEnumerator");
    }
}
