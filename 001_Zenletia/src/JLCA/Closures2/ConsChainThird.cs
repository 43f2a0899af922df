/*
 * Implements a closure whose branch is fixed by a constructor id. On the nil argument list it
 * applies the callee symbol's value to the chain head term paired with one ThirdChain term. Ids 3,
 * 2, 1 and 0 choose the Last, Second, Third and Fourth term. Other argument lists are settled by
 * inspecting exp.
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
	
	
	public class ConsChainThird : ClosureAtom
	{
		/// <summary>
		/// Applies CalleeSymbol's binding in env to ChainHeadTerm consed onto ThirdChainLastTerm
		/// and Compound.nil, passing null for exp; the remaining Resolve methods differ only in
		/// that term.
		/// </summary>
		public Flowable ResolveLastArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.ThirdChainLastTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveSecondArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.ThirdChainSecondTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveThirdArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.ThirdChainThirdTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveFourthArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.ThirdChainFourthTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Picks the apply branch; only the constructor writes it.
		/// </summary>
		int closureid = 0;
		
		/// <summary>
		/// Only env is passed on to the base class; globals is dropped.
		/// </summary>
		public ConsChainThird(int cid, Environment env, Globals globals) : 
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
					// A non-nil argument list sets resultAux to the empty stream, leaving the
					// result to the check after the switch.
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						// The callee is looked up in env after adjoining the head of
						// PairFrame.nil.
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
				
				
				// An id outside 0–3 leaves both locals null, so null is returned and exp is never
				// checked.
				default: 
					break;
				
			}
			// Only for a non-nil argument list: the failure symbol returns the empty stream,
			// another symbol returns itself, and any other exp throws, with "Out of the language"
			// as the message for null.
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
