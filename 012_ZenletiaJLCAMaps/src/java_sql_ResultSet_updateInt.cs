/*
 * Evaluates a closure by binding its arguments to the pattern m77392, then choosing a result by
 * trying four rules in order before falling back to a default. apply builds the environment with
 * MUtils.mmpat. MatchRules takes the first value bound under m77392 and runs MatchRule1 to
 * MatchRule4 on it, committing to the first rule whose stream is not the empty stream. Each rule
 * checks the expression's functor and binds its arguments one at a time into a Frame. After each
 * binding it evaluates a condition through z177587, chaining frames from step to step with
 * flatmap. The continuations are GenericInternalFunction objects carrying an integer label and a
 * state array, which arrive in call, so every label and state layout in call must match the step
 * that created it.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Rule1 and Rule3 accept the same shape under functor z177419 with a nested m77416 target, and
	/// Rule2 and Rule4 the same shape under z177423 without one. Each pair differs only in its
	/// first-argument condition, so rule order decides which result wins when both conditions would
	/// hold.
	/// </summary>
	public class java_sql_ResultSet_updateInt:ClosureAtom
	{
		public java_sql_ResultSet_updateInt(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Matches the argument list against the pattern named m77392 and returns whatever
		/// MatchRules picks from the resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localresult = null;
			
			// The environment built here is the one MatchRules reads m77392 from and later extends
			// with the chosen rule's frame.
			localresult = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
			return MatchRules(localresult, globals);
		}
		
		/// <summary>
		/// Tries Rule1, Rule2, Rule3, Rule4 and then the default, strictly in that order, and stops
		/// at the first stream that is not KStream.theEmptyStream. Rules 1 and 3 return the value
		/// of m77420, rules 2 and 4 call m77424 with no arguments, and the default returns
		/// Compound.nil.
		/// </summary>
		public Flowable MatchRules(Environment env, Globals globals)
		{
			// Only the head of the value bound to m77392 is examined, so any further values in
			// that stream are ignored.
			Sexp xPart = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
			Flowable context = null;
			// Each rule is handed this same starting frame, PairFrame.nil.
			Frame frameResult = PairFrame.nil;
			
			// context is reassigned inside each condition, so after a successful test it holds
			// that rule's stream of frames.
			if((object)(context = MatchRule1(xPart, frameResult, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Only the first frame of the stream is adjoined, so other ways the rule might
				// have matched are discarded; the lookup below runs in env extended with that
				// frame.
				env = env.adjoin((Frame)(object)context.getHead());
				// Rule1 result: the value of m77420 in the extended environment, returned without
				// being applied.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			else if((object)(context = MatchRule2(xPart, frameResult, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)context.getHead());
				// Rule2 result: m77424 is looked up and called with an empty argument list, so the
				// result is what that call returns, not the closure itself.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			else if((object)(context = MatchRule3(xPart, frameResult, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)context.getHead());
				// Rule3 gives the same result as Rule1; its shape and second-argument test are the
				// same as Rule1's, so it differs only in its first-argument condition.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			else if((object)(context = MatchRule4(xPart, frameResult, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)context.getHead());
				// Rule4 gives the same result as Rule2 and differs from it only in its
				// first-argument condition.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			else if((object)(context = MatchDefault(xPart, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Fallback branch: MatchDefault hands back the empty starting frame, and the
				// result is Compound.nil rather than Globals.FALSE.
				env = env.adjoin((Frame)(object)context.getHead());
				return Compound.nil;
			}
			
			// Reached only if even the default yielded the empty stream; Globals.FALSE then means
			// that no rule applied.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Default rule: accepts any expression, binds nothing and returns the frame it was given.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Rule4 guard: a null result from wfeFunctorCheckExpression means exp lacks functor
		/// z177423. On success, the list after the functor goes on, so (z177423 p q) passes (p q)
		/// to MatchRule4Args.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
			{
				return MatchRule4Args(((Compound)(Object)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds and tests the first argument, then continues every surviving frame with label 13
		/// into MatchRule4SecondArg on the remaining arguments. An empty list fails with the empty
		/// stream.
		/// </summary>
		public Flowable MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Generic
			if((object)exp != (object)Compound.nil)
			{
				// The state array holds exp.cdr, env and globals in that order; call casts
				// state[0], state[1] and state[2] back to exactly these types, so the order must
				// stay in step.
				return TestRule4FirstArg(BindRule4FirstArg(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new Object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only when exactly one argument is left, so Rule4 needs exactly two arguments.
		/// For (z177423 p q r), exp here is (q r), and its cdr (r) is not nil, so the rule fails.
		/// </summary>
		public Flowable MatchRule4SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Apps
			if((object)exp != (object)Compound.nil)
			{
				if((object)exp.cdr == (object)Compound.nil)
					return TestRule4SecondArg(BindRule4SecondArg(exp.car, cframe, env, globals), env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Keeps the frame only if the condition holds. An empty result rejects it, and a single
		/// value rejects it only when that value is Globals.FALSE. A multi-valued result is
		/// flatmapped with label 12, yielding the frame once for every value that is not FALSE.
		/// </summary>
		public Flowable TestRule4SecondArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			// The condition runs in env extended with the candidate frame, so the m77694 binding
			// made just before is visible to it.
			resultWfe = EvalRule4SecondArgCondition(env.adjoin((Frame)matchresult), globals);
			
			// Without braces, the first else pairs with the FALSE check and the last else with
			// isSingletonStream, so the flatmap branch handles only results with more than one
			// value.
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				// state holds only the frame, which call returns for each non-FALSE value.
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule4SecondArgCondition(Environment env, Globals globals)
		{
			// Calls z177587 with two arguments: the value of m77694 and the result of calling
			// m77604 with no arguments. The nested cross calls with Compound.consFunc build that
			// list, ending in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Binds the last argument under m77694 without checking it; TestRule4SecondArg decides
		/// whether it is acceptable.
		/// </summary>
		public Flowable BindRule4SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filtering as TestRule4SecondArg, applied after the first argument is bound, with
		/// continuation label 11.
		/// </summary>
		public Flowable TestRule4FirstArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule4FirstArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule4FirstArgCondition(Environment env, Globals globals)
		{
			// Passes the value of z177679 and the result of m77604 with no arguments to z177587.
			// This is the only step where Rule4 differs from Rule2, whose first condition calls
			// m77588 instead.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Binds the first argument under z177679 with no check of its own.
		/// </summary>
		public Flowable BindRule4FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Rule3 guard on functor z177419, the same as Rule1's, so the same inputs reach both
		/// rules.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
			{
				return MatchRule3Args(((Compound)(Object)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the target sub-expression first, then continues each frame it yields with label
		/// 10 into MatchRule3FirstArg on the rest of the list.
		/// </summary>
		public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Generic
			if((object)exp != (object)Compound.nil)
			{
				return MatchRule3Target(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new Object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds and tests the middle argument, then continues with label 9 into
		/// MatchRule3SecondArg. Because that step needs exactly one argument left, Rule3 takes
		/// exactly three arguments after its functor.
		/// </summary>
		public Flowable MatchRule3FirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Apps
			if((object)exp != (object)Compound.nil)
			{
				return TestRule3FirstArg(BindRule3FirstArg(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new Object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last step of Rule3: succeeds only when exp holds exactly one element.
		/// </summary>
		public Flowable MatchRule3SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Apps
			if((object)exp != (object)Compound.nil)
			{
				if((object)exp.cdr == (object)Compound.nil)
					return TestRule3SecondArg(BindRule3SecondArg(exp.car, cframe, env, globals), env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters on the second-argument condition as TestRule4SecondArg does, using continuation
		/// label 8.
		/// </summary>
		public Flowable TestRule3SecondArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule3SecondArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule3SecondArgCondition(Environment env, Globals globals)
		{
			// The same second-argument condition as every other rule: z177587 applied to the value
			// of m77694 and the result of m77604 with no arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BindRule3SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// First-argument filter for Rule3, using continuation label 7.
		/// </summary>
		public Flowable TestRule3FirstArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule3FirstArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule3FirstArgCondition(Environment env, Globals globals)
		{
			// Rule3's first-argument condition, built like Rule4's, and the only test that
			// separates Rule3 from Rule1.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BindRule3FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts the target only if its functor is m77416, then hands its arguments to
		/// MatchRule3TargetArgs.
		/// </summary>
		public Flowable MatchRule3Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
			{
				return MatchRule3TargetArgs(((Compound)(Object)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments inside the target and binds the first under m77412 and
		/// the second under z177413. For example, (m77416 a b) yields a frame with m77412=a and
		/// z177413=b, while (m77416 a) or (m77416 a b c) fails.
		/// </summary>
		public Flowable MatchRule3TargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// tries(2)
			if(exp.Length() == 2)
			{
				// Collecting opt slotNames, reqs and rvar
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
				// Step past the first element so that exp.car is the second.
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
				exp = ((Compound)exp).cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule2 guard on functor z177423, the same as Rule4's, so Rule4 only ever sees inputs that
		/// Rule2 rejected.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
			{
				return MatchRule2Args(((Compound)(Object)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds and tests the first argument, then continues each surviving frame with label 6
		/// into MatchRule2SecondArg.
		/// </summary>
		public Flowable MatchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Generic
			if((object)exp != (object)Compound.nil)
			{
				return TestRule2FirstArg(BindRule2FirstArg(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new Object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly one argument is left, so Rule2 takes exactly two arguments.
		/// </summary>
		public Flowable MatchRule2SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Apps
			if((object)exp != (object)Compound.nil)
			{
				if((object)exp.cdr == (object)Compound.nil)
					return TestRule2SecondArg(BindRule2SecondArg(exp.car, cframe, env, globals), env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second-argument filter for Rule2, with continuation label 5 for multi-valued results.
		/// </summary>
		public Flowable TestRule2SecondArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule2SecondArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule2SecondArgCondition(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BindRule2SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// First-argument filter for Rule2, with continuation label 4.
		/// </summary>
		public Flowable TestRule2FirstArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule2FirstArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule2FirstArgCondition(Environment env, Globals globals)
		{
			// Rule2's first-argument condition: z177587 applied to the value of z177679 and the
			// result of calling m77588 with the single argument xxxxx.m880. The inner cross builds
			// that one-element argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BindRule2FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Rule1 guard on functor z177419, tried before every other rule.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
			{
				return MatchRule1Args(((Compound)(Object)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the target first, then continues each frame it yields with label 3 into
		/// MatchRule1FirstArg.
		/// </summary>
		public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Generic
			if((object)exp != (object)Compound.nil)
			{
				return MatchRule1Target(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new Object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the middle argument under z177679, tests it, and continues with label 2 into
		/// MatchRule1SecondArg.
		/// </summary>
		public Flowable MatchRule1FirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Generic
			if((object)exp != (object)Compound.nil)
			{
				return TestRule1FirstArg(BindRule1FirstArg(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new Object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last step of Rule1: exactly one argument must remain, which is bound under m77694 and
		/// tested. For (z177419 (m77416 a b) p q), the final frame binds m77412=a, z177413=b,
		/// z177679=p and m77694=q.
		/// </summary>
		public Flowable MatchRule1SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Apps
			if((object)exp != (object)Compound.nil)
			{
				if((object)exp.cdr == (object)Compound.nil)
					return TestRule1SecondArg(BindRule1SecondArg(exp.car, cframe, env, globals), env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second-argument filter for Rule1, using continuation label 1.
		/// </summary>
		public Flowable TestRule1SecondArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule1SecondArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule1SecondArgCondition(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BindRule1SecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// First-argument filter for Rule1, using continuation label 0.
		/// </summary>
		public Flowable TestRule1FirstArg(Flowable matchresult, Environment env, Globals globals)
		{
			// End of left to right
			if((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable resultWfe = null;
			
			resultWfe = EvalRule1FirstArgCondition(env.adjoin((Frame)matchresult), globals);
			
			if((Object)resultWfe == (Object)KStream.theEmptyStream)
				resultWfe = KStream.theEmptyStream;
			else if(resultWfe.isSingletonStream())
			// BooleanLits
			if((Object)resultWfe != Globals.FALSE)
				resultWfe = matchresult;
			else
				resultWfe = KStream.theEmptyStream;
			else
			{
				resultWfe = resultWfe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new Object[] {matchresult}));
			}
			
			return resultWfe;
		}
		
		public Flowable EvalRule1FirstArgCondition(Environment env, Globals globals)
		{
			// Rule1's first-argument condition calls m77588 with m880, as Rule2's does; Rule3 uses
			// m77604 here instead.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BindRule1FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Same target check as MatchRule3Target: functor m77416, with the arguments passed on to
		/// MatchRule1TargetArgs.
		/// </summary>
		public Flowable MatchRule1Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
			{
				return MatchRule1TargetArgs(((Compound)(Object)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the target's two arguments as MatchRule3TargetArgs does; any other length fails.
		/// </summary>
		public Flowable MatchRule1TargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// tries(2)
			if(exp.Length() == 2)
			{
				// Collecting opt slotNames, reqs and rvar
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
				exp = ((Compound)exp).cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes a matching step from a flatmap continuation. label picks the step, state is the
		/// array captured with the GenericInternalFunction, and arg is one element of the stream
		/// being flatmapped. Labels 0, 1, 4, 5, 7, 8, 11 and 12 filter condition values; labels 2,
		/// 3, 6, 9, 10 and 13 advance to the next argument. An unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable context = null;

			switch(label)
			{
				// Condition-value label: any value other than Globals.FALSE keeps the frame saved
				// in state[0], while FALSE drops it by returning the empty stream.
				case 0:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 1:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 2:
					// arg is a frame from Rule1's first-argument test, and state holds the
					// remaining list, env and globals captured in MatchRule1FirstArg.
					context = MatchRule1SecondArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 3:
					// Continuation after Rule1's target matched: the target's frame is extended
					// with the first argument.
					context = MatchRule1FirstArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// Same filtering as labels 0 and 1, here for Rule2's two argument tests.
				case 4:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 5:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 6:
					// Continues Rule2 with its second argument once the first has passed.
					context = MatchRule2SecondArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// Same filtering, here for Rule3's argument tests.
				case 7:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 8:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 9:
					// Continues Rule3 with its last argument.
					context = MatchRule3SecondArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 10:
					// Continues Rule3 after its target matched.
					context = MatchRule3FirstArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// Same filtering, here for Rule4's argument tests.
				case 11:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 12:
					if((object)arg != (object)Globals.FALSE)
						context = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;

				case 13:
					// Continues Rule4 with its second argument once the first has passed.
					context = MatchRule4SecondArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}

			return context;
		}
	}
}
