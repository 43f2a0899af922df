/*
 * Runs the zero-argument bodies of one closure family, choosing the body by the id fixed at
 * construction. Ids 0 and 2 read a slot lazily: an IsNull test on the slot's value (Type, or
 * Handle copied into Temp) goes through ifinternalfunction to ifmethod. That label either returns
 * the stored value or computes it with CalcType or CalcHandle and stores it with setVariable. Id 1
 * forwards to a fresh id-2 closure, id 3 calls DollarNullType, and non-empty arguments fall back
 * on exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	public class PairListClosure:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the conditionals built below: 1969 and 1970 belong to the Handle test,
		/// 1967 and 1968 to the Type test; an unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				case 1969: 
					result = env.lookupVariable(SymbolNames.Temp);
					break;
				
				case 1970: 
					result = env.setVariable(SymbolNames.Handle, env.lookupVariable(SymbolNames.CalcHandle).apply(Compound.nil, null, globals));
					break;
				
				case 1967: 
					result = env.lookupVariable(SymbolNames.Type);
					break;
				
				case 1968: 
					result = env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.CalcType).apply(Compound.nil, null, globals));
					break;
				}
			
			return result;
		}
		
		public Flowable InvokeNullFrame(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.DollarNullType).apply(Compound.nil, null, globals);
		}
		
		public Flowable EvaluateEmptyList(Environment env, Globals globals)
		{
			return new PairListClosure(2, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable CollectEnumeratedPairs(Environment env, Globals globals)
		{
			// Temp is bound in the fresh scope apply made and forced at once, so the value tested
			// and returned by label 1969 is what Handle held before any recompute.
			env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.Handle)).forceAllSolutions();
			
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1970, 1969, this, env, globals));
		}
		
		public Flowable EnumeratePairsFlat(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1968, 1967, this, env, globals));
		}
		
		private int closureid = 0;
		
		public PairListClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tem = null;
			switch (closureid)
			{
				
				case 2:
					// Every id takes no arguments: only the empty list adjoins a scope with an
					// empty frame and runs the body; anything else marks tem as the empty stream
					// for the fallback below.
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.CollectEnumeratedPairs(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 3:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.InvokeNullFrame(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 1:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.EvaluateEmptyList(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 0:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.EnumeratePairsFlat(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				}
			// A rejected call is resolved from exp: the CallXOperator marker yields the empty
			// stream, another symbol is returned as is, and anything else, null included, throws
			// UnknownErrorException. An id outside 0 to 3 leaves tem null and returns null.
			if (tem == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((System.Object) exp == null)?"Out of the language":exp.ToString());
			
			return result;
		}
	}
}
