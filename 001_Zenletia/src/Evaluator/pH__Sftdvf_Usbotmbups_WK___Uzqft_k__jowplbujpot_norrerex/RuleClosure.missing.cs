using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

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

		/// <summary>Label 7: after the letter filter of MatchFirstLetter, FirstLetter is bound.</summary>
		public Flowable m20248(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstLetter(exp, cframe, env, globals);
		}

		/// <summary>Label 8: after the first letter of MatchCompound, RestLetters takes the rest.</summary>
		public Flowable z120231(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRest(exp, cframe, env, globals);
		}

		/// <summary>Label 54: after the DollarId pattern of MatchDollarDotTarget, SymbolX is bound
		/// to the whole target.</summary>
		public Flowable m20492(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSymbolX(exp, cframe, env, globals);
		}

		/// <summary>Label 55: after the target of MatchDollarDotArguments, the tail must be the
		/// invoke name.</summary>
		public Flowable z120485(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInvokeNameTail(exp, cframe, env, globals);
		}

		/// <summary>Label 56: after the first argument of MatchEpairArguments, the tail must be
		/// the integer one.</summary>
		public Flowable m20528(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchIntegerOneTail(exp, cframe, env, globals);
		}
	}
}
