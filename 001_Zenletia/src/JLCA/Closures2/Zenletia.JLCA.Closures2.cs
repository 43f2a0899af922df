/*
 * Declares a partial class with a public parameterless constructor that does nothing.
 */
namespace Zenletia.JLCA.Closures2
{

	public partial class EmptyRecord
	{
		
		public  EmptyRecord()
		{
		}
	}
}
