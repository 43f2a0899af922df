/*
 * Exposes a static hook that takes an environment but does nothing with it.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.ClassDeclaration
{
	public class PrimitiveInitializer
	{

		public static void initializeprimitives(Environment env)
		{
		}
	}
}
