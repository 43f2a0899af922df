/*
 * Provides a closure atom with four branches selected by a constructor id from 0 to 3. Without
 * arguments, apply adjoins the head of PairFrame.nil to the captured environment. It then calls
 * the chainD helper for that id, which applies the EmptyRecord.proc_apply procedure to
 * secondaryProcedure and a chainArgumentD value. With arguments, the closure symbol maps to the
 * empty stream, other symbols pass through, and every other exp throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.JLCA.Closures2
{
	public class PairChainAtomD : ClosureAtom
	{
		/// <summary>
		/// Only the chainArgumentD placeholder changes among the four chainD helpers; each passes
		/// secondaryProcedure first and null as exp to the looked-up procedure.
		/// </summary>
		public Flowable EvaluateThirdChainD(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentD3.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateSecondChainD(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentD2.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateFirstChainD(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentD1.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateZeroChainD(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentD0.cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Fixed once by the constructor; 0 to 3 pick Zero through Third, while other values fall
		/// through the switch and leave apply returning null.
		/// </summary>
		private int closureid = 0;
		public PairChainAtomD(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable letVarCompound = null;
			Flowable letResult = null;
			switch (closureid)
			{
				
				case 0: 
					// Compared by reference with Compound.nil, so any non-nil list, whatever its
					// length, takes the else branch and runs no chain.
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateZeroChainD(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateFirstChainD(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateSecondChainD(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 3: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateThirdChainD(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				}
			// Example: a closure with id 2 called with one argument and a SymbolAtom exp returns
			// that exp; the same call with an exp that is not a symbol throws
			// UnknownErrorException.
			if (letVarCompound == KStream.theEmptyStream)
			{
				if (exp == EmptyRecord.closuresymbol)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					return exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp + "");
			}
			// Holds the chain result whenever args was Compound.nil and the id was 0 to 3.
			return letResult;
		}
	}
}
