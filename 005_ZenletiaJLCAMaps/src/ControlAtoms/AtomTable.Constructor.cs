/*
 * Supplies the parameterless constructor of the partial AtomTable class, which does nothing.
 */
namespace Zenletia.JLCA.Maps.ControlAtoms
{
	public partial class AtomTable
	{
		public AtomTable()
		{
		}
	}
}
