/*
 * Two closure types run guarded updates of interpreter variables. Each operation reads a variable,
 * passes it in a one-element list to the procedure bound to m24428, and flat-maps the result into
 * an ifinternalfunction that carries two labels. ifmethod resolves those labels: one returns a
 * value and the other rebinds the variable to a newly built one. A closure's integer id picks the
 * operation apply runs, and each public Ensure method builds a second closure of the same class
 * with the matching body id and applies it to an empty argument list, so the body runs in a fresh
 * frame adjoined to the captured environment. PairStreamClosure guards m24432, z124433 and m24434,
 * and ListStreamClosure guards z124423, m24430 and z124431.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.exceptions;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.utils;
	
	
	/// <summary>
	/// Ids 0, 2 and 4 map to EnsureFirst, EnsureSecond and EnsureThird, and ids 1, 3 and 5 to their
	/// Body methods; any other id makes apply return null.
	/// </summary>
	public class PairStreamClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch of apply; fixed at construction and never changed.
		/// </summary>
		private int closureid = 0;
		public PairStreamClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Only an empty argument list runs an operation. Any other arguments fall through to the
		/// exp handling below, and the result of the chosen method is returned unchanged.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable applyresult = null;
			Flowable defnresult = null;
			switch (this.closureid)
			{
				case 5:
					// Adjoining the head of PairFrame.nil gives each run its own frame, so the
					// m24442 that a Body method defines does not overwrite a binding in the
					// captured environment.
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureThirdBody(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 3:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureSecondBody(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureFirstBody(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 4:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureThird(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureSecond(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureFirst(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
			}
			// Reached only for non-empty arguments with ids 0 to 5; an unknown id leaves
			// defnresult null and skips this block.
			if ((defnresult == KStream.theEmptyStream))
			{
				// With exp equal to z125079 the call yields the empty stream instead of failing.
				if ((exp == Keywords.z125079))
				{
					applyresult = KStream.theEmptyStream;
				}
				else
				{
					// A symbol is returned as the result itself; for example, a non-empty argument
					// list with exp a SymbolAtom returns that same atom.
					if ((exp is SymbolAtom))
					{
						applyresult = exp;
					}
					else
					{
						// Any other exp throws. Internal callers pass null exp, but they always
						// pass Compound.nil as args, so they never get here.
						throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
					}
				}
			}
			// Holds the stream from the chosen method, the empty stream, exp, or null for an
			// unknown id.
			return applyresult;
		}
		
		/// <summary>
		/// Routes through a new closure with id 5, so EnsureThirdBody runs in a fresh frame rather
		/// than in env directly.
		/// </summary>
		public Flowable EnsureThird(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refif = new PairStreamClosure(5, env, globals);
			defnresult = refif.apply(Compound.nil, null, globals);
			return defnresult;
		}
		
		/// <summary>
		/// Guards m24434 with labels 2744 and 2743. It follows the same steps as EnsureFirstBody.
		/// </summary>
		public Flowable EnsureThirdBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refifvariable;
			// Binds m24442 in the new frame to the current value of m24434. The rebind at label
			// 2744 changes m24434 and leaves this binding as it was.
			refifvariable = (Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24434));
			// The bound value is forced before m24428 receives it and before any branch can rebind
			// m24434.
			refifvariable.forceAllSolutions();
			// Wraps m24442 in a one-element list for m24428 and hands each resulting element to
			// the ifinternalfunction, whose labels name cases of ifmethod on this object.
			defnresult = env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2744, 2743, this, env, globals));
			return defnresult;
		}
		
		public Flowable EnsureSecond(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refif = new PairStreamClosure(3, env, globals);
			defnresult = refif.apply(Compound.nil, null, globals);
			return defnresult;
		}
		
		/// <summary>
		/// Guards z124433 with labels 2742 and 2741, using the same steps as EnsureThirdBody.
		/// </summary>
		public Flowable EnsureSecondBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refifvariable;
			refifvariable = (Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124433));
			refifvariable.forceAllSolutions();
			defnresult = env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2742, 2741, this, env, globals));
			return defnresult;
		}
		
		public Flowable EnsureFirst(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refif = new PairStreamClosure(1, env, globals);
			defnresult = refif.apply(Compound.nil, null, globals);
			return defnresult;
		}
		
		/// <summary>
		/// Guards m24432 with labels 2740 and 2739, using the same steps as EnsureThirdBody.
		/// </summary>
		public Flowable EnsureFirstBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refifvariable;
			refifvariable = (Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24432));
			refifvariable.forceAllSolutions();
			defnresult = env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2740, 2739, this, env, globals));
			return defnresult;
		}
		
		/// <summary>
		/// Cases come in pairs per guarded variable. The odd label returns the m24442 snapshot. The
		/// even label calls z124439 with no arguments, passes that in a one-element list to a
		/// builder, stores the result with setVariable and returns what setVariable returns. An
		/// unlisted label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable ifresult = null;
			switch (label)
			{
				case 2743:
					ifresult = env.lookupVariable(Keywords.m24442);
					break;
				case 2744:
					// Rebuilds m24434 with z124471. Both the First and Second rebuilds use the
					// same z124439 input with different builders.
					ifresult = env.setVariable(Keywords.m24434, env.lookupVariable(Keywords.z124471).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 2741:
					ifresult = env.lookupVariable(Keywords.m24442);
					break;
				case 2742:
					ifresult = env.setVariable(Keywords.z124433, env.lookupVariable(Keywords.z124463).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 2739:
					ifresult = env.lookupVariable(Keywords.m24442);
					break;
				case 2740:
					ifresult = env.setVariable(Keywords.m24432, env.lookupVariable(Keywords.z124457).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
			}
			return ifresult;
		}
	}
	
	/// <summary>
	/// Ids 0 to 4 map to EnsureFirst, EnsureSecond, EnsureSecondBody, EnsureThird and
	/// EnsureThirdBody; any other id returns null from apply.
	/// </summary>
	public class ListStreamClosure : ClosureAtom
	{
		private int closureid = 0;
		public ListStreamClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Uses the same argument and exp rules as PairStreamClosure.apply: an empty list runs the
		/// operation, and other arguments yield the empty stream, return a symbol exp, or throw.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable applyresult = null;
			Flowable defnresult = null;
			switch (this.closureid)
			{
				case 4:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureThirdBody(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureSecondBody(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 3:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureThird(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureSecond(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil))
					{
						defnresult = PairFrame.nil;
						applyresult = this.EnsureFirst(env.adjoin((Frame)defnresult.getHead()), globals);
					}
					else
					{
						defnresult = KStream.theEmptyStream;
					}
					break;
			}
			if ((defnresult == KStream.theEmptyStream))
			{
				if ((exp == Keywords.z125079))
				{
					applyresult = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						applyresult = exp;
					}
					else
					{
						throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
					}
				}
			}
			return applyresult;
		}
		
		/// <summary>
		/// Runs EnsureThirdBody through a new closure with id 4 so that m24442 lands in a fresh
		/// frame.
		/// </summary>
		public Flowable EnsureThird(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refif = new ListStreamClosure(4, env, globals);
			defnresult = refif.apply(Compound.nil, null, globals);
			return defnresult;
		}
		
		/// <summary>
		/// Guards z124431 by snapshotting it into m24442 and forcing it before the test. Label 2738
		/// rebuilds it and label 2737 returns the snapshot.
		/// </summary>
		public Flowable EnsureThirdBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refifvariable;
			refifvariable = (Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124431));
			refifvariable.forceAllSolutions();
			defnresult = env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2738, 2737, this, env, globals));
			return defnresult;
		}
		
		public Flowable EnsureSecond(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refif = new ListStreamClosure(2, env, globals);
			defnresult = refif.apply(Compound.nil, null, globals);
			return defnresult;
		}
		
		/// <summary>
		/// Guards m24430 with labels 2736 and 2735, using the same steps as EnsureThirdBody.
		/// </summary>
		public Flowable EnsureSecondBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			Sexp refifvariable;
			refifvariable = (Sexp)env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24430));
			refifvariable.forceAllSolutions();
			defnresult = env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2736, 2735, this, env, globals));
			return defnresult;
		}
		
		/// <summary>
		/// Unlike the other operations, this one binds no m24442 and does not force the value:
		/// z124423 itself goes to the test.
		/// </summary>
		public Flowable EnsureFirst(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable defnresult;
			defnresult = env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.z124423).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2734, 2733, this, env, globals));
			return defnresult;
		}
		
		/// <summary>
		/// Follows the same pairing as PairStreamClosure.ifmethod, except that label 2733 returns
		/// z124423 as it stands, because EnsureFirst takes no snapshot.
		/// </summary>
		public override Flowable ifmethod(int label, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable ifresult = null;
			switch (label)
			{
				case 2737:
					ifresult = env.lookupVariable(Keywords.m24442);
					break;
				case 2738:
					ifresult = env.setVariable(Keywords.z124431, env.lookupVariable(Keywords.z124451).apply(env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 2735:
					ifresult = env.lookupVariable(Keywords.m24442);
					break;
				case 2736:
					// Rebuilds m24430 by calling z124443 with no arguments, with no z124439 input.
					ifresult = env.setVariable(Keywords.m24430, env.lookupVariable(Keywords.z124443).apply(Compound.nil, null, globals));
					break;
				case 2733:
					ifresult = env.lookupVariable(Keywords.z124423);
					break;
				case 2734:
					// Rebuilds z124423 by calling z124427 with no arguments and stores the result
					// in place of the old value.
					ifresult = env.setVariable(Keywords.z124423, env.lookupVariable(Keywords.z124427).apply(Compound.nil, null, globals));
					break;
			}
			return ifresult;
		}
	}
}
