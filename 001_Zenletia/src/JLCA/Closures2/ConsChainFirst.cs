/*
 * Implements a closure whose branch is fixed by an id given at construction. Called with the nil
 * argument list, it looks up the callee symbol and applies it to the chain head term paired with
 * one FirstChain term. Ids 3, 2, 1 and 0 pick the Last, Second, Third and Fourth term. Any other
 * argument list defers to a check on exp.
 */
namespace Zenletia.JLCA.Closures2
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	
	public class ConsChainFirst : ClosureAtom
	{
		/// <summary>
		/// Applies whatever CalleeSymbol is bound to in env to ChainHeadTerm consed onto
		/// FirstChainLastTerm and Compound.nil, passing null as exp; the other Resolve methods
		/// differ only in that second term.
		/// </summary>
		public Flowable ResolveLastArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FirstChainLastTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveSecondArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FirstChainSecondTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveThirdArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FirstChainThirdTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveFourthArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FirstChainFourthTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Chooses the apply branch; written only by the constructor.
		/// </summary>
		int closureid = 0;
		
		public ConsChainFirst(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable resultAux = null;
			switch (closureid)
			{
				
				case 3: 
					// A non-nil argument list sets resultAux to the empty stream, so the result is
					// settled after the switch.
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						// The lookup runs in the environment returned by adjoining the head of
						// PairFrame.nil, not in env itself.
						result = ResolveLastArg(env.adjoin(resultAux.getHead()), globals);
					}
					else
						resultAux = KStream.theEmptyStream;
					break;
				
				
				case 2: 
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						result = ResolveSecondArg(env.adjoin(resultAux.getHead()), globals);
					}
					else
						resultAux = KStream.theEmptyStream;
					break;
				
				
				case 1: 
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						result = ResolveThirdArg(env.adjoin(resultAux.getHead()), globals);
					}
					else
						resultAux = KStream.theEmptyStream;
					break;
				
				
				case 0: 
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						result = ResolveFourthArg(env.adjoin(resultAux.getHead()), globals);
					}
					else
						resultAux = KStream.theEmptyStream;
					break;
				
				
				// An id outside 0–3 leaves both locals null, so the final check is skipped and
				// null is returned.
				default: 
					break;
				
			}
			// Reached only for a non-nil argument list: the failure symbol yields the empty
			// stream, another symbol is returned as is, and anything else throws, with "Out of the
			// language" as the message when exp is null.
			if (resultAux == KStream.theEmptyStream)
				if (exp == EmptyRecord.FailureSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
