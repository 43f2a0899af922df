/*
 * Models a closure that takes no parameters and has four branches selected by an id fixed when it
 * is built. Given an empty argument list, apply adjoins the head of PairFrame.nil to the captured
 * environment and calls one ConsArguments method. That method applies the procedure bound to
 * EmptyRecord.TargetProcedure there to Placeholder.CommonPrefix and one numbered placeholder. If
 * arguments are passed, no call is made and the outcome follows exp.
 */
using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;namespace Zenletia.JLCA.Closures2 {

/// <summary>
/// Summary description for AtomClosure handler class
/// (PathClosureTwo) object defined for compilation
/// </summary>
public class PathClosureTwo:ClosureAtom
{
	#region fields
	/// <summary>
	/// Maps ids 3, 2, 1 and 0 to ConsArgumentsFifth, Sixth, Seventh and Eighth, in that order.
	/// </summary>
	private int closureid = 0;
    #endregion
	#region PathClosureTwo constructor
	/// <summary>
	/// env goes to the ClosureAtom base and returns as this.env when apply extends it.
	/// </summary>
	public PathClosureTwo(int cid,Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	#endregion PathClosureTwo constructor
	#region method apply
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable toco=null;
		Flowable epi=null;
		// An id outside 0 to 3 selects no branch, so both locals stay null and the method returns
		// null.
		switch(this.closureid)
		{
						case 3:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsFifth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 2:
				if (args == Compound.nil)
				{
					// epi gets PairFrame.nil before adjoin reads its head; this also keeps the
					// check after the switch from running. Example: closureid 2 runs
					// ConsArgumentsSixth.
					epi = PairFrame.nil;
					toco = ConsArgumentsSixth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 1:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsSeventh(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 0:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsEighth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
				}
		// True only when args was not nil. EndMarker yields the empty stream, a SymbolAtom is
		// returned unchanged, and any other exp, or null, throws UnknownErrorException.
		if(epi == KStream.theEmptyStream)
			if(exp == EmptyRecord.EndMarker)
				toco = KStream.theEmptyStream;
			else if(exp is SymbolAtom)
				toco = exp;
			else
				throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
		return toco;
	}
	#endregion method apply
	#region method ConsArgumentsFifth
	public Flowable ConsArgumentsFifth(Environment env, Globals globals)
	{
		// Applies the procedure found under EmptyRecord.TargetProcedure to CommonPrefix then
		// ArgumentFifth, chained through Compound.consFunc to Compound.nil, with exp null.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentFifth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsFifth
	#region method ConsArgumentsSixth
	public Flowable ConsArgumentsSixth(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentSixth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsSixth
	#region method ConsArgumentsSeventh
	public Flowable ConsArgumentsSeventh(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentSeventh).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsSeventh
	#region method ConsArgumentsEighth
	public Flowable ConsArgumentsEighth(Environment env, Globals globals)
	{
		// Identical in form to the three methods above except for ArgumentEighth; it is reached by
		// closureid 0.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentEighth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsEighth
}
}
