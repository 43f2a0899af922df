/*
 * Answers four yes/no style questions about an abstract node through a single closure class whose
 * id picks the question. A call with no arguments extends the captured environment with the head
 * of PairFrame.nil. It then runs the RunStep method for that id, which applies a function looked
 * up by name to a list built from the PThis value. A call with arguments never reaches a RunStep
 * method and instead resolves from exp or throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	public class CxrPathAtomTwo : ClosureAtom
	{
		/// <summary>
		/// Every step reads PThis from env, so the environment must already bind it. exp reaches
		/// the callee as null.
		/// </summary>
		public Flowable  RunStepFive (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractIsActiveX).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepSix (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractIsFromUser).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepSeven (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractIsInInterface).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepEight (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractIsFinal).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		/// <summary>
		/// Set once in the constructor. Case 3 maps to RunStepFive down to case 0 mapping to
		/// RunStepEight.
		/// </summary>
		private int closureid = 0;
		public CxrPathAtomTwo (int cid, Environment env, Globals globals) : base(env) => closureid = cid;
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable rslt = null;
			Flowable unif = null;
			switch(closureid){
				case 3:
					// The empty list is the only accepted argument shape. A non-empty-stream unif
					// marks success so the fallback is not run.
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepFive(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				// Reached only when args holds something. The empty stream flags the failed match
				// for the code after the switch.
				unif = KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepSix(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepSeven(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepEight(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
			}
			// Fallback order: CallXOperator gives the empty stream, then any SymbolAtom is
			// returned as is.
			if(unif == KStream.theEmptyStream){
				if(exp == SymbolNames.CallXOperator){
					rslt = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					rslt = exp;
				} else {
					// Any other exp throws. The message is "Out of the language" when exp is null.
					throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
				}
			 }
			// Returns null when the id is outside 0–3 because unif was never set.
			return rslt;
		}
	}
}
