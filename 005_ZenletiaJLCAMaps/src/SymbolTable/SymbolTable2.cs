using Zenletia.JLCA.Maps.SymbolTable;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;

    namespace Zenletia.JLCA.Maps.SymbolTable
    {
    public partial class SymbolTable2
    {
        /// <summary>
        /// Explicit public parameterless constructor that does no work. Other parts of this partial
        /// class cannot declare a second parameterless constructor.
        /// </summary>
        public SymbolTable2()
        {
        }
    }
}
