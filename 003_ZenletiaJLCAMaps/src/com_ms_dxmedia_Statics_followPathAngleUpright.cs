/*
 * Evaluates a closure by taking the first element of its argument list, matching it against four
 * rule patterns in a fixed order, and running the body of the first rule that matches. apply binds
 * the argument list and hands off to matchBody, which tries the rules in turn. Each rule is split
 * into a functor check, per-argument bind steps and test steps, chained together through stream
 * flatmaps. The continuations for those flatmaps are GenericInternalFunction objects that hold an
 * integer label and a state array, and call dispatches each label back into the right matching
 * method. Bindings build up in one Frame passed from step to step, and that frame joins the
 * environment only after a whole pattern has matched.
 */
#region Using Directives

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;

#endregion

namespace Zenletia.JLCA.Maps 
{
	/// <summary>
	/// The rules form two pairs. A and C need functor m66754, and B and D need functor z166783.
	/// Within a pair, the two rules share a shape and differ only in the test on the second bound
	/// argument. Symbols from Symbols.xxxx are looked up as variables or used as functors, while
	/// symbols from Symbols.xxxxx are passed as literal data and never looked up.
	/// </summary>
	public class com_ms_dxmedia_Statics_followPathAngleUpright : ClosureAtom
	{
		public com_ms_dxmedia_Statics_followPathAngleUpright(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		/// <summary>
		/// The exp parameter is not read. Matching works only from args and the environment that
		/// mmpat builds.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// The working environment is built from this.env, the closure's own environment, not
			// from a caller's. z166705 is bound according to args, so every later lookup sees the
			// closure's scope plus that binding.
			env = MUtils.mmpat(Symbols.xxxx.z166705, args, this.env);
			return matchBody(env, globals);
		}
		/// <summary>
		/// Rules are tried strictly in order, and each later rule is tried only when every earlier
		/// one produced the empty stream. Because A and C accept the same shape, an input that
		/// passes both of A's tests never reaches C. The same holds for B before D.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the value bound to z166705, so only that one
			// element is matched against the rules and any further elements are ignored here.
			Sexp input = env.lookupVariable(Symbols.xxxx.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable followPathAngleUpright_match_result = null;
			// Every rule starts from the empty PairFrame.nil, so bindings from a rule that failed
			// part way can never leak into the next rule tried.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The assignment inside the condition keeps the match stream so that the branch body
			// can read its head. Only the head, the first solution frame, is used, and any further
			// solutions in the stream are dropped.
			if ((followPathAngleUpright_match_result = matchRuleA(input,cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the winning frame makes m67124, z167125, z166775 and z166751 visible
				// to bodyRuleA as ordinary variables.
				env = env.adjoin((Frame) followPathAngleUpright_match_result.getHead());
				return bodyRuleA(env, globals);
			}
			else if ((followPathAngleUpright_match_result = matchRuleB(input,cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) followPathAngleUpright_match_result.getHead());
				// Rule B has no separate body method. It looks up m66784 and applies it to an
				// empty argument list, with a null expression, and returns whatever stream that
				// yields.
				return env.lookupVariable(Symbols.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((followPathAngleUpright_match_result = matchRuleC(input,cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Rule C is reached only when rule A failed. For an input shaped like rule A's,
				// that means A's second test on z167125 rejected it.
				env = env.adjoin((Frame) followPathAngleUpright_match_result.getHead());
				return bodyRuleC(env, globals);
			}
			else if ((followPathAngleUpright_match_result = matchRuleD(input,cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Rule D's action is the same call to m66784 as rule B's, so the two rules differ
				// only in which inputs they accept.
				env = env.adjoin((Frame) followPathAngleUpright_match_result.getHead());
				return env.lookupVariable(Symbols.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((followPathAngleUpright_match_result = matchFallback(input,PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) followPathAngleUpright_match_result.getHead());
				return Compound.nil;
			}
			else 
			{
				// Globals.FALSE is returned only when the fallback step also yields the empty
				// stream.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// No pattern or test is applied here. The incoming frame is returned unchanged as the
		/// match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// This is the same functor check as matchRuleB. The functor is z166783, and the symbol
		/// itself is passed as the expected functor, not looked up. A null result means the functor
		/// did not match. Otherwise the cdr of the returned compound is the argument list walked by
		/// matchRuleDFirst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.xxxx.z166783)))!= null)
			{
				return matchRuleDFirst(((Compound) exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to m67124 and gates it with testRuleDFirst. Each frame that
		/// survives flows through label 13 into matchRuleDSecond with the remaining arguments. An
		/// empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleDFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return checkRuleDFirst(bindRuleDFirst((Sexp) exp.car,cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument. For example, (z166783 p q) reaches here with
		/// (q) and binds q. With (q r), the cdr is not nil and the rule fails. With (z166783 p),
		/// this step sees nil and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleDSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return checkRuleDSecond(bindRuleDSecond((Sexp) exp.car,cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The check gate used by every rule. An empty bind result stays empty. Otherwise the test
		/// runs in the environment extended by the candidate frame, so the variable just bound is
		/// visible to it. A single non-FALSE result keeps the frame. A single FALSE result, or an
		/// empty one, drops it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleDSecond(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleDSecond(env.adjoin((Frame) matchresult), globals);
				// The dangling else attaches to the nearest if. The first else pairs with the
				// FALSE check, and the final else pairs with isSingletonStream, so only test
				// streams with several results reach the flatmap.
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				// Label 12 emits the saved frame once for each non-FALSE test result and drops
				// FALSE ones. For example, results (T, FALSE, T) give the frame twice, and
				// matchBody then uses only the first.
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 12, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		/// <summary>
		/// Applies m66744 to a two-element argument list: the value bound to z167125 and the result
		/// of applying z166745 to the literal m67160. This is the same test as testRuleCSecond, and
		/// it is what separates D from B.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleDSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp) Symbols.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// The argument expression is cast straight to Flowable and bound as it is, without being
		/// evaluated.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleDSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The same gate as checkRuleDSecond, guarding the m67124 binding, with label 11 as the
		/// continuation for test streams that have several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleDFirst(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleDFirst(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 11, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		/// <summary>
		/// Applies m66744 to the value bound to m67124 and to z166745 applied to the literal
		/// z171967. All four rules use exactly this first-argument test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleDFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp) Symbols.xxxxx.z171967).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleDFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Identical to bodyRuleA except for one literal: z172787 is used where rule A uses m72760.
		/// A change to the shared structure has to be made in both bodies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyRuleC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The two calls before the return are forced to completion with forceAllSolutions and
			// their results are discarded. They therefore run, in this order, before the returned
			// expression is built. The second call passes z166775, which was bound from the nested
			// m66778 compound.
			env.lookupVariable(Symbols.xxxx.m66816).apply(env.lookupVariable(Symbols.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.xxxx.z171483).apply(env.lookupVariable(Symbols.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The innermost call applies z166821 to no arguments and passes the result to m66732.
			// That value then goes through three z166731 calls, each pairing it with a literal:
			// m66822, z166823, then z172787. The other argument to m66766 is m66768 applied to
			// z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(Symbols.xxxx.m66766).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.m66732).apply(env.lookupVariable(Symbols.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.z172787).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m66768).apply(env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same functor check as matchRuleA. Rule C inherits its whole shape from A and differs
		/// only in its second-argument test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.xxxx.m66754)))!= null)
			{
				return matchRuleCArgs(((Compound) exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must itself match the nested m66778 pattern. Its frame, holding
		/// z166775 and z166751, flows through label 10 into matchRuleCFirst, which sees the
		/// arguments after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleCArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return matchRuleCHead((Sexp) exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Receives the frame built by the head match as cframe, so m67124 is added on top of
		/// z166775 and z166751. Survivors continue through label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleCFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return checkRuleCFirst(bindRuleCFirst((Sexp) exp.car,cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Completes rule C: exactly one argument must remain after the head and the first
		/// argument, so the input needs exactly three arguments after its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleCSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return checkRuleCSecond(bindRuleCSecond((Sexp) exp.car,cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same gate shape as the others, wrapping testRuleCSecond, with label 8 for test streams
		/// that have several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleCSecond(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleCSecond(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 8, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		/// <summary>
		/// Differs from testRuleASecond: z167125 is tested against z166745 applied to the literal
		/// m67160, not against the result of calling z167177 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleCSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp) Symbols.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Adds z167125 to the frame that already carries the head bindings and m67124.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleCSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Gate for rule C's first argument, continuing through label 7 when the test yields
		/// several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleCFirst(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleCFirst(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 7, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		/// <summary>
		/// Same expression as testRuleAFirst, so an input that fails this test here also failed it
		/// in rule A.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleCFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp) Symbols.xxxxx.z171967).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleCFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument of the outer compound has functor m66778 before its two
		/// parts are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleCHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.xxxx.m66778)))!= null)
			{
				return matchRuleCHeadArgs(((Compound) exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleCHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are needed. The first is bound to z166775 and the second to
			// z166751, and any other count makes the head match, and therefore the whole rule,
			// fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rules B and D share the functor z166783 and bind two arguments directly, with no nested
		/// head pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.xxxx.z166783)))!= null)
			{
				return matchRuleBFirst(((Compound) exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds m67124 and gates it with testRuleBFirst. Each surviving frame continues through
		/// label 6 with the argument tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleBFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return checkRuleBFirst(bindRuleBFirst((Sexp) exp.car,cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must remain, so rule B accepts exactly two arguments after its
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleBSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return checkRuleBSecond(bindRuleBSecond((Sexp) exp.car,cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Gate for rule B's second argument, with label 5 for test streams that have several
		/// results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleBSecond(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleBSecond(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 5, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		/// <summary>
		/// Same as testRuleASecond: z167125 is compared through m66744 with the result of calling
		/// z167177 with no arguments. This is the test that lets B win over D.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleBSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleBSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Gate for rule B's first argument, with label 4 for test streams that have several
		/// results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleBFirst(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleBFirst(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 4, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleBFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp) Symbols.xxxxx.z171967).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleBFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Runs only after rule A's full pattern and both tests have passed, so m67124, z167125,
		/// z166775 and z166751 are all bound in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyRuleA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Symbols.xxxx.m66816).apply(env.lookupVariable(Symbols.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.xxxx.z171483).apply(env.lookupVariable(Symbols.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The nesting matches bodyRuleC, but the third literal passed to z166731 is m72760. As
			// a trace, z166821() goes to m66732, then z166731 with m66822, then z166823, then
			// m72760, and the result is paired with m66768 of the two z166795 results.
			return env.lookupVariable(Symbols.xxxx.m66766).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.m66732).apply(env.lookupVariable(Symbols.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.m72760).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m66768).apply(env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matching starts here for an input such as (m66754 (m66778 x y) p q). The functor check
		/// passes, and the cdr ((m66778 x y) p q) goes to matchRuleAArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.xxxx.m66754)))!= null)
			{
				return matchRuleAArgs(((Compound) exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For that example, the head match binds z166775 to x and z166751 to y. Label 3 then calls
		/// matchRuleAFirst with (p q) and that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleAArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return matchRuleAHead((Sexp) exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For that example, p is bound to m67124 and tested. Label 2 then calls matchRuleASecond
		/// with (q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleAFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return checkRuleAFirst(bindRuleAFirst((Sexp) exp.car,cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleASecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For that example, (q) has a nil cdr, so q is bound to z167125 and tested. An input
			// with four arguments stops here, and after C, B and D also fail it reaches the
			// fallback.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return checkRuleASecond(bindRuleASecond((Sexp) exp.car,cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last gate of rule A. The frame it returns is the one matchBody adjoins for bodyRuleA,
		/// and label 1 handles test streams that have several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleASecond(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleASecond(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 1, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleASecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleASecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Gate for rule A's first argument, with label 0 for test streams that have several
		/// results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkRuleAFirst(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultflowed;
				matchresultflowed=testRuleAFirst(env.adjoin((Frame) matchresult), globals);
				if (matchresultflowed== KStream.theEmptyStream) 
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (matchresultflowed.isSingletonStream()) 
				if (matchresultflowed!=Globals.FALSE) 
				matchresultflowed=matchresult;
				else
				matchresultflowed=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
				{
				matchresultflowed=matchresultflowed.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
				}
				return matchresultflowed;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable testRuleAFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp) Symbols.xxxxx.z171967).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleAFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The nested head is matched against the starting frame passed from matchRuleAArgs, which
		/// comes from matchBody's PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleAHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.xxxx.m66778)))!= null)
			{
				return matchRuleAHeadArgs(((Compound) exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRuleAHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The two-argument head pattern is duplicated in matchRuleCHeadArgs, and both must
			// bind the same symbols for the shared body structure to work.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatches flatmap continuations. arg is the stream element produced by the step before,
		/// and state holds what the creating method saved with the label. The labels are unique
		/// within this class and tied to particular call sites.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// These eight labels come from the check gates. Their state holds only the
				// candidate frame.
				case 0:
				case 1:
				case 4:
				case 5:
				case 7:
				case 8:
				case 11:
				case 12:
					// A test result that is FALSE drops the candidate. Any other result passes the
					// saved frame through unchanged.
					if (arg != Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 2:
					// Label 2 comes from matchRuleAFirst. arg is the frame that passed the first
					// test, and state holds the argument tail, the environment and globals.
					result = matchRuleASecond((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					// Label 3 comes from matchRuleAArgs, after the nested head has matched.
					result = matchRuleAFirst((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					// Label 6 comes from matchRuleBFirst.
					result = matchRuleBSecond((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					// Label 9 comes from matchRuleCFirst.
					result = matchRuleCSecond((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					// Label 10 comes from matchRuleCArgs, after the nested head of rule C has
					// matched.
					result = matchRuleCFirst((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					// Label 13 comes from matchRuleDFirst.
					result = matchRuleDSecond((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
			}
			// A label outside the listed cases leaves result as null.
			return result;
		}
	}
}
