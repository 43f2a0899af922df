/*
 * Provides a closure atom with four zero-argument behaviours selected by the id passed to its
 * constructor. For ids 0 to 3, apply extends its environment, calls the matching helper, and
 * returns what the variable named by EmptyRecord.m1970 yields when applied to a pair of
 * Placeholder values. Non-empty arguments route to a fallback on the expression.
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
public class ListBuildClosure: ClosureAtom{ 
	/// <summary>
	/// Every helper shares this shape and only the second list element changes, here giving
	/// (Placeholder.z11971 Placeholder.m2130).
	/// </summary>
	public Flowable EvaluateCrownPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2130.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateRampPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2124.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateSpanPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2120.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	
	public Flowable EvaluateArcPair(Environment env, Globals globals) {
		return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z11971.cross(Compound.consFunc, Placeholder.m2116.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Written only by the constructor and read only by apply's switch; 3 selects
	/// EvaluateCrownPair, 0 selects EvaluateArcPair.
	/// </summary>
	private int closureid = 0;
	
	public ListBuildClosure(int cid, Environment env, Globals globals) : base(env)  {
							closureid = cid;
						
	}
	
	/// <summary>
	/// Example: an id of 1 with args equal to Compound.nil evaluates EvaluateSpanPair and returns
	/// its result; with any other args it returns exp when exp is a SymbolAtom.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable tempFlow = null;
		Flowable flow = null;
		switch(closureid) {
			case 3:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateCrownPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 2:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateRampPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 1:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateSpanPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			case 0:
					if(args == Compound.nil)
					{
						flow = PairFrame.nil;
						tempFlow = EvaluateArcPair(env.adjoin((Frame)flow.getHead()),globals);		
					}
					else
						flow = KStream.theEmptyStream;
				break;
			default:
				break;
		}
		// exp is compared by reference with EmptyRecord.m5848; when exp is null the exception
		// message is the fixed text instead of exp.ToString().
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
