/*
 * Implements a closure atom whose apply dispatches on an integer id fixed at construction. Ids 0
 * to 3 each map to one helper that looks up the variable keyed by EmptyRecord.m1970 and applies it
 * to a two-element list. A call carrying arguments skips the helper and answers from the passed
 * expression instead.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures2 
{ 
    using Zenletia.Kablok.Runtime.evaluator.environments;
public class ArgumentPairClosure: ClosureAtom{ 
	/// <summary>
	/// Builds the list (Placeholder.z11971 Placeholder.m2184) by nesting cross calls with
	/// Compound.consFunc and ending at Compound.nil, then applies the looked-up value to it with a
	/// null expression.
	/// </summary>
	public Flowable EvaluateDeepPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2184.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateShallowPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2178.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateTailPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2174.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateHeadPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2170.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Any value outside 0 to 3 matches no case, so apply returns null without evaluating anything.
	/// </summary>
	private int closureid = 0;
	
	public ArgumentPairClosure(int cid, Environment env, Globals globals) : base(env)  {
							closureid = cid;
						
	}
	
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable tempFlow = null;
		Flowable flow = null;
		switch(closureid) {
			case 3:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						// The helper runs in the closure's environment extended by the Frame at
						// the head of PairFrame.nil.
						tempFlow = EvaluateDeepPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 2:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateShallowPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 1:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateTailPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 0:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateHeadPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			default:
				break;
		}
		// Taken when args were not nil: the marker EmptyRecord.m5848 yields the empty stream, a
		// SymbolAtom is returned as is, and anything else, null included, throws.
		if(flow == KStream.theEmptyStream)
			if( exp == EmptyRecord.m5848 )
				tempFlow =  KStream.theEmptyStream;
			else 
				if(exp is SymbolAtom)
					tempFlow =  exp;
				else 
					throw new UnknownErrorException( exp == null? "Out of the language" : exp.ToString());
		return tempFlow;

	}}
}
