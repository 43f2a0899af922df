/*
 * Routes a one-argument call, by an id fixed at construction, to one of four procedures found in
 * the captured environment, each receiving PThis and the argument. apply matches the argument
 * list, adjoins the resulting one-binding frame to the environment, and runs the paired Apply
 * method in that extended environment. Id 3 binds the argument as VarName and ids 0 to 2 bind it
 * as PHandle, and each Apply method reads back the symbol its Bind method wrote. Argument lists of
 * any other length fall back to returning exp, the empty stream or an UnknownErrorException,
 * depending on exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures
{
	public class PairOperatorAtom:ClosureAtom
	{
		/// <summary>
		/// Maps 3 to the Leading pair, 2 to Trailing, 1 to Second and 0 to First.
		/// </summary>
		private System.Int32 closureid = 0;
		
		public PairOperatorAtom(System.Int32 cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable temp = null;
			switch(closureid)
			{
				case 3: 
					// The cast on getHead runs only after the empty-stream check, so a failed
					// match never reaches it.
					temp = BindLeadingOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyLeadingPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 2: 
					temp = BindTrailingOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyTrailingPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 1: 
					temp = BindSecondOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplySecondPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 0: 
					temp = BindFirstOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyFirstPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
			}
			// The else branches belong to the inner exp test, so a failed match returns the empty
			// stream for CallXOperator, exp itself for another SymbolAtom, and throws for anything
			// else, null included.
			if (temp == KStream.theEmptyStream)if (exp == SymbolNames.CallXOperator) res = KStream.theEmptyStream;
			else if (exp is SymbolAtom) res = exp;
			else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return res;
		}
		/// <summary>
		/// Only a list of exactly one element binds: (v) becomes VarName bound to v, while () or (v
		/// w) return KStream.theEmptyStream.
		/// </summary>
		public Flowable BindLeadingOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.VarName, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls CSymbolTableManagerIsInScope with the list (PThis value, VarName value) and a null
		/// exp.
		/// </summary>
		public Flowable ApplyLeadingPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerIsInScope).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VarName).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the single element to PHandle; BindSecondOperand and BindFirstOperand do the same,
		/// so ids 0 to 2 accept identical arguments.
		/// </summary>
		public Flowable BindTrailingOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.PHandle, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable ApplyTrailingPair(Environment env, Globals globals)
		{
			// Passes (PThis, PHandle) to CSymbolTableManagerIsOverloads.
			return env.lookupVariable(SymbolNames.CSymbolTableManagerIsOverloads).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PHandle).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindSecondOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.PHandle, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable ApplySecondPair(Environment env, Globals globals)
		{
			// Passes (PThis, PHandle) to CSymbolTableManagerIsOverrided.
			return env.lookupVariable(SymbolNames.CSymbolTableManagerIsOverrided).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PHandle).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.PHandle, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable ApplyFirstPair(Environment env, Globals globals)
		{
			// Passes (PThis, PHandle) to CSymbolTableManagerGetSuperMemberName.
			return env.lookupVariable(SymbolNames.CSymbolTableManagerGetSuperMemberName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PHandle).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
	}
}
