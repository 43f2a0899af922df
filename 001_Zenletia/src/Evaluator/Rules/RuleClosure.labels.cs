using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	/// <summary>
	/// Targets of the resume labels 37 to 40 (see call in Rules/RuleClosure.cs). No piece of this
	/// class builds a promise or continuation with these labels, so the type-segment matcher they
	/// belonged to is not in the sources; each answers as a matcher that finds no match.
	/// </summary>
	public partial class RuleClosure
	{
		public Flowable BindTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable ExtendTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable MatchTypeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable BindTypeSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
