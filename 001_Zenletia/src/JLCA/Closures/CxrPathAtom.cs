/*
 * Exposes four zero-argument accessors on a node object through one closure class, and the id
 * given at construction picks which accessor apply runs. Each RunStep method looks up a named
 * function in the environment. It applies that function to an argument list built from the value
 * bound to PThis, so PThis must be visible in that environment. apply does this only when it is
 * called with no arguments. Otherwise it falls back on exp: it returns the empty stream or exp
 * itself, or it throws.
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
	public class CxrPathAtom : ClosureAtom
	{
		/// <summary>
		/// The callee is looked up when the step runs, so whatever CObjectNodeGetType is bound to
		/// in env at that moment is what gets called. exp is passed to it as null.
		/// </summary>
		public Flowable  RunStepOne (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CObjectNodeGetType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepTwo (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CObjectNodeGetPath).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepThree (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CObjectNodeGetClassPackage).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepFour (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CObjectNodeGetCompleteName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		/// <summary>
		/// TypeDefinitionAtom passes ids 0–3: 0 for complete name, 1 for class package, 2 for path
		/// and 3 for type. This runs in reverse of the RunStep numbering.
		/// </summary>
		private int closureid = 0;
		public CxrPathAtom (int cid, Environment env, Globals globals) : base(env) => closureid = cid;
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable rslt = null;
			Flowable unif = null;
			switch(closureid){
				case 3:
					// Compound.nil means zero arguments. Setting unif to PairFrame.nil, not the
					// empty stream, keeps the fallback after the switch from running.
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepOne(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				// Any argument, for example (x), leaves unif as the empty stream and sends control
				// to the fallback.
				unif = KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepTwo(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepThree(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepFour(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
			}
			if(unif == KStream.theEmptyStream){
				if(exp == SymbolNames.CallXOperator){
					rslt = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					rslt = exp;
				} else {
					// Reached when exp is neither the call operator nor a symbol. A null exp gives
					// the fixed message instead of ToString.
					throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
				}
			 }
			// An id outside 0–3 matches no case, so unif stays null and the result is null.
			return rslt;
		}
	}
}
