using Xunit;
using Zenletia.JLCA;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Tests.JLCA
{
    /// <summary>Map lookup as the Engine sets it up: the Maps/ folder beside this assembly is scanned first.</summary>
    public class MapManagerTests
    {
        [Fact]
        public void GetMapAnswersNomapForAClassNoMapAssemblyHolds()
        {
            MapManager.LoadVJMapsAssembly();
            Atom map = MapManager.GetMap("no.such.Class~Inner");
            Assert.Equal("NOMAP", Assert.IsType<StringAtom>(map).toUnquotedString());
        }
    }
}
