/*
 * Gives a closure four zero-argument branches, chosen by the id passed to the constructor. Each
 * branch applies the procedure bound to EmptyRecord.proc_apply in the captured environment, after
 * that environment is extended with the head of PairFrame.nil. The chainB helpers pair a procedure
 * with a chainArgumentB value. Only Third uses primaryProcedure; Zero, First and Second use
 * secondaryProcedure. If arguments are supplied, the result comes from exp instead of from a
 * chain.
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
	public class PairChainAtomB : ClosureAtom
	{
		/// <summary>
		/// The procedure placed at the head of this list is primaryProcedure, unlike the other
		/// three chainB helpers below.
		/// </summary>
		public Flowable EvaluateThirdChainB(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.primaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentB3.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateSecondChainB(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentB2.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateFirstChainB(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentB1.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateZeroChainB(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentB0.cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Id 0 maps to Zero, 1 to First, 2 to Second and 3 to Third; an id outside 0 to 3 matches
		/// no case, and apply then returns null.
		/// </summary>
		private int closureid = 0;
		public PairChainAtomB(int cid, Environment env, Globals globals) : base(env)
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
					// Only an empty argument list runs a chain; any non-nil args marks the call
					// with the empty stream for the exp checks after the switch.
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateZeroChainB(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateFirstChainB(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateSecondChainB(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 3: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateThirdChainB(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				}
			// Example: with args non-nil and exp equal to EmptyRecord.closuresymbol, the call
			// yields KStream.theEmptyStream; a different SymbolAtom comes back itself; a null exp
			// throws with the text "Out of the language".
			if (letVarCompound == KStream.theEmptyStream)
			{
				if (exp == EmptyRecord.closuresymbol)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					return exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp + "");
			}
			return letResult;
		}
	}
}
