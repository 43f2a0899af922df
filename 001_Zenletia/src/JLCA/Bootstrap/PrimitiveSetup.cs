/*
 * initializeprimitives accepts an environment and returns without defining anything in it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Bootstrap
{
	
	
	public class PrimitiveSetup
	{
		
		public static void initializeprimitives(Environment env)
		{
		}
	}
}
