/*
 * Implements a closure that takes no arguments, and its id picks one of four branches in apply. On
 * an empty argument list, apply extends the captured environment with the head of PairFrame.nil
 * and calls the matching ConsArguments method. That method applies the procedure bound to
 * EmptyRecord.TargetProcedure to Placeholder.CommonPrefix plus one numbered placeholder. Non-empty
 * arguments skip that call, and the result depends on exp instead.
 */
using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;namespace Zenletia.JLCA.Closures2 {

/// <summary>
/// Summary description for AtomClosure handler class
/// (PathClosureFour) object defined for compilation
/// </summary>
public class PathClosureFour:ClosureAtom
{
	#region fields
	/// <summary>
	/// Picks the branch in apply: ids 3, 2, 1 and 0 call the Thirteenth, Fourteenth, Fifteenth and
	/// Sixteenth methods, in that reverse order.
	/// </summary>
	private int closureid = 0;
    #endregion
	#region PathClosureFour constructor
	public PathClosureFour(int cid,Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	#endregion PathClosureFour constructor
	#region method apply
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable toco=null;
		Flowable epi=null;
		// An id outside 0 to 3 matches no case, so both locals stay null and apply returns null.
		switch(this.closureid)
		{
						case 3:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsThirteenth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 2:
				// Example: closureid 2 with args nil sets epi first, because adjoin reads its
				// head, and then runs ConsArgumentsFourteenth.
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsFourteenth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 1:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsFifteenth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 0:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsSixteenth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
				}
		// Only non-empty arguments reach here. The end marker gives the empty stream, a SymbolAtom
		// is returned as is, and anything else, null included, raises UnknownErrorException.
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
	#region method ConsArgumentsThirteenth
	public Flowable ConsArgumentsThirteenth(Environment env, Globals globals)
	{
		// Passes null as exp. The argument list is CommonPrefix then ArgumentThirteenth, chained
		// through Compound.consFunc down to Compound.nil.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentThirteenth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsThirteenth
	#region method ConsArgumentsFourteenth
	public Flowable ConsArgumentsFourteenth(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentFourteenth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsFourteenth
	#region method ConsArgumentsFifteenth
	public Flowable ConsArgumentsFifteenth(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentFifteenth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsFifteenth
	#region method ConsArgumentsSixteenth
	public Flowable ConsArgumentsSixteenth(Environment env, Globals globals)
	{
		// Same shape as the three methods above, with ArgumentSixteenth second; this is the case 0
		// branch.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentSixteenth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsSixteenth
}
}
