using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	/// <summary>
	/// Clauses 0 and 1 (InsertDisposeMethodForUserControls) and 2 (AxProcess) hand their argument
	/// back unchanged; clause 4 (NeedsBaseCall) gives no solution, so the other clause answers.
	/// </summary>
	public class PredicateFlowable : ClosureAtom
	{
		private int closureid = 0;
		public PredicateFlowable(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			if (closureid != 4 && args != Compound.nil)
				return args.car;
			return KStream.theEmptyStream;
		}
	}
}
