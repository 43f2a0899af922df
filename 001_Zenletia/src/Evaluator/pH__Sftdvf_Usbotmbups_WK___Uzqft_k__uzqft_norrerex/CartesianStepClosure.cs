/*
 * Runs three stages in one closure class chosen by the construction id, and each accepts only an
 * empty argument list. Id 0 runs CrossStageZero directly. Ids 1 and 3 build fresh closures with
 * ids 2 and 4, which run CrossStageTwo and CrossStageFour. Each stage applies the procedure bound
 * to m24428 to a variable and flat-maps the result through ifinternalfunction. ifmethod handles
 * the label pair by reading a value back or recomputing the stage variable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class CartesianStepClosure : ClosureAtom
	{
		/// <summary>
		/// The pairs are 2697/2698 for stage zero, 2699/2700 for two and 2701/2702 for four. Label
		/// 2698 resets z124423 to the no-argument call of z124427. Label 2700 stores the
		/// no-argument call of z124443 into m24430. Label 2702 stores into z124431 the result of
		/// z124451 applied to z124439's result through cross. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 2701:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2702:
					result = env.setVariable(Keywords.z124431, env.lookupVariable(Keywords.z124451).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 2699:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2700:
					result = env.setVariable(Keywords.m24430, env.lookupVariable(Keywords.z124443).apply(Compound.nil, null, globals));
					break;
				case 2697:
					result = env.lookupVariable(Keywords.z124423);
					break;
				case 2698:
					result = env.setVariable(Keywords.z124423, env.lookupVariable(Keywords.z124427).apply(Compound.nil, null, globals));
					break;
			}
			return result;
		}
		
		public Flowable RunStageFour(Environment env, Globals globals)
		{
			// The id-4 closure is applied with Compound.nil, so its empty-args check always passes
			// and the null exp goes unused.
			return new CartesianStepClosure(4, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable CrossStageFour(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124431))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2702, 2701, this, env, globals));
		}
		
		public Flowable RunStageTwo(Environment env, Globals globals)
		{
			return new CartesianStepClosure(2, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable CrossStageTwo(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24430))).forceAllSolutions();
			// The define above must run first, since m24442 is read back here.
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2700, 2699, this, env, globals));
		}
		
		/// <summary>
		/// Nothing is copied into m24442 here; z124423 goes straight through cross to m24428, and
		/// labels 2698 and 2697 write and read z124423.
		/// </summary>
		public Flowable CrossStageZero(Environment env, Globals globals)
		{
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.z124423).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2698, 2697, this, env, globals));
		}
		
		/// <summary>
		/// 0 runs stage zero in place, 1 and 3 delegate to new closures with ids 2 and 4, and 2 and
		/// 4 run Cross stages.
		/// </summary>
		private int closureid = 0;
		public CartesianStepClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable endresult = null;
			Flowable b = null;
			switch(closureid)
			{
				case 4:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = CrossStageFour(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = CrossStageTwo(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 3:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = RunStageFour(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = RunStageTwo(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = CrossStageZero(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
			}
			// Only a non-empty argument list reaches here. An exp equal to z125079 yields the
			// empty stream, a symbol exp comes back unchanged, and any other exp throws
			// UnknownErrorException. An id outside 0–4 returns null.
			if(b == KStream.theEmptyStream)
			{
				if(exp == Keywords.z125079)
				{
					endresult = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					endresult = exp;
				}
				else
				{
					throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
				}
			}
			return endresult;
		}
	}
}
