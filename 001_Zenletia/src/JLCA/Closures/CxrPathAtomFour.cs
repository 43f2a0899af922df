/*
 * Bundles four zero-argument name and modifier accessors into one closure type and chooses among
 * them by the id fixed at construction. apply checks that the call has no arguments and extends
 * the captured environment with the head of PairFrame.nil. It then hands control to the matching
 * RunStep method. That method calls a function looked up by name with a list built from the PThis
 * value. Calls that pass arguments skip the accessor and are resolved through exp instead.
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
	public class CxrPathAtomFour : ClosureAtom
	{
		/// <summary>
		/// The CAbstract function is resolved through env on every call rather than captured, and
		/// it receives a null exp.
		/// </summary>
		public Flowable  RunStepThirteen (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractGetPath).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepFourteen (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractGetCompleteName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepFifteen (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractGetSecondName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		public Flowable  RunStepSixteen (Environment env, Globals globals) => 		env.lookupVariable(SymbolNames.CAbstractGetModifiersString).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil),null, globals);
		/// <summary>
		/// Selects the case in apply. Ids 0–3 map, in order, to modifiers string, second name,
		/// complete name and path.
		/// </summary>
		private int closureid = 0;
		public CxrPathAtomFour (int cid, Environment env, Globals globals) : base(env) => closureid = cid;
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable rslt = null;
			Flowable unif = null;
			switch(closureid){
				case 3:
					// Only an empty argument list is accepted. unif is then set to something other
					// than the empty stream, so the check after the switch is skipped.
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepThirteen(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				// With any arguments, unif becomes the empty stream, which sends control to the
				// fallback based on exp.
				unif = KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepFourteen(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepFifteen(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil){
						unif = PairFrame.nil;
						rslt = RunStepSixteen(env.adjoin((Frame)unif.getHead()), globals);
						break;
					} else { 
					}
				unif = KStream.theEmptyStream;
					break;
			}
			// For example, exp equal to CallXOperator yields the empty stream, and any other
			// SymbolAtom is returned unchanged.
			if(unif == KStream.theEmptyStream){
				if(exp == SymbolNames.CallXOperator){
					rslt = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					rslt = exp;
				} else {
					// Any other exp, including null, ends in an UnknownErrorException.
					throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
				}
			 }
			// rslt stays null if closureid is outside 0–3, because no case matches and unif
			// remains null.
			return rslt;
		}
	}
}
