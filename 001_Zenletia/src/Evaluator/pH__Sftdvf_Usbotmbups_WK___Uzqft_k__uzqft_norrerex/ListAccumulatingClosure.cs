/*
 * Runs zero-argument closures that read a variable, pass it as a one-element argument list to the
 * function bound to Keywords.m24428, and flatmap the result through an ifinternalfunction whose
 * two labels select cases in ifmethod. Ids 1 and 3 are entry points: each builds a closure with id
 * 2 or 4 over the environment it just adjoined and applies it at once. Ids 2 and 4 first snapshot
 * the variable they read into Keywords.m24442, while id 0 passes Keywords.z124423 directly. In
 * each label pair, one case returns the snapshot and the other reassigns the variable that was
 * read, using a function applied to the result of Keywords.z124439.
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
	public class ListAccumulatingClosure:ClosureAtom
	{
		private int closureid = 0;
		public ListAccumulatingClosure(int cid,Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Labels are paired by the methods below: 2605/2606 with ProcessResultsFour, 2603/2604
		/// with ProcessResultsTwo, and 2601/2602 with CollectCdr. An unlisted label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch(label)
			{
				case 2605:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2606:
					// Calls Keywords.z124439 with no arguments and turns its result into an
					// argument list through cross with Compound.consFunc. It then applies
					// Keywords.z124451 to that list and stores the outcome in Keywords.z124431,
					// the variable ProcessResultsFour reads.
					result = env.setVariable(Keywords.z124431,
						env.lookupVariable(Keywords.z124451).apply(
						env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, Compound.nil),
						 null, globals));
					break;
				case 2603:
					result = env.lookupVariable(Keywords.m24442);
					break;
				case 2604:
					result = env.setVariable(Keywords.m24430,
						env.lookupVariable(Keywords.z124443).apply(Compound.nil, null, globals));
					break;
				case 2601:
					result = env.lookupVariable(Keywords.z124423);
					break;
				case 2602:
					result = env.setVariable(Keywords.z124423,
						env.lookupVariable(Keywords.z124427).apply(Compound.nil, null, globals));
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
				case 4:
					// Every id accepts only an empty argument list. The empty PairFrame.nil frame
					// still gives each body its own adjoined environment, and any argument falls
					// through to the fallback below.
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.ProcessResultsFour(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.ProcessResultsTwo(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 3:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.CallNullaryFour(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.CallNullaryTwo(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil){
						solref = (PairFrame.nil);
						result = this.CollectCdr(env.adjoin((Frame)solref.getHead()),globals);
					} else solref = theEmptyStream;
					break;
			}

			if(solref == theEmptyStream)
				if(exp == Keywords.z125079) result = theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());;

			return result;
		}

		public Flowable CallNullaryFour(Environment env,Globals globals)
		{
			return new ListAccumulatingClosure(4, env, globals).apply(Compound.nil, null, globals);
		}
		public Flowable ProcessResultsFour(Environment env,Globals globals)
		{
			// The define is forced before Keywords.m24442 is looked up on the next line. Label
			// 2605 reads the same binding through the env handed to ifinternalfunction.
			env.defineVariable(Keywords.m24442,env.lookupVariable(Keywords.z124431)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
				env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil),
				 null, globals)
			.flatmap(new ifinternalfunction(2606, 2605, this,env,globals));
		}
		public Flowable CallNullaryTwo(Environment env,Globals globals)
		{
			return new ListAccumulatingClosure(2, env, globals).apply(Compound.nil, null, globals);
		}
		public Flowable ProcessResultsTwo(Environment env,Globals globals)
		{
			env.defineVariable(Keywords.m24442,env.lookupVariable(Keywords.m24430)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
				env.lookupVariable(Keywords.m24442).cross(Compound.consFunc, Compound.nil),
				 null, globals)
			.flatmap(new ifinternalfunction(2604, 2603, this,env,globals));
		}
		public Flowable CollectCdr(Environment env,Globals globals)
		{
			return env.lookupVariable(Keywords.m24428).apply(
				env.lookupVariable(Keywords.z124423).cross(Compound.consFunc, Compound.nil),
				 null, globals)
			.flatmap(new ifinternalfunction(2602, 2601, this,env,globals));
		}
	}
}
