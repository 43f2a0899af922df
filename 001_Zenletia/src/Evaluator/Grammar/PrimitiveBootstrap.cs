namespace Zenletia.Evaluator.Grammar
{
	using Zenletia.Kablok.Runtime.evaluator.environments;

	/// <summary>
	/// The primitive set of the grammar rules, installed first by EnvironmentBootstrap. Like the
	/// PrimitiveBootstrap/PrimitiveInitializer classes of the other rule modules it registers nothing.
	/// </summary>
	public class PrimitiveBootstrap
	{
		/// <summary>
		/// Registers no primitives; env is left unchanged.
		/// </summary>
		public static void initializeprimitives(Environment env)
		{
		}
	}
}
