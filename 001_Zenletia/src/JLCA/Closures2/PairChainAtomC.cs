/*
 * Acts as a four-way closure keyed by the id given at construction. A call with an empty argument
 * list extends the captured environment with the head of PairFrame.nil and invokes the procedure
 * bound to EmptyRecord.proc_apply there. That procedure receives secondaryProcedure followed by
 * one of the chainArgumentC values, and every chainC helper uses secondaryProcedure. A call with
 * arguments skips the chain and returns or rejects exp.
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
	public class PairChainAtomC : ClosureAtom
	{
		/// <summary>
		/// Builds the list by cross with Compound.consFunc, ending in Compound.nil, so
		/// secondaryProcedure comes first and chainArgumentC3 second; null goes in as exp.
		/// </summary>
		public Flowable EvaluateThirdChainC(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentC3.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateSecondChainC(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentC2.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateFirstChainC(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentC1.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateZeroChainC(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.secondaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentC0.cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Selects the chain in apply, from Zero for 0 to Third for 3; ids outside that range make
		/// apply return null because no case sets either local.
		/// </summary>
		private int closureid = 0;
		public PairChainAtomC(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// The result is whatever the proc_apply procedure returns for an empty argument list; for
		/// non-empty args, exp decides the outcome.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable letVarCompound = null;
			Flowable letResult = null;
			switch (closureid)
			{
				
				case 0: 
					if (args == Compound.nil)
					{
						// The head of PairFrame.nil is cast to Frame and adjoined, so the helper
						// runs in env extended by that frame rather than in env itself.
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateZeroChainC(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateFirstChainC(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateSecondChainC(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 3: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateThirdChainC(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				}
			// Checked by reference against the marker set for non-nil args; a SymbolAtom exp other
			// than the closure symbol is handed back unchanged, and a non-symbol throws
			// UnknownErrorException carrying its text.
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
