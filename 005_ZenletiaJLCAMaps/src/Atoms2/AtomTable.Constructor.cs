/*
 * Gives the partial AtomTable class a public constructor that does nothing.
 */
namespace Zenletia.JLCA.Maps.Atoms2
{
	public partial class AtomTable
	{
		
		public AtomTable()
		{
		}
	}
}
