using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	/// <summary>
	/// Clauses 0 and 1 (InsertDisposeMethodForUserControls) and 2 (AxProcess) hand their argument
	/// back unchanged; clause 4 (NeedsBaseCall) answers false: it is tried after the other clause
	/// (PatternClosure 0, a class that extends one parent), so it answers for a class without one.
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
			if (closureid == 4)
				return Globals.FALSE;
			if (args != Compound.nil)
				return args.car;
			return KStream.theEmptyStream;
		}
	}
}
