/*
 * Implements argument-less closures picked by an integer id. Ids 4, 2 and 0 each build a new
 * closure with id 5, 3 or 1 and apply it to an empty argument list. Ids 5, 3 and 1 each run one of
 * three enumeration bodies. Each body binds m24442 to a stored value, passes it to the procedure
 * held in m24428, and flat-maps the result through an ifinternalfunction whose two labels ifmethod
 * resolves. Bodies run in the closure's environment extended with an empty frame, and apply falls
 * back on its exp argument when the call carries arguments.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class SolutionSearchClosure:ClosureAtom
	{
		/// <summary>
		/// Resolves the label pairs given to ifinternalfunction by the three enumeration bodies.
		/// The odd labels 2635, 2633 and 2631 read m24442 back. The even labels 2636, 2634 and 2632
		/// apply z124471, z124463 or z124457 to the result of calling z124439 with no arguments,
		/// and store it with setVariable. A label outside these six returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ret = null;
			switch (label)
			{
				case 2635:
					ret = env.lookupVariable(Keywords.m24442);
					break;
				case 2636:
					// Stores into m24434, the same variable EnumerateFirstSolutions reads at its
					// start; labels 2634 and 2632 do likewise for z124433 and m24432.
					ret = env.setVariable(Keywords.m24434, 
					env.lookupVariable(Keywords.z124471).apply(
					env.lookupVariable(Keywords.z124439).apply(
						Compound.nil, null, globals).cross(
					Compound.consFunc, 
					Compound.nil), null, globals));
					break;
				case 2633:
					ret = env.lookupVariable(Keywords.m24442);
					break;
				case 2634:
					ret = env.setVariable(Keywords.z124433, 
					env.lookupVariable(Keywords.z124463).apply(
					env.lookupVariable(Keywords.z124439).apply(
						Compound.nil, null, globals).cross(
					Compound.consFunc, 
					Compound.nil), null, globals));
					break;
				case 2631:
					ret = env.lookupVariable(Keywords.m24442);
					break;
				case 2632:
					ret = env.setVariable(Keywords.m24432, 
					env.lookupVariable(Keywords.z124457).apply(
					env.lookupVariable(Keywords.z124439).apply(
						Compound.nil, null, globals).cross(
					Compound.consFunc, 
					Compound.nil), null, globals));
					break;
			}
			return ret;
		}
		/// <summary>
		/// Applies a new closure with id 5 to an empty argument list, so its apply takes the
		/// matching branch rather than the fallback; the new closure is built on the env passed in.
		/// </summary>
		public Flowable RunFirstSolutions(Environment env, Globals globals)
		{
			return new SolutionSearchClosure(5, env, globals).apply(
			Compound.nil,
			null, globals);
		}
		public Flowable EnumerateFirstSolutions(Environment env, Globals globals)
		{
			// Defines m24442 from m24434 in env, which apply has just extended with an empty
			// frame; this must precede the call below and the labels in ifmethod, which both read
			// m24442.
			env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24434)).forceAllSolutions();
			// Applies the procedure in m24428 to m24442's value, combined by cross with consFunc
			// and nil. The outcome is flat-mapped through labels 2636 and 2635.
			return env.lookupVariable(Keywords.m24428).apply(
			env.lookupVariable(Keywords.m24442).cross(
			Compound.consFunc, 
			Compound.nil),
			null, globals).flatmap(new ifinternalfunction(2636, 2635, this, env, globals));
		}
		/// <summary>
		/// Same as RunFirstSolutions, but with id 3.
		/// </summary>
		public Flowable RunSecondSolutions(Environment env, Globals globals)
		{
			return new SolutionSearchClosure(3, env, globals).apply(
			Compound.nil,
			null, globals);
		}
		public Flowable EnumerateSecondSolutions(Environment env, Globals globals)
		{
			// Same steps as EnumerateFirstSolutions, reading z124433 and using labels 2634 and
			// 2633.
			env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124433)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
			env.lookupVariable(Keywords.m24442).cross(
			Compound.consFunc, 
			Compound.nil),
			null, globals).flatmap(new ifinternalfunction(2634, 2633, this, env, globals));
		}
		/// <summary>
		/// Same as RunFirstSolutions, but with id 1.
		/// </summary>
		public Flowable RunThirdSolutions(Environment env, Globals globals)
		{
			return new SolutionSearchClosure(1, env, globals).apply(
			Compound.nil,
			null, globals);
		}
		public Flowable EnumerateThirdSolutions(Environment env, Globals globals)
		{
			// Same steps as EnumerateFirstSolutions, reading m24432 and using labels 2632 and
			// 2631.
			env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24432)).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(
			env.lookupVariable(Keywords.m24442).cross(
			Compound.consFunc, 
			Compound.nil),
			null, globals).flatmap(new ifinternalfunction(2632, 2631, this, env, globals));
		}
		/// <summary>
		/// Set once by the constructor and read only by apply to choose its branch.
		/// </summary>
		private int closureid=0;

		public SolutionSearchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Each case matches only args == Compound.nil: it takes PairFrame.nil as the frame,
		/// adjoins its head to env and runs the body for closureid. Any other args leaves tmp as
		/// the empty stream for the fallback below. An id with no case leaves tmp and ret null, so
		/// apply returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable tmp = null;
			switch(closureid) 
			{
				case 	5:
				if(args==Compound.nil)
				{tmp = PairFrame.nil;
				ret = EnumerateFirstSolutions(env.adjoin((Frame)tmp.getHead()),globals);
				}
				else tmp = KStream.theEmptyStream;
				break;
				case 	3:
				if(args==Compound.nil)
				{tmp = PairFrame.nil;
				ret = EnumerateSecondSolutions(env.adjoin((Frame)tmp.getHead()),globals);
				}
				else tmp = KStream.theEmptyStream;
				break;
				case 	1:
				if(args==Compound.nil)
				{tmp = PairFrame.nil;
				ret = EnumerateThirdSolutions(env.adjoin((Frame)tmp.getHead()),globals);
				}
				else tmp = KStream.theEmptyStream;
				break;
				case 	4:
				if(args==Compound.nil)
				{tmp = PairFrame.nil;
				ret = RunFirstSolutions(env.adjoin((Frame)tmp.getHead()),globals);
				}
				else tmp = KStream.theEmptyStream;
				break;
				case 	2:
				if(args==Compound.nil)
				{tmp = PairFrame.nil;
				ret = RunSecondSolutions(env.adjoin((Frame)tmp.getHead()),globals);
				}
				else tmp = KStream.theEmptyStream;
				break;
				case 	0:
				if(args==Compound.nil)
				{tmp = PairFrame.nil;
				ret = RunThirdSolutions(env.adjoin((Frame)tmp.getHead()),globals);
				}
				else tmp = KStream.theEmptyStream;
				break;
			}
			// Fallback for unmatched arguments. If exp is the keyword z125079 the result is the
			// empty stream, and any other symbol is returned unchanged. Anything else throws
			// UnknownErrorException, with "Out of the language" as the message for a null exp or
			// exp's text otherwise.
			if(tmp==KStream.theEmptyStream)
			if (exp ==Keywords.z125079)
				ret= KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				ret= exp;
			else  throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			return ret;
		}
	}
}
