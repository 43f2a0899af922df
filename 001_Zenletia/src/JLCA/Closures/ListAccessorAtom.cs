/*
 * Implements four forwarding members of CrsMigrationLog as one closure class whose id chooses the
 * behaviour. apply checks the argument count for that id and binds any single argument in a fresh
 * frame. It adjoins that frame to the closure's environment and calls the matching CrsMigrationLog
 * function with PThis placed before the arguments. On an arity mismatch, a shared fallback yields
 * theEmptyStream, returns a symbol unchanged, or throws.
 */
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures
{
	public class ListAccessorAtom:ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply and is fixed at construction; the declaring type uses ids 0 to
		/// 3.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Builds the list PThis, BMode by chaining cross with Compound.consFunc and ending in
		/// Compound.nil, then applies CrsMigrationLogSetDesignTimeModeFlag to it. BMode comes from
		/// the frame made by BindSingleArgument, while PThis must resolve from the closure's own
		/// environment.
		/// </summary>
		public Flowable EvaluateSingleArgCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogSetDesignTimeModeFlag).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.BMode).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), null, globals);
		}
		public Flowable EvaluateNullaryCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogGetCurrentObjectType).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument: (x) binds BMode to x, while () or (x y) yield
		/// theEmptyStream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.BMode,(Flowable)exp.car));
					return finalframe;
				}
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateWrappedCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogSetCurrentPme).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzPme).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), null, globals);
		}
		public Flowable EvaluateNoArgCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogGetCurrentPme).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// Same one-argument rule as BindSingleArgument, but binds SzPme for EvaluateWrappedCall.
		/// </summary>
		public Flowable BindPmeArgument(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzPme,(Flowable)exp.car));
					return finalframe;
				}
			}
			return KStream.theEmptyStream;
		}
		public ListAccessorAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null, processresult=null;
			switch (closureid)
			{
				
				case 3: 
					processresult=BindSingleArgument(args, env, globals);
					if (processresult!=KStream.theEmptyStream)
						result=EvaluateSingleArgCall(env.adjoin((Frame)(processresult.getHead())), globals);
					break;
				
				// Zero-argument ids use the empty frame directly. This also keeps processresult
				// from being theEmptyStream, so the fallback below is skipped.
				case 2: 
					if (args==(Compound.nil))
					{
						processresult=PairFrame.nil;
						result=EvaluateNoArgCall(env.adjoin((Frame)(processresult.getHead())), globals);
					}
					else
						processresult=KStream.theEmptyStream;
					break;
				
				case 1: 
					processresult=BindPmeArgument(args, env, globals);
					if (processresult!=KStream.theEmptyStream)
						result=EvaluateWrappedCall(env.adjoin((Frame)(processresult.getHead())), globals);
					break;
				
				case 0: 
					if (args==(Compound.nil))
					{
						processresult=PairFrame.nil;
						result=EvaluateNullaryCall(env.adjoin((Frame)(processresult.getHead())), globals);
					}
					else
						processresult=KStream.theEmptyStream;
					break;
				
			}
			// Reached on an arity mismatch, for example id 2 called with one argument. The result
			// is theEmptyStream if exp is CallXOperator, exp itself if it is any other symbol, and
			// otherwise an UnknownErrorException. An id outside 0 to 3 matches no case, leaving
			// result null.
			if (processresult==KStream.theEmptyStream)
				if (exp==SymbolNames.CallXOperator)
					result=KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result=exp;
				else throw new UnknownErrorException((exp == null) ? "Out of the language":exp.ToString());
			return result;
		}
	}
}
