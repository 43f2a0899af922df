using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
	/// <summary>
	/// Hook for registering host primitives before LibraryInitializer.initialize defines the module's closures;
	/// like the other rule modules' hooks it adds none and relies on those the environment already
	/// holds.
	/// </summary>
	public class PrimitiveFunctionInitializer
	{
		public static void initializeprimitives(Environment env)
		{
		}
	}
}
