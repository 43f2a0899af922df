namespace Zenletia.JLCA.Maps.StringAtomTable2
{
	public partial class Placeholder
	{
		/// <summary>
		/// Takes no arguments and sets no state; the class holds no fields here.
		/// </summary>
		public Placeholder()
		{
		}
	}
}
