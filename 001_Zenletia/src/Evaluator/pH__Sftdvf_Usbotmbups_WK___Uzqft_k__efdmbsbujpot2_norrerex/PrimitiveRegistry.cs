/*
 * Offers a static primitive setup step that returns at once and leaves the given environment
 * unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	public class PrimitiveRegistry
	{
		public static void initializeprimitives(Environment env)
		{
			return;
		}
	}
}
