/*
 * Offers a static initializeprimitives entry point taking an environment; its body is empty, so a
 * call leaves env as it was.
 */
using System;
namespace Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	public class PrimitivesInitializer
	{
		
		public static void initializeprimitives(Environment env)
		{
		}
	} // End of PrimitivesInitializer
	
} // End of namespace Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
