/*
 * Runs the getter bodies that RecordTypeConstructor binds as GetExpType (id 0), GetHandle (id 1)
 * and GetCompleteName (id 3). Each getter fills its slot on demand: an IsNull test on the slot's
 * current value passes through ifinternalfunction to ifmethod, whose label either returns the
 * stored value or computes it and stores it with setVariable. Ids 1 and 3 create and apply a fresh
 * id-2 or id-4 closure, so the test runs in a nested scope with its own Temp. Non-empty arguments
 * fall back on exp.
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
	public class SequenceClosure:ClosureAtom
	{
		/// <summary>
		/// Label pairs: 1971 and 1972 serve the Type test, 1973 and 1974 the Handle test, 1975 and
		/// 1976 the CompleteName test; the odd label returns the stored value, the even one
		/// recomputes and stores it.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				case 1975: 
					result = env.lookupVariable(SymbolNames.Temp);
					break;
				
				case 1976: 
					// CompleteName derives from the handle: GetHandle is applied first, which may
					// itself compute and store Handle, and its value, wrapped by cross into a
					// one-element argument list, is passed to StGetCompleteName.
					result = env.setVariable(SymbolNames.CompleteName, env.lookupVariable(SymbolNames.StGetCompleteName).apply(env.lookupVariable(SymbolNames.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				
				case 1973: 
					result = env.lookupVariable(SymbolNames.Temp);
					break;
				
				case 1974: 
					result = env.setVariable(SymbolNames.Handle, env.lookupVariable(SymbolNames.CalcHandle).apply(Compound.nil, null, globals));
					break;
				
				case 1971: 
					result = env.lookupVariable(SymbolNames.Type);
					break;
				
				case 1972: 
					result = env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.CalcType).apply(Compound.nil, null, globals));
					break;
				}
			
			return result;
		}
		
		public Flowable EvaluateReversedPairs(Environment env, Globals globals)
		{
			return new SequenceClosure(4, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable ProcessReversedPairs(Environment env, Globals globals)
		{
			// Temp snapshots CompleteName in this call's own scope and is forced so it is bound
			// before IsNull reads it and before label 1975 returns it.
			env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.CompleteName)).forceAllSolutions();
			
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1976, 1975, this, env, globals));
		}
		
		public Flowable EvaluateCollectedPairs(Environment env, Globals globals)
		{
			return new SequenceClosure(2, env, globals).apply(Compound.nil, null, globals);
		}
		
		public Flowable ProcessCollectedPairs(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.Handle)).forceAllSolutions();
			
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1974, 1973, this, env, globals));
		}
		
		public Flowable EvaluateFlatPairs(Environment env, Globals globals)
		{
			// Unlike the other two getters, no Temp copy is made; label 1971 reads Type directly.
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1972, 1971, this, env, globals));
		}
		
		private int closureid = 0;
		
		public SequenceClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tem = null;
			switch (closureid)
			{
				
				case 4:
					// Each id requires the empty argument list; only then is a scope with an empty
					// frame adjoined and the body run.
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ProcessReversedPairs(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 2:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ProcessCollectedPairs(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 3:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.EvaluateReversedPairs(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 1:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.EvaluateCollectedPairs(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				
				case 0:
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						tem = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.EvaluateFlatPairs(env.adjoin(tem.getHead()), globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				
				}
			// A rejected call is resolved from exp: the CallXOperator marker gives the empty
			// stream, another symbol is returned itself, and anything else, null included, throws
			// UnknownErrorException.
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
