/*
 * A closure whose apply uses the id fixed at construction to pick one binding step and one body to
 * run. The binding step turns the arguments into a stream. If that stream is not empty, its head
 * is cast to a Frame and adjoined to the captured environment, and the body runs there. An empty
 * stream skips the body and falls back on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	public partial class ChainAtom:ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply. Ids outside 0 to 4 hit default, which leaves both results
		/// null, so apply returns null.
		/// </summary>
		private int closureid=0;
		
		public ChainAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret1_0=null, ret2_0=null;
			switch(closureid)
			{
				case 4:
					ret2_0 = SecondBindingFrame(args,env,globals);
					ret1_0 = ret2_0==KStream.theEmptyStream?null:ExecuteSequence(env.adjoin((Frame) ret2_0.getHead()),globals);
					break;
				case 3:
					ret2_0 = FirstBindingFrame(args,env,globals);
					ret1_0 = ret2_0==KStream.theEmptyStream?null:RunQuery(env.adjoin((Frame) ret2_0.getHead()),globals);
					break;
				case 2:
					ret2_0 = BuildArgumentFrame(args,env,globals);
					ret1_0 = ret2_0==KStream.theEmptyStream?null:DefineAndLookupForcedVariable(env.adjoin((Frame) ret2_0.getHead()),globals);
					break;
			case 1:
					ret2_0 = BindSingleArgument(args,env,globals);
					ret1_0 = ret2_0==KStream.theEmptyStream?null:Expand(env.adjoin((Frame) ret2_0.getHead()),globals);
					break;
			case 0:
					ret2_0 = BindFrameElement(args,env,globals);
					ret1_0 = ret2_0==KStream.theEmptyStream?null:ExpandEnvironment(env.adjoin((Frame) ret2_0.getHead()),globals);
					break;
				default:
						break;} 
			
			// Fallback for an empty binding stream: CallXOperator yields the empty stream, any
			// other symbol is returned as is, and anything else, including null, throws.
			if(ret2_0==KStream.theEmptyStream)
				if(exp == SymbolConstants.CallXOperator)
					ret1_0 = KStream.theEmptyStream;
				else 
					if(exp is SymbolAtom)
					ret1_0 = exp;
				else
					throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			return ret1_0;
		}
	}
}
