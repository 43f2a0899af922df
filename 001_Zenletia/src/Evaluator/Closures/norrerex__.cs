/*
 * Defines three closure types for an s-expression evaluator. Each one picks a behaviour in apply
 * from the integer id it was built with. SingleArgumentClosure takes exactly one argument, binds
 * it in a new frame adjoined to the captured environment, and then calls a function, assigns a
 * variable or returns nil. LazyValueClosure and LazyStateClosure take no arguments: a getter id
 * builds and applies a second instance holding the matching compute id, which tests a cached
 * variable through m24428 and then returns or refills it. When the arguments don't fit, every
 * apply falls back in the same way, depending on exp.
 */
using System;
namespace Zenletia.Evaluator.Closures
{
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex.Keywords;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// Dispatches on closureid: 2 calls, 1 assigns and 0 ignores. Each of these variants expects
	/// exactly one argument.
	/// </summary>
	public class SingleArgumentClosure:ClosureAtom
	{
		/// <summary>
		/// Set once in the constructor and read only by apply. Ids other than 0, 1 and 2 match no
		/// case.
		/// </summary>
		private int closureid = 0;
		public SingleArgumentClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Accepts an argument list of length one, meaning non-nil with a nil cdr. For (a) it
		/// returns a new frame that binds m24494 to a. For () or (a b) it returns the empty stream,
		/// which apply treats as an arity mismatch.
		/// </summary>
		public Flowable bindCallArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame l_frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                l_frame = l_frame.addBinding(new Binding(Keywords.m24494, (Flowable) exp.car));
                return l_frame;
            }
            else
                return KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up z124755 in the adjoined environment and applies it to an empty argument list.
		/// The result of that call is the closure's result.
		/// </summary>
		public Flowable callBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.z124755).apply(Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Same one-argument check as bindCallArgument, but it binds the argument under z124481 so
		/// that setBody can read it back.
		/// </summary>
		public Flowable bindSetArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame l_frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                l_frame = l_frame.addBinding(new Binding(Keywords.z124481, (Flowable) exp.car));
                return l_frame;
            }
            else
                return KStream.theEmptyStream;
		}
		/// <summary>
		/// Copies the bound argument into z124437 and returns whatever setVariable returns.
		/// </summary>
		public Flowable setBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Keywords.z124437, env.lookupVariable(Keywords.z124481));
		}
		/// <summary>
		/// Same one-argument check, binding under m24478. ignoreBody does not read this binding and
		/// returns nil in every case.
		/// </summary>
		public Flowable bindIgnoredArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame l_frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                l_frame = l_frame.addBinding(new Binding(Keywords.m24478, (Flowable) exp.car));
                return l_frame;
            }
            else
                return KStream.theEmptyStream;
		}
		public Flowable ignoreBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// The bind step runs first, and the head of its frame is adjoined to the captured env, so
		/// the body sees the argument binding on top of the closure's environment. Example: with id
		/// 1 and args (5), z124481 is bound to 5, then setBody copies 5 into z124437.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable l_flowable = null;
			Flowable l_frame = null;
			switch (closureid)
			{
				case 2:  
					l_frame = bindCallArgument(args, env, globals);
					if (l_frame != KStream.theEmptyStream)
                        l_flowable = callBody(env.adjoin(((Frame) l_frame.getHead())), globals);
					break;
				
				case 1:  
					l_frame = bindSetArgument(args, env, globals);
					if (l_frame != KStream.theEmptyStream)
                        l_flowable = setBody(env.adjoin(((Frame) l_frame.getHead())), globals);
					break;
				
				case 0:  
					l_frame = bindIgnoredArgument(args, env, globals);
					if (l_frame != KStream.theEmptyStream)
                        l_flowable = ignoreBody(env.adjoin(((Frame) l_frame.getHead())), globals);
					break;
				// For any other id both locals stay null, so the fallback below is skipped and
				// apply returns null.
				default:
					break;
				
			}
			// Only an arity mismatch reaches this point. If exp is the same reference as
			// Keywords.z125079, the result is the empty stream. A SymbolAtom is returned
			// unchanged. Anything else, including null, throws.
			if (l_frame == KStream.theEmptyStream)
				if (exp == Keywords.z125079)
                    l_flowable = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
					l_flowable = exp;
				else
				{
					// A null exp gets a fixed message; any other exp supplies its own string form
					// as the message.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":System.Convert.ToString(exp));
				}
			return l_flowable;
		}
	}
}
namespace Zenletia.Evaluator.Closures
{
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex.Keywords;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// Three cached values, each pairing a getter id with a compute id: 0 with 1, 2 with 3 and 4
	/// with 5. All six ids require an empty argument list.
	/// </summary>
	public class LazyValueClosure:ClosureAtom
	{
		/// <summary>
		/// Holds the branch bodies for the ifinternalfunction objects built in the compute methods,
		/// keyed by the label pairs 2667/2668, 2669/2670 and 2671/2672. The odd label of each pair
		/// returns the value copied into m24442. The even label rebuilds a cached slot: it calls
		/// z124439 with no arguments, turns the result into an argument list with cross, consFunc
		/// and nil, applies a slot-specific function, and stores the outcome with setVariable.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable l_flowable = null;
			switch (label)
			{
				case 2671:  
					l_flowable = env.lookupVariable(Keywords.m24442);
					break;
				
				// Refills m24434 through z124471; this pair serves computeThirdValue.
				case 2672:  
					l_flowable = env.setVariable(Keywords.m24434, (env.lookupVariable(Keywords.z124471).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, (Flowable)null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable)null, globals)));
					break;
				
				case 2669:  
					l_flowable = env.lookupVariable(Keywords.m24442);
					break;
				
				// Refills z124433 through z124463; this pair serves computeSecondValue.
				case 2670:  
					l_flowable = env.setVariable(Keywords.z124433, (env.lookupVariable(Keywords.z124463).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, (Flowable)null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable)null, globals)));
					break;
				
				case 2667:  
					l_flowable = env.lookupVariable(Keywords.m24442);
					break;
				
				// Refills m24432 through z124457; this pair serves computeFirstValue.
				case 2668:  
					l_flowable = env.setVariable(Keywords.m24432, (env.lookupVariable(Keywords.z124457).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, (Flowable)null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable)null, globals)));
					break;
				
			}
			return l_flowable;
		}
		private int closureid = 0;
		public LazyValueClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Builds a new closure with id 5 over the given env and applies it with no arguments. That
		/// call reaches computeThirdValue with one more empty frame adjoined.
		/// </summary>
		public Flowable getThirdValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Sexp) (new LazyValueClosure(5, env, globals))).apply(Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Copies the current m24434 into m24442 and forces every solution of the define, so the
		/// binding exists before m24428 is applied to it.
		/// </summary>
		public Flowable computeThirdValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) (env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24434)))).forceAllSolutions();
			// Each result of m24428 is flat-mapped through an ifinternalfunction carrying labels
			// 2672 and 2671, so ifmethod either returns m24442 or refills m24434.
			return env.lookupVariable(Keywords.m24428).apply((env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2672, 2671, (Ifable) this, env, globals));
		}
		/// <summary>
		/// Applies a new id 3 closure with no arguments, which reaches computeSecondValue.
		/// </summary>
		public Flowable getSecondValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Sexp) (new LazyValueClosure(3, env, globals))).apply(Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Same steps as computeThirdValue, for slot z124433 with labels 2670 and 2669.
		/// </summary>
		public Flowable computeSecondValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) (env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124433)))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply((env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2670, 2669, (Ifable) this, env, globals));
		}
		/// <summary>
		/// Applies a new id 1 closure with no arguments, which reaches computeFirstValue.
		/// </summary>
		public Flowable getFirstValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Sexp) (new LazyValueClosure(1, env, globals))).apply(Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Same steps again, for slot m24432 with labels 2668 and 2667.
		/// </summary>
		public Flowable computeFirstValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) (env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24432)))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply((env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2668, 2667, (Ifable) this, env, globals));
		}
		/// <summary>
		/// Every id requires args to be Compound.nil. It then adjoins the head of an empty
		/// PairFrame to env and runs the matching method. Example: id 0 runs getFirstValue, which
		/// applies a new id 1 closure, which in turn runs computeFirstValue.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable l_flowable = null;
			Flowable l_frame = null;
			switch (closureid)
			{
				case 5:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = computeThirdValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 3:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = computeSecondValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 1:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = computeFirstValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 4:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = getThirdValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 2:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = getSecondValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 0:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = getFirstValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				// Unknown ids leave both locals null, so apply returns null.
				default:
					break;
				
			}
			// Reached only when arguments were supplied. The fallback is the same as in
			// SingleArgumentClosure.
			if (l_frame == KStream.theEmptyStream)
				if (exp == Keywords.z125079)
                    l_flowable = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
					l_flowable = exp;
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":System.Convert.ToString(exp));
				}
			return l_flowable;
		}
	}
}
namespace Zenletia.Evaluator.Closures
{
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex.Keywords;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// Two cached values with getter/compute id pairs 1/2 and 3/4. Id 0 runs ensureState, which
	/// tests z124423 directly without copying it into m24442.
	/// </summary>
	public class LazyStateClosure:ClosureAtom
	{
		/// <summary>
		/// Labels 2661/2662 serve ensureState, 2663/2664 serve computeFirstValue, and 2665/2666
		/// serve computeSecondValue.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable l_flowable = null;
			switch (label)
			{
				case 2665:  
					l_flowable = env.lookupVariable(Keywords.m24442);
					break;
				
				case 2666:  
					// Refills z124431 by applying z124451 to a list built from the result of
					// z124439.
					l_flowable = env.setVariable(Keywords.z124431, (env.lookupVariable(Keywords.z124451).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, (Flowable)null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable)null, globals)));
					break;
				
				case 2663:  
					l_flowable = env.lookupVariable(Keywords.m24442);
					break;
				
				case 2664:  
					// Unlike the other refills, this one calls z124443 with no arguments to refill
					// m24430.
					l_flowable = env.setVariable(Keywords.m24430, (env.lookupVariable(Keywords.z124443).apply(Compound.nil, (Flowable)null, globals)));
					break;
				
				case 2661:  
					l_flowable = env.lookupVariable(Keywords.z124423);
					break;
				
				case 2662:  
					// Refills z124423 itself by calling z124427 with no arguments.
					l_flowable = env.setVariable(Keywords.z124423, (env.lookupVariable(Keywords.z124427).apply(Compound.nil, (Flowable)null, globals)));
					break;
				
			}
			return l_flowable;
		}
		/// <summary>
		/// Applies a new id 4 closure with no arguments, which reaches computeSecondValue.
		/// </summary>
		public Flowable getSecondValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Sexp) (new LazyStateClosure(4, env, globals))).apply(Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Copies z124431 into m24442 before testing it, in the same way as LazyValueClosure.
		/// </summary>
		public Flowable computeSecondValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) (env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124431)))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply((env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2666, 2665, (Ifable) this, env, globals));
		}
		/// <summary>
		/// Applies a new id 2 closure with no arguments, which reaches computeFirstValue.
		/// </summary>
		public Flowable getFirstValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Sexp) (new LazyStateClosure(2, env, globals))).apply(Compound.nil, (Flowable)null, globals);
		}
		public Flowable computeFirstValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) (env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24430)))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply((env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2664, 2663, (Ifable) this, env, globals));
		}
		/// <summary>
		/// Applies m24428 to a list built from z124423 and flat-maps the results through labels
		/// 2662 and 2661. The state is therefore either returned or set from z124427.
		/// </summary>
		public Flowable ensureState(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.m24428).apply((env.lookupVariable(Keywords.z124423).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2662, 2661, (Ifable) this, env, globals));
		}
		private int closureid = 0;
		public LazyStateClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Same zero-argument dispatch as LazyValueClosure: id 0 runs ensureState, ids 1 and 3 are
		/// getters, and ids 2 and 4 are compute methods.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable l_flowable = null;
			Flowable l_frame = null;
			switch (closureid)
			{
				case 4:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = computeSecondValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 2:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = computeFirstValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 3:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = getSecondValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 1:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = getFirstValue(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				
				case 0:  
					if (args == Compound.nil)
					{
						l_frame = PairFrame.nil;
						l_flowable = ensureState(env.adjoin(((Frame) l_frame.getHead())), globals);
					}
					else
						l_frame = KStream.theEmptyStream;
					break;
				// Any other id leaves both locals null, so apply returns null.
				default:
					break;
				
			}
			// Fallback for a non-empty argument list, the same as in the other two classes.
			if (l_frame == KStream.theEmptyStream)
				if (exp == Keywords.z125079)
                    l_flowable = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
					l_flowable = exp;
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":System.Convert.ToString(exp));
				}
			return l_flowable;
		}
	}
}
