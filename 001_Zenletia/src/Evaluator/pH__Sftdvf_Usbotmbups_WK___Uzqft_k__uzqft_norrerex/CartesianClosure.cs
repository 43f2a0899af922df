/*
 * Runs three parallel stages in one closure class, chosen by the construction id, and every id
 * accepts only an empty argument list. Ids 0, 2 and 4 build a fresh CartesianClosure with id 1, 3
 * or 5 and apply it. Odd ids run a Cross stage. Each Cross stage copies its stage variable into
 * m24442, applies the procedure bound to m24428, and flat-maps the result through
 * ifinternalfunction with a label pair that ifmethod handles.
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
	public class CartesianClosure : ClosureAtom
	{
		/// <summary>
		/// The pairs are 2703/2704 for stage one, 2705/2706 for three and 2707/2708 for five. Each
		/// odd label returns m24442. Each even label calls z124439 with no arguments, passes that
		/// through cross to z124457, z124463 or z124471, and stores the result back into the
		/// variable its stage read. For stage one, that variable is m24432. Any other label returns
		/// null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 2707:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2708:
					result = env.setVariable(Keywords.m24434, env.lookupVariable(Keywords.z124471).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 2705:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2706:
					result = env.setVariable(Keywords.z124433, env.lookupVariable(Keywords.z124463).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 2703:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2704:
					result = env.setVariable(Keywords.m24432, env.lookupVariable(Keywords.z124457).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
			}
			return result;
		}
		
		public Flowable RunStageFive(Environment env, Globals globals)
		{
			// Passing Compound.nil means the id-5 closure always matches, so the null exp it
			// receives is never inspected.
			return new CartesianClosure(5, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable CrossStageFive(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24434))).forceAllSolutions();
			// The define above must come first because m24442 is read back here; elements of the
			// m24428 call's result are handled by labels 2708 and 2707.
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2708, 2707, this, env, globals));
		}
		
		public Flowable RunStageThree(Environment env, Globals globals)
		{
			return new CartesianClosure(3, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable CrossStageThree(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124433))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2706, 2705, this, env, globals));
		}
		
		public Flowable RunStageOne(Environment env, Globals globals)
		{
			return new CartesianClosure(1, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable CrossStageOne(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24432))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2704, 2703, this, env, globals));
		}
		
		/// <summary>
		/// Even ids delegate to the next odd id, and odd ids run a Cross stage. Only the
		/// constructor sets it.
		/// </summary>
		private int closureid = 0;
		public CartesianClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable endresult = null;
			Flowable b = null;
			switch(closureid)
			{
				case 5:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = CrossStageFive(env.adjoin((Frame) b.getHead()), globals);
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
						endresult = CrossStageThree(env.adjoin((Frame) b.getHead()), globals);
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
						endresult = CrossStageOne(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 4:
					if(args == Compound.nil)
					{
						b = PairFrame.nil;
						endresult = RunStageFive(env.adjoin((Frame) b.getHead()), globals);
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
						endresult = RunStageThree(env.adjoin((Frame) b.getHead()), globals);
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
						endresult = RunStageOne(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
			}
			// Only a non-empty argument list reaches here. An exp equal to z125079 gives the empty
			// stream, a symbol exp is returned unchanged, and anything else, null included,
			// throws. An id outside 0–5 returns null.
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
