using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Hook for registering host primitives before Bootstrap2 defines the module's closures; like
	/// the other rule modules' hooks it adds none and relies on those the environment already holds.
	/// </summary>
	public class Primitives
	{
		public static void initializeprimitives(Environment env)
		{
		}
	}
}
