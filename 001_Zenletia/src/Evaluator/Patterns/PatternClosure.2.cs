using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	public partial class PatternClosure
	{
		/// <summary>
		/// The operands of the dot form that EvaluateUnaryHead accepts as the one argument of
		/// extends. Which operands the rule wanted is not in the sources, so none match.
		/// </summary>
		public Flowable z147587(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
