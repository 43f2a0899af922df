using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.misc;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.dbc;
using Zenletia.Kablok.Runtime.management;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.pool;
using Zenletia.Kablok.Runtime.evaluator.system;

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
