/*
 * Supplies a closure atom that, when applied to the empty argument list, runs the helper selected
 * by its constructor id. Every helper looks up the variable keyed by EmptyRecord.m1970 in an
 * environment extended by the PairFrame.nil head frame. It applies that value to a list pairing
 * Placeholder.z11971 with a per-helper Placeholder value.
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
public class TailPairClosure: ClosureAtom{ 
	/// <summary>
	/// Produces (Placeholder.z11971 Placeholder.m2148); the cross calls nest right to left, so
	/// Compound.nil ends the list.
	/// </summary>
	public Flowable EvaluateRootPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2148.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateBranchPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2142.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateTrunkPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2138.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateStemPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2134.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Defaults to 0, but the constructor overwrites it; ids outside 0 to 3 make apply return null.
	/// </summary>
	private int closureid = 0;
	
	public TailPairClosure(int cid, Environment env, Globals globals) : base(env)  {
							closureid = cid;
						
	}
	
	/// <summary>
	/// Example: id 3 with args equal to Compound.nil returns EvaluateRootPair's result; id 3 with
	/// args present and exp equal to EmptyRecord.m5848 returns the empty stream.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable tempFlow = null;
		Flowable flow = null;
		switch(closureid) {
			case 3:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateRootPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 2:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateBranchPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 1:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateTrunkPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 0:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateStemPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			default:
				break;
		}
		// Any non-nil args end here; a null exp throws with the message Out of the language.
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
