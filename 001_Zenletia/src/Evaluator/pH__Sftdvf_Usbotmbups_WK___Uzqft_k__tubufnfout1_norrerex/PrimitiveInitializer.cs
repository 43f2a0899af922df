/*
 * Declares a static entry point that takes an Environment and leaves it as received.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class PrimitiveInitializer
	{
		
		public static void initializeprimitives(Environment env)
		{
			
		}
	}
}
