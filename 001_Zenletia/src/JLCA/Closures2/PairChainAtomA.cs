/*
 * Builds a closure whose branch is fixed by an integer id given to the constructor, from 0 to 3.
 * Calling apply with no arguments extends the captured environment with the head of PairFrame.nil
 * and runs the matching ChainA helper. That helper looks up EmptyRecord.proc_apply in the extended
 * environment and applies it to primaryProcedure paired with one of four chainArgumentA values.
 * Calling it with arguments runs no chain, and exp alone decides the result.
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
	public class PairChainAtomA : ClosureAtom
	{
		/// <summary>
		/// The four ChainA helpers differ only in which Placeholder.chainArgumentA value follows
		/// primaryProcedure in the list built by cross with Compound.consFunc and closed by
		/// Compound.nil; null is passed as exp to the looked-up procedure.
		/// </summary>
		public Flowable EvaluateThirdChainA(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.primaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentA3.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateSecondChainA(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.primaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentA2.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateFirstChainA(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.primaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentA1.cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable EvaluateZeroChainA(Environment env, Globals globals) => env.lookupVariable(EmptyRecord.proc_apply).apply(Placeholder.primaryProcedure.cross(Compound.consFunc, Placeholder.chainArgumentA0.cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Read only by the switch in apply: 0 runs Zero, 1 First, 2 Second and 3 Third; any other
		/// id leaves both locals null, so apply returns null.
		/// </summary>
		private int closureid = 0;
		public PairChainAtomA(int cid, Environment env, Globals globals) : base(env)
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
					if (args == Compound.nil)
					{
						// Setting this to PairFrame.nil rather than the empty stream is what lets
						// the check after the switch pass letResult through.
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateZeroChainA(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateFirstChainA(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateSecondChainA(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				
				case 3: 
					if (args == Compound.nil)
					{
						letVarCompound = PairFrame.nil;
						letResult = this.EvaluateThirdChainA(env.adjoin((Frame) letVarCompound.getHead()), globals);
					}
					else
						letVarCompound = KStream.theEmptyStream;
					break;
				}
			// Holds only when args was not Compound.nil: the closure symbol gives the empty
			// stream, any other SymbolAtom is returned unchanged, and anything else, null
			// included, raises UnknownErrorException.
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
