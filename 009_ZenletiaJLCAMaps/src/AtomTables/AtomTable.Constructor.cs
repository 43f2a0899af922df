/*
 * Declares a parameterless AtomTable constructor that does no work.
 */
namespace Zenletia.JLCA.Maps.AtomTables
{
	public partial class AtomTable
	{
		public AtomTable()
		{
		}
	}
}
