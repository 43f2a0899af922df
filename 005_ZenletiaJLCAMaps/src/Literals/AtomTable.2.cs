using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps.Literals
{
	public partial class AtomTable
	{
        /// <summary>
        /// Parameterless constructor with no body, so an instance gets only what the field
        /// initializers of the class set up.
        /// </summary>
        public AtomTable() { }
	}
}
