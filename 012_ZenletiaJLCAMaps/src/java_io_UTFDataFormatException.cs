/*
 * Defines three closure atoms that each reduce a call by matching its argument list against rules
 * tried in order, returning the first matching rule's result or Globals.FALSE when none matches.
 * Each apply binds the incoming args to the pattern variable Symbols.z126721 through MUtils.mmpat
 * over the closure's own environment and passes that environment to Reduce, which reads the bound
 * expression back with getHead. A rule matcher returns either a Frame of bindings or
 * KStream.theEmptyStream to signal failure. On success Reduce adjoins that frame to the
 * environment before building its result, so the bound names are visible to lookupVariable. The
 * first and third classes have the same rules, while the middle one chooses its result by the
 * number of arguments in a call whose functor is Symbols.m26748.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx;
	using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx;
	
	
	public class java_io_UTFDataFormatException : ClosureAtom
	{
		public java_io_UTFDataFormatException(Environment env):base(env)
		{
		}
		
		// Method with return type Flowable.  This is used to handle
		// reducing a special form.
		public override Flowable apply(Compound args, Flowable /* Compound */ exp, Globals globals)
		{
			Environment env = null;
			// Reduce looks up Symbols.z126721, so it must receive the environment that mmpat
			// returns rather than this.env.
			env = MUtils.mmpat(Symbols.z126721, args, this.env);
			return Reduce(env, globals);
		}
		
		// Method with return type Flowable.
		public Flowable Reduce(Environment env, Globals globals)
		{
			Sexp v = env.lookupVariable(Symbols.z126721).getHead();
			Flowable theexp;
			Frame cframe = (Frame) PairFrame.nil;
			// Comparing against KStream.theEmptyStream is how a failed match is told apart from a
			// returned frame, even one with no bindings.
			if ((theexp = MatchFirstRule(v, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				// Adjoining the matched frame makes its bindings visible to the lookups that build
				// the result.
				env = env.adjoin((Frame) theexp.getHead());
				
				
				// Calls the function bound to Symbols.z126725 with a one-element argument list
				// holding Literals.z121711. Crossing with Compound.consFunc onto Compound.nil
				// builds that list.
				return env.lookupVariable(Symbols.z126725).apply(((Sexp) Literals.z121711).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((theexp = MatchSecondRule(v, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) theexp.getHead());
				
				return Compound.nil;
			}
			// Reached only when both matchers return KStream.theEmptyStream.
			return Globals.FALSE;
		}
		
		// Method with return type Flowable.
		public Flowable MatchSecondRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it was given without examining expr, so it adds no bindings.
			return cframe;
		}
		
		// Method with return type Flowable.
		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Like MatchSecondRule, this passes the given frame through unchanged.
			return cframe;
		}
	}
	
	public class java_io_UTFDataFormatException_UTFDataFormatException : ClosureAtom
	{
		public java_io_UTFDataFormatException_UTFDataFormatException(Environment env):base(env)
		{
		}
		
		// Method with return type Flowable.  This is used to handle
		// reducing a special form.
		public override Flowable apply(Compound args, Flowable /* Compound */ exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Symbols.z126721, args, this.env);
			return Reduce(env, globals);
		}
		
		// Method with return type Flowable.
		public Flowable Reduce(Environment env, Globals globals)
		{
			Sexp v = env.lookupVariable(Symbols.z126721).getHead();
			Flowable theexp;
			Frame cframe = (Frame) PairFrame.nil;
			// The two-argument rule is tried before the one-argument rule, and MatchAny comes
			// last. The arity tests in BindTwoArguments and BindOneArgument do not overlap, so a
			// call with zero or three or more arguments, or with another functor, reaches
			// MatchAny.
			if ((theexp = MatchCallWithTwoArguments(v, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) theexp.getHead());
				
				// Builds a nested call. z127147 is called with no arguments, and z126771 is called
				// on the value bound to Symbols.m26802, with that result passed to m26772. Both
				// results go as a two-element list to z126769, whose result is passed alone to
				// m27142.
				return env.lookupVariable(Symbols.m27142).apply(env.lookupVariable(Symbols.z126769).apply(env.lookupVariable(Symbols.z127147).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m26772).apply(env.lookupVariable(Symbols.z126771).apply(env.lookupVariable(Symbols.m26802).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((theexp = MatchCallWithOneArgument(v, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) theexp.getHead());
				
				// Same shape as the two-argument result, but m26772 is called with no arguments,
				// because no second argument was bound.
				return env.lookupVariable(Symbols.m27142).apply(env.lookupVariable(Symbols.z126769).apply(env.lookupVariable(Symbols.z127147).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m26772).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((theexp = MatchAny(v, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) theexp.getHead());
				
				// The catch-all rule yields an empty list.
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		// Method with return type Flowable.
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		// Method with return type Flowable.
		public Flowable MatchCallWithOneArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result fails the match. Otherwise the returned expression is treated as a
			// Compound, and its cdr, the list after its head, is passed on as the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m26748)) != null)
			{
				
				return BindOneArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		// Method with return type Flowable.
		public Flowable BindOneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: a non-empty list whose tail is empty. Testing for nil
			// first keeps exp.cdr from being read on an empty list. For (f a), the cdr is (a), so
			// a is bound to Symbols.m26742.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(Symbols.m26742, (Flowable) exp.car));
				
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		// Method with return type Flowable.
		public Flowable MatchCallWithTwoArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m26748)) != null)
			{
				
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		// Method with return type Flowable.
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b), the cdr is (a b). The first element a is bound to Symbols.m26742, the
			// list is advanced, and b is bound to Symbols.m26802, which the two-argument result in
			// Reduce reads.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(Symbols.m26742, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m26802, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Has the same rules and results as java_io_UTFDataFormatException: a call to the function
	/// bound to Symbols.z126725 with Literals.z121711, then an empty list, then Globals.FALSE.
	/// </summary>
	public class java_io_WriteAbortedException : ClosureAtom
	{
		public java_io_WriteAbortedException(Environment env):base(env)
		{
		}
		
		// Method with return type Flowable.  This is used to handle
		// reducing a special form.
		public override Flowable apply(Compound args, Flowable /* Compound */ exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Symbols.z126721, args, this.env);
			return Reduce(env, globals);
		}
		
		// Method with return type Flowable.
		public Flowable Reduce(Environment env, Globals globals)
		{
			Sexp v = env.lookupVariable(Symbols.z126721).getHead();
			Flowable theexp;
			Frame cframe = (Frame) PairFrame.nil;
			if ((theexp = MatchFirstRule(v, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) theexp.getHead());
				
				
				// As in the first class, the literal is wrapped in a one-element list before being
				// passed to z126725.
				return env.lookupVariable(Symbols.z126725).apply(((Sexp) Literals.z121711).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((theexp = MatchSecondRule(v, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) theexp.getHead());
				
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		// Method with return type Flowable.
		public Flowable MatchSecondRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		// Method with return type Flowable.
		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the given frame unchanged, without looking at expr.
			return cframe;
		}
	}
}
