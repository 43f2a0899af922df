/*
 * Offers a static hook for setting up primitives in an environment; initializeprimitives has an
 * empty body and changes nothing.
 */
namespace Zenletia.JLCA.Evaluation
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

	/// <summary>Embedded initialization</summary>
	public class PrimitiveInitializer
	{
		public static void initializeprimitives(Environment env)
		{
		}
	}

}
