/*
 * Implements the two CrsSupport members as one closure class selected by id. Id 0 forwards two
 * arguments to CrsSupportAdd, and id 1 forwards no arguments to CrsSupportGetSupportClassName; in
 * both cases PThis is placed first in the argument list. apply follows the same bind, adjoin, call
 * and fallback pattern as the other closure atoms.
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
	public class PairOperationAtom:ClosureAtom
	{
		private int closureid = 0;
		public Flowable EvaluateNullary(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsSupportGetSupportClassName).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to NErr and the second to Flag. For (5
		/// x) the frame holds NErr=5 and Flag=x; any other length returns theEmptyStream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.NErr,(Flowable)exp.car));
				}
				exp = exp.cdr;
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.Flag,(Flowable)exp.car));
				}
				exp = exp.cdr;
				return finalframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateWrapPair(Environment env, Globals globals)
		{
			// Produces the three-element list PThis, NErr, Flag, ending in Compound.nil, and
			// applies CrsSupportAdd to it.
			return env.lookupVariable(SymbolNames.CrsSupportAdd).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.NErr).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.Flag).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil))), null, globals);
		}
		public PairOperationAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null, processresult=null;
			switch (closureid)
			{
				
				case 1: 
					if (args==(Compound.nil))
					{
						// The empty frame both adjoins an empty scope and keeps the fallback below
						// from firing.
						processresult=PairFrame.nil;
						result=EvaluateNullary(env.adjoin((Frame)(processresult.getHead())), globals);
					}
					else
						processresult=KStream.theEmptyStream;
					break;
				
				case 0: 
					processresult=BindPairArguments(args, env, globals);
					if (processresult!=KStream.theEmptyStream)
						result=EvaluateWrapPair(env.adjoin((Frame)(processresult.getHead())), globals);
					break;
				
			}
			// Handles arity mismatches, such as id 1 given arguments: the result is theEmptyStream
			// for CallXOperator, a symbol exp is returned unchanged, and anything else throws.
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
