
/*
 * Gives the partial AtomTable class a public constructor that takes no arguments and does nothing.
 */
namespace Zenletia.JLCA.Maps.Literals
{
	public partial class AtomTable
	{
        public AtomTable() { }
	}
}
