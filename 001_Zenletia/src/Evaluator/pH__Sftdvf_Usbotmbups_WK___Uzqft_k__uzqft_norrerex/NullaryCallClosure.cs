/*
 * Runs three chains of zero-argument closures that share one shape. An even id (0, 2, 4) builds a
 * closure with the next odd id (1, 3, 5) over the environment it just adjoined and applies it. The
 * odd id snapshots one variable into Keywords.m24442, passes it as a one-element list to the
 * function bound to Keywords.m24428, and flatmaps the result through an ifinternalfunction. That
 * object's two labels pick cases in ifmethod: one returns the snapshot, and the other reassigns
 * the variable the chain read, using Keywords.z124457, z124463 or z124471 applied to the result of
 * Keywords.z124439.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class NullaryCallClosure:ClosureAtom
	{
		private int closureid = 0;
		public NullaryCallClosure(int cid,Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Labels map to bodies and variables: 2607/2608 to ProcessResultsOne and Keywords.m24432,
		/// 2609/2610 to ProcessResultsThree and Keywords.z124433, and 2611/2612 to
		/// ProcessResultsFive and Keywords.m24434. An unlisted label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch(label)
			{
				case 2611:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2612:
					// Label 2612 calls Keywords.z124439 with no arguments and turns its result
					// into an argument list with cross and Compound.consFunc. It applies
					// Keywords.z124471 to that list and stores the outcome in Keywords.m24434,
					// which ProcessResultsFive copies into Keywords.m24442.
					result = env.setVariable(Keywords.m24434,
						env.lookupVariable(Keywords.z124471).apply(
						env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, Compound.nil),
						 null, globals));
					break;
				case 2609:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2610:
					result = env.setVariable(Keywords.z124433,
						env.lookupVariable(Keywords.z124463).apply(
						env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, Compound.nil),
						 null, globals));
					break;
				case 2607:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2608:
					result = env.setVariable(Keywords.m24432,
						env.lookupVariable(Keywords.z124457).apply(
						env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, Compound.nil),
						 null, globals));
					break;
			}
			return result;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable solref = null;
			switch(this.closureid)
			{
				case 5:
					// Each id matches only an empty argument list. A non-empty list sets solref to
					// theEmptyStream and is resolved by the fallback below, while an id outside 0
					// to 5 matches no case and returns null.
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.ProcessResultsFive(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 3:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.ProcessResultsThree(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.ProcessResultsOne(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 4:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						// Id 4 does no work of its own. The new closure captures the environment
						// adjoined here and adjoins another empty frame in its own apply, so
						// ProcessResultsFive runs with two empty frames on top of this closure's
						// captured environment.
						result = this.CallNullaryFive(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.CallNullaryThree(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.CallNullaryOne(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
			}

			if(solref == theEmptyStream)
				if(exp == Keywords.z125079) result = theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());;

			return result;
		}

		public Flowable CallNullaryFive(Environment env,Globals globals)
		{
			return new NullaryCallClosure(5, env, globals).apply(Compound.nil, null, globals);
		}
		public Flowable ProcessResultsFive(Environment env,Globals globals)
		{
			// The define is forced before Keywords.m24442 is looked up, so the snapshot of
			// Keywords.m24434 is in place when it is passed to Keywords.m24428.
			env.defineVariable(Keywords.m24442,env.lookupVariable(Keywords.m24434)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
				env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil),
				 null, globals)
			.flatmap(new ifinternalfunction(2612, 2611, this,env,globals));
		}
		public Flowable CallNullaryThree(Environment env,Globals globals)
		{
			return new NullaryCallClosure(3, env, globals).apply(Compound.nil, null, globals);
		}
		public Flowable ProcessResultsThree(Environment env,Globals globals)
		{
			env.defineVariable(Keywords.m24442,env.lookupVariable(Keywords.z124433)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
				env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil),
				 null, globals)
			.flatmap(new ifinternalfunction(2610, 2609, this,env,globals));
		}
		public Flowable CallNullaryOne(Environment env,Globals globals)
		{
			return new NullaryCallClosure(1, env, globals).apply(Compound.nil, null, globals);
		}
		public Flowable ProcessResultsOne(Environment env,Globals globals)
		{
			env.defineVariable(Keywords.m24442,env.lookupVariable(Keywords.m24432)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
				env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil),
				 null, globals)
			.flatmap(new ifinternalfunction(2608, 2607, this,env,globals));
		}
	}
}
