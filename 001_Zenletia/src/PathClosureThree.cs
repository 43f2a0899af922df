/*
 * Provides a four-way closure that accepts no arguments, with its id set at construction deciding
 * which branch apply takes. When args is Compound.nil, apply grows the captured environment by the
 * head of PairFrame.nil and hands it to one ConsArguments method. That method applies the
 * procedure bound to EmptyRecord.TargetProcedure to Placeholder.CommonPrefix and one numbered
 * placeholder. When arguments are present, the call is skipped and exp decides the result.
 */
using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;namespace Zenletia.JLCA.Closures2 {

/// <summary>
/// Summary description for AtomClosure handler class
/// (PathClosureThree) object defined for compilation
/// </summary>
public class PathClosureThree:ClosureAtom
{
	#region fields
	/// <summary>
	/// Chooses the apply branch in reverse order: id 3 calls ConsArgumentsNinth, and id 0 calls
	/// ConsArgumentsTwelfth.
	/// </summary>
	private int closureid = 0;
    #endregion
	#region PathClosureThree constructor
	/// <summary>
	/// cid is stored in closureid, and env becomes this.env through the ClosureAtom base.
	/// </summary>
	public PathClosureThree(int cid,Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	#endregion PathClosureThree constructor
	#region method apply
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable toco=null;
		Flowable epi=null;
		// Ids other than 0 to 3 hit no case, leaving toco and epi null, so apply returns null.
		switch(this.closureid)
		{
						case 3:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsNinth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 2:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsTenth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 1:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					// For closureid 1 and args nil, epi is set first because adjoin uses its head,
					// and then ConsArgumentsEleventh runs.
					toco = ConsArgumentsEleventh(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
					case 0:
				if (args == Compound.nil)
				{
					epi = PairFrame.nil;
					toco = ConsArgumentsTwelfth(this.env.adjoin((Frame)epi.getHead()),globals);
				}
				else
					epi = KStream.theEmptyStream;
				break;
				}
		// Only arguments that are not nil set epi to the empty stream. The end marker then returns
		// the empty stream, a SymbolAtom returns itself, and other values, null included, throw
		// UnknownErrorException.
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
	#region method ConsArgumentsNinth
	public Flowable ConsArgumentsNinth(Environment env, Globals globals)
	{
		// Applies the looked-up procedure to the list CommonPrefix then ArgumentNinth, built with
		// Compound.consFunc and ended by Compound.nil, with exp null.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentNinth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsNinth
	#region method ConsArgumentsTenth
	public Flowable ConsArgumentsTenth(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentTenth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsTenth
	#region method ConsArgumentsEleventh
	public Flowable ConsArgumentsEleventh(Environment env, Globals globals)
	{
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentEleventh).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsEleventh
	#region method ConsArgumentsTwelfth
	public Flowable ConsArgumentsTwelfth(Environment env, Globals globals)
	{
		// Like the three methods above but with ArgumentTwelfth; this is the case 0 branch.
		return((env.lookupVariable(EmptyRecord.TargetProcedure)).apply((Placeholder.CommonPrefix).cross(Compound.consFunc, (Placeholder.ArgumentTwelfth).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	#endregion method ConsArgumentsTwelfth
}
}
