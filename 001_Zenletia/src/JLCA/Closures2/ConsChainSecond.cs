/*
 * Implements a closure whose behavior is chosen by an id at construction time. Given the nil
 * argument list, it applies the callee symbol's binding to the chain head term paired with one
 * SecondChain term. Ids 3, 2, 1 and 0 map to the Last, Second, Third and Fourth term. A non-nil
 * argument list instead resolves through exp.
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
	
	
	public class ConsChainSecond : ClosureAtom
	{
		/// <summary>
		/// Applies the value bound to CalleeSymbol in env to ChainHeadTerm consed onto
		/// SecondChainLastTerm and Compound.nil, with a null exp; the other three Resolve methods
		/// change only the second term.
		/// </summary>
		public Flowable ResolveLastArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.SecondChainLastTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveSecondArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.SecondChainSecondTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveThirdArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.SecondChainThirdTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveFourthArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.SecondChainFourthTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Selects the branch in apply; assigned only by the constructor.
		/// </summary>
		int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; env goes to the base class.
		/// </summary>
		public ConsChainSecond(int cid, Environment env, Globals globals) : 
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
					// For a non-nil argument list resultAux becomes the empty stream, and the
					// final check decides the result.
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						// Lookup happens in the environment produced by adjoining the head of
						// PairFrame.nil to env.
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
				
				
				// Ids outside 0–3 assign nothing, so the exp check is skipped and the method
				// returns null.
				default: 
					break;
				
			}
			// Applies only after a non-nil argument list: the failure symbol maps to the empty
			// stream, any other symbol passes through, and anything else throws, with "Out of the
			// language" when exp is null.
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
