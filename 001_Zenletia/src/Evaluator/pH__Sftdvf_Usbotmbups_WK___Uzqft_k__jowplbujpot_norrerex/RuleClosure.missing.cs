using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Fallback clause of ContinueQuery: matches anything and binds nothing, like
		/// PassThroughFrame.
		/// </summary>
		public Flowable PassThroughFrame2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
