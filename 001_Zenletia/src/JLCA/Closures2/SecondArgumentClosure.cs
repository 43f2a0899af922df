/*
 * Defines a closure atom that evaluates one of four fixed applications, chosen by an integer id,
 * when invoked with no arguments. Each application fetches the value bound to EmptyRecord.m1970 in
 * an extended environment and applies it to a two-element list whose first element is
 * Placeholder.z11971. Invoked with arguments, it returns the empty stream or a symbol expression,
 * or throws.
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
public class SecondArgumentClosure: ClosureAtom{ 
	/// <summary>
	/// Builds (Placeholder.z11971 Placeholder.m2166) with cross and Compound.consFunc and passes
	/// null as the expression argument of apply.
	/// </summary>
	public Flowable EvaluateOuterPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2166.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateMiddlePair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2160.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateInnerPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2156.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateLeafPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2152.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	private int closureid = 0;
	
	/// <summary>
	/// Only the id and the environment handed to ClosureAtom are kept; apply later reads env from
	/// the base.
	/// </summary>
	public SecondArgumentClosure(int cid, Environment env, Globals globals) : base(env)  {
							closureid = cid;
						
	}
	
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable tempFlow = null;
		Flowable flow = null;
		// Ids 3, 2, 1 and 0 pick the Outer, Middle, Inner and Leaf helpers; the nil-argument test
		// is made separately inside each case.
		switch(closureid) {
			case 3:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateOuterPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 2:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateMiddlePair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 1:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateInnerPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 0:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateLeafPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			default:
				break;
		}
		// Fallback: EmptyRecord.m5848 maps to KStream.theEmptyStream, a SymbolAtom passes through,
		// and any other exp raises UnknownErrorException carrying exp's text.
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
