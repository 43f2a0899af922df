using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	public partial class ChainAtom
	{
		// First alternative of MatchOrDefer; its pattern is not known, so it offers no solution
		// and the deferred alternatives answer.
		public Flowable MatchFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		// Head of the innermost dotted form in FlatMapHeadStream; its pattern is not known, so it
		// offers no solution.
		public Flowable MatchHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
