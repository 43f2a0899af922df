/*
 * Implements a closure whose branch is set by an id passed to the constructor. With the nil
 * argument list, it applies the value bound to the callee symbol to the chain head term paired
 * with one FourthChain term. Ids 3, 2, 1 and 0 select the Last, Second, Third and Fourth term.
 * Otherwise the outcome depends only on exp.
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
	
	
	public class ConsChainFourth : ClosureAtom
	{
		/// <summary>
		/// Looks up CalleeSymbol in env and applies it, with exp null, to ChainHeadTerm consed onto
		/// FourthChainLastTerm and Compound.nil; the sibling Resolve methods swap only the second
		/// term.
		/// </summary>
		public Flowable ResolveLastArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FourthChainLastTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveSecondArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FourthChainSecondTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveThirdArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FourthChainThirdTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ResolveFourthArg(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.CalleeSymbol).apply(Placeholder.ChainHeadTerm.cross(Compound.consFunc, Placeholder.FourthChainFourthTerm.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Branch selector for apply; set once in the constructor.
		/// </summary>
		int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class; globals is not kept.
		/// </summary>
		public ConsChainFourth(int cid, Environment env, Globals globals) : 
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
					// Any argument list other than nil marks resultAux as the empty stream and
					// leaves result unset until after the switch.
					if (args == Compound.nil)
					{
						resultAux = PairFrame.nil;
						// The callee is resolved in env extended by adjoining the head of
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
				
				
				// With an id outside 0–3 neither local is assigned, so apply returns null without
				// reaching the exp check.
				default: 
					break;
				
			}
			// Runs only when the argument list was not nil: the failure symbol gives the empty
			// stream, any other SymbolAtom is echoed back, and every other exp throws, using "Out
			// of the language" for null.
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
