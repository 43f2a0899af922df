/*
 * Declares a class that adds no state or behavior to its base.
 */
namespace Zenletia.Evaluator
{
	using Zenletia.Kablok.Runtime.utils;

	public class ArgumentListBuilder : FileBase
	{
		/// <summary>
		/// Construction runs only the base class's parameterless constructor.
		/// </summary>
		public ArgumentListBuilder()
		{
		}
	}
}
