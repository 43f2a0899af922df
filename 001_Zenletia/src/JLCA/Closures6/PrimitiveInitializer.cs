/*
 * Registers nothing: initializeprimitives has an empty body, so calling it leaves env unchanged.
 */
using System;

namespace Zenletia.JLCA.Closures6
{
	public class PrimitiveInitializer
	{
		public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		}
	}
}
