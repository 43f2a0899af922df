/*
 * Defines a closure with no parameters whose fixed id chooses one of four branches when it is
 * applied. An empty argument list makes apply adjoin the head of PairFrame.nil to the captured
 * environment and call the matching ConsArguments method. That method looks up
 * EmptyRecord.TargetProcedure in the new environment and applies it to Placeholder.CommonPrefix
 * followed by one numbered placeholder. Any other argument list leaves the result to a check on
 * exp.
 */
using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;namespace Zenletia.JLCA.Closures2 {

/// <summary>
/// Summary description for AtomClosure handler class
/// (PathClosureOne) object defined for compilation
/// </summary>
public class PathClosureOne:ClosureAtom
{
	#region fields
	/// <summary>
	/// Set once by the constructor. Id 3 calls ConsArgumentsFirst, and ids 2, 1 and 0 call Second,
	/// Third and Fourth.
	/// </summary>
	private int closureid = 0;
    #endregion
	#region PathClosureOne constructor
	/// <summary>
	/// The environment is handed to ClosureAtom and read back as this.env in apply.
	/// </summary>
	public PathClosureOne(int cid,Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	#endregion PathClosureOne constructor
	#region method apply
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable toco=null;
		Flowable epi=null;
		// With an id other than 0 to 3 no case runs, toco and epi stay null, and null is returned.
		switch(this.closureid)
		{
						case 3:
				if (args == Compound.nil)
				{
					// epi must hold PairFrame.nil before the next line, since its head is cast to
					// Frame for adjoin; setting it also keeps the exp check below from running.
					epi = PairFrame.nil;
					toco = ConsArgumentsFirst(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 2:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsSecond(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 1:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsThird(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 0:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsFourth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
				}
		// Reached only when args was not nil. EmptyRecord.EndMarker maps to the empty stream and a
		// SymbolAtom comes back unchanged; any other exp, or null, throws.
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
	#region method ConsArgumentsFirst
	public Flowable ConsArgumentsFirst(Environment env, Globals globals)
	{
		// Builds the list CommonPrefix, ArgumentFirst through Compound.consFunc and applies the
		// looked-up procedure to it with exp null.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentFirst).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsFirst
	#region method ConsArgumentsSecond
	public Flowable ConsArgumentsSecond(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentSecond).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsSecond
	#region method ConsArgumentsThird
	public Flowable ConsArgumentsThird(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentThird).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsThird
	#region method ConsArgumentsFourth
	public Flowable ConsArgumentsFourth(Environment env, Globals globals)
	{
		// Differs from the three methods above only in ArgumentFourth; this is reached by
		// closureid 0.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentFourth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsFourth
}
}
