/*
 * Offers a static hook that VolatileInitializer calls before defining its variables.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.VolatileSegments
{
	public class PrimitiveInitializer
	{
		public static void initializeprimitives(Environment env)
		{
		}
	}
}
