/*
 * Implements four zero-argument queries on an abstract node as one closure class keyed by an
 * integer id. apply runs the query for its id only when args is Compound.nil. In that case it
 * adjoins the head of PairFrame.nil to the captured environment and calls the RunStep method. That
 * method applies the looked-up function to a list made from PThis. Any other call is answered from
 * exp alone.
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
	public class CxrPathAtomThree : ClosureAtom
	{
		/// <summary>
		/// Builds the argument list with cross over Compound.consFunc and Compound.nil, so the
		/// callee's arguments come from the PThis value. exp is passed as null.
		/// </summary>
		public Flowable  RunStepNine (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractIsJsp).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepTen (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractIsStatic).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepEleven (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractGetClassType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepTwelve (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractGetType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		/// <summary>
		/// Case 3 runs RunStepNine, 2 runs RunStepTen, 1 runs RunStepEleven and 0 runs
		/// RunStepTwelve.
		/// </summary>
		private int closureid = 0;
		public CxrPathAtomThree (int cid, Environment env, Globals globals) : base(env) => closureid = cid;
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable rslt = null;
			Flowable unif = null;
			switch(closureid){
				case 3:
					// An empty argument list is the only match. Setting unif to PairFrame.nil also
					// serves as the success marker for the test after the switch.
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepNine(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				// A non-empty args produces no frame, so unif is set to the empty stream.
				unif = KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepTen(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepEleven(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepTwelve(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
			}
			// Only a failed match reaches here, and exp decides the result.
			if(unif == KStream.theEmptyStream){
				if(exp == SymbolNames.CallXOperator){
					rslt = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					rslt = exp;
				} else {
					// exp is neither the call operator nor a symbol, so the call cannot be
					// resolved. A null exp gets a fixed message.
					throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
				}
			 }
			// Null when no case matched the id.
			return rslt;
		}
	}
}
