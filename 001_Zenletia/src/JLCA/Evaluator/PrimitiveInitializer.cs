/*
 * Static hook that receives an evaluator environment; its body leaves the environment unchanged.
 */
using Zenletia.Kablok.Runtime;
using Type = System.Type;
namespace Zenletia.JLCA.Evaluator
{
	public class PrimitiveInitializer
	{
		public static void  initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		}
	}
}
