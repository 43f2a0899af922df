/*
 * Rewrites a matched call expression by trying four fixed pattern rules in order and returning the
 * first rule's result, with a catch-all fallback. apply binds the incoming arguments through
 * MUtils.mmpat, and matchRules reads back the expression held under m77392. Each rule first checks
 * the expression's functor. It then walks the argument list, binding each argument into a fresh
 * frame and testing it by calling the function held in z177587. Matching is stream-based: each
 * step returns either an empty stream or frames. Later steps are chained through flatmap
 * continuations carrying integer labels, which call() dispatches back to the right method.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	
	
	using AtomsEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq;
	/// <summary>
	/// Closure atom whose application runs the rule matcher below. The class and its continuations
	/// share only the captured env and the per-call frames passed along.
	/// </summary>
	public class java_sql_ResultSet_updateBoolean:ClosureAtom
	{
		/// <summary>
		/// Keeps the defining environment in the base closure as this.env; apply matches against it
		/// rather than the caller's environment.
		/// </summary>
		public java_sql_ResultSet_updateBoolean(AtomsEnvironment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			AtomsEnvironment env = null;
			// The returned environment must hold a binding for m77392, because matchRules reads
			// the expression to rewrite from that symbol.
			env = MUtils.mmpat(MapSymbols.xxxx.m77392, args, this.env);
			return matchRules(env, globals);
		}
		public Flowable matchRules(AtomsEnvironment env, Globals globals)
		{
			// Only the head of the value bound to m77392 is matched, so any further elements in
			// that stream are ignored.
			Sexp expr = env.lookupVariable(MapSymbols.xxxx.m77392).getHead();
			Flowable matchresult = null;
			// Every rule starts from the same empty frame, so bindings made by a failed rule
			// (z177679, m77694 and the target parts) never leak into the next rule.
			Frame cframe = PairFrame.nil;
			// Rules are tried in fixed order and the first non-empty match stream wins. For an
			// input that passes both rule 1 and rule 3, only rule 1's branch runs.
			if ((matchresult = matchRule1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame of the stream is adjoined. Other frames a
				// multi-valued test may have produced are dropped.
				env = env.adjoin((Frame) matchresult.getHead());
				// Rule 1 yields the value bound to m77420, looked up in the environment that now
				// includes the rule's frame.
				return env.lookupVariable(MapSymbols.xxxx.m77420);
			}
			else
			if ((matchresult = matchRule2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Rules 2 and 4 both yield the result of calling m77424 with no arguments, rather
				// than returning its bound value.
				return env.lookupVariable(MapSymbols.xxxx.m77424).apply(Compound.nil, (Flowable) (null), globals);
			}
			else
			if ((matchresult = matchRule3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Rule 3 has the same result as rule 1, so reordering these two only changes which
				// test decides a match, not the value returned.
				return env.lookupVariable(MapSymbols.xxxx.m77420);
			}
			else
			if ((matchresult = matchRule4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(MapSymbols.xxxx.m77424).apply(Compound.nil, (Flowable) (null), globals);
			}
			else
			if ((matchresult = matchAnything(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback's frame is the empty frame, so adjoining it adds no bindings.
				env = env.adjoin((Frame) matchresult.getHead());
				// When none of the four rules apply, the result is an empty compound.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression without inspecting it and hands back the frame it was given, here
		/// PairFrame.nil.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Rule 4 uses the same functor as rule 2 and the same two-argument shape. It differs only
		/// in the test applied to the first argument.
		/// </summary>
		public Flowable matchRule4(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177423)) != null)
				return matchRule4Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and tests the first argument, then continues through label 13 with the remaining
		/// list. An empty argument list fails at once.
		/// </summary>
		public Flowable matchRule4Args(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// flatmap feeds each surviving frame to call(13, ...), which runs matchRule4LastArg on
			// the rest of the list with that frame.
			if (exp != Compound.nil)
				return checkRule4FirstArg(bindRule4FirstArg(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument to remain. For arguments (a b), this method receives (b)
		/// and matches; for (a b c) it receives (b c), whose cdr is not nil, so rule 4 fails.
		/// </summary>
		public Flowable matchRule4LastArg(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkRule4LastArg(bindRule4LastArg(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns the test result into a frame stream. An empty result fails. A single non-FALSE
		/// value keeps the frame and a single FALSE drops it. A multi-valued result is filtered
		/// element by element through label 12.
		/// </summary>
		public Flowable checkRule4LastArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// The test runs in the closure environment extended with the candidate frame, so
				// the just-bound m77694 is visible to the lookup.
				result = testRule4LastArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule4LastArg(AtomsEnvironment env, Globals globals)
		{
			// Calls the function in z177587 with a two-element list: the value bound to m77694,
			// then the result of calling m79412 with no arguments. All four rules use this same
			// last-argument test.
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m79412).apply(Compound.nil, (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		/// <summary>
		/// Binds the last argument under m77694. This name is shared by every rule, but frames are
		/// per rule so the bindings do not collide.
		/// </summary>
		public Flowable bindRule4LastArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.m77694, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same filtering as checkRule4LastArg, using label 11 for the multi-valued case.
		/// </summary>
		public Flowable checkRule4FirstArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule4FirstArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule4FirstArg(AtomsEnvironment env, Globals globals)
		{
			// Calls z177587 with the value bound to z177679 and the result of calling m77604 with
			// no arguments. Rules 3 and 4 share this first-argument test; rules 1 and 2 use a
			// different one.
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77604).apply(Compound.nil, (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule4FirstArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// Binds the first argument under z177679, the name the paired test reads back.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.z177679, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Rule 3 uses the same functor and three-argument shape as rule 1. Only its test on the
		/// second argument differs.
		/// </summary>
		public Flowable matchRule3(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177419)) != null)
				return matchRule3Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule3Args(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// The first argument must itself be a compound with functor m77416 and two parts. Each
			// frame it yields continues through label 10 to the second argument.
			if (exp != Compound.nil)
				return matchRule3Target(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule3SecondArg(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// After binding and testing the second argument, the remaining list goes through label
			// 9 to the last-argument step.
			if (exp != Compound.nil)
				return checkRule3SecondArg(bindRule3SecondArg(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule3LastArg(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// Exactly one argument must be left, so rule 3 matches only a three-argument call.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkRule3LastArg(bindRule3LastArg(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filtering as the other check methods, with label 8 for a multi-valued test result.
		/// </summary>
		public Flowable checkRule3LastArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule3LastArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 8, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule3LastArg(AtomsEnvironment env, Globals globals)
		{
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m79412).apply(Compound.nil, (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule3LastArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.m77694, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Tests the second argument under rule 3, with label 7 for multi-valued results.
		/// </summary>
		public Flowable checkRule3SecondArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule3SecondArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 7, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule3SecondArg(AtomsEnvironment env, Globals globals)
		{
			// Same test as testRule4FirstArg: z177587 applied to the bound z177679 value and to
			// the result of calling m77604.
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77604).apply(Compound.nil, (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule3SecondArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.z177679, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Matches the target argument only when its functor is m77416. Any other shape returns an
		/// empty stream and rule 3 fails.
		/// </summary>
		public Flowable matchRule3Target(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m77416)) != null)
				return bindRule3TargetParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The target must have exactly two parts after its functor. These are bound in order to
		/// m77412 and z177413, and any other length fails.
		/// </summary>
		public Flowable bindRule3TargetParts(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// Length() counts the parts after the functor. For example, a target with three parts
			// returns an empty stream here.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.m77412, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.z177413, (Flowable) exp.car));
				exp = exp.cdr;
				// The frame itself is returned as the match result, which matchRule3Args then
				// flatmaps into label 10.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 matches calls whose functor is z177423 with exactly two arguments.
		/// </summary>
		public Flowable matchRule2(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177423)) != null)
				return matchRule2Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule2Args(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// Each frame surviving the first-argument test continues through label 6 to
			// matchRule2LastArg.
			if (exp != Compound.nil)
				return checkRule2FirstArg(bindRule2FirstArg(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule2LastArg(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// Exactly one argument may remain after the first, so rule 2 matches only two-argument
			// calls.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkRule2LastArg(bindRule2LastArg(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters the last-argument test result, with label 5 for the multi-valued case.
		/// </summary>
		public Flowable checkRule2LastArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule2LastArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 5, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule2LastArg(AtomsEnvironment env, Globals globals)
		{
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m79412).apply(Compound.nil, (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule2LastArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.m77694, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Filters the first-argument test result, with label 4 for the multi-valued case.
		/// </summary>
		public Flowable checkRule2FirstArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule2FirstArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule2FirstArg(AtomsEnvironment env, Globals globals)
		{
			// Calls z177587 with the bound z177679 value and the result of calling m77588 on a
			// one-element list holding m880. Rule 1's second-argument test is identical.
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77588).apply(MapSymbols.xxxxx.m880.cross(Compound.consFunc, Compound.nil), (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule2FirstArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.z177679, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Rule 1 matches calls whose functor is z177419 with exactly three arguments, the first
		/// being an m77416 target.
		/// </summary>
		public Flowable matchRule1(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177419)) != null)
				return matchRule1Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule1Args(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if (exp != Compound.nil)
				return matchRule1Target(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule1SecondArg(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if (exp != Compound.nil)
				return checkRule1SecondArg(bindRule1SecondArg(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRule1LastArg(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			// Exactly one argument must remain. For (t a b), this method receives (b), and for (t
			// a b c) it fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkRule1LastArg(bindRule1LastArg(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters rule 1's last-argument test result, with label 1 for the multi-valued case.
		/// </summary>
		public Flowable checkRule1LastArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule1LastArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule1LastArg(AtomsEnvironment env, Globals globals)
		{
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m79412).apply(Compound.nil, (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule1LastArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.m77694, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Filters rule 1's second-argument test result, with label 0 for the multi-valued case.
		/// </summary>
		public Flowable checkRule1SecondArg(Flowable matchresult, AtomsEnvironment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testRule1SecondArg(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				return result;
			}
		}
		public Flowable testRule1SecondArg(AtomsEnvironment env, Globals globals)
		{
			return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77588).apply(MapSymbols.xxxxx.m880.cross(Compound.consFunc, Compound.nil), (Flowable) (null), globals).cross(Compound.consFunc, Compound.nil)), (Flowable) (null), globals);
		}
		public Flowable bindRule1SecondArg(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.z177679, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Identical to matchRule3Target; both rules require the same target shape.
		/// </summary>
		public Flowable matchRule1Target(Sexp exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m77416)) != null)
				return bindRule1TargetParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two target parts in order to m77412 and z177413; any other part count yields
		/// an empty stream.
		/// </summary>
		public Flowable bindRule1TargetParts(Compound exp, Frame cframe, AtomsEnvironment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.m77412, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(MapSymbols.xxxx.z177413, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatches flatmap continuations by label. Labels 0, 1, 4, 5, 7, 8, 11 and 12 filter one
		/// element of a multi-valued test result. Labels 2, 3, 6, 9, 10 and 13 receive a frame and
		/// match the next argument. Each label must stay paired with the GenericInternalFunction
		/// that created it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// For a filter label, state[0] is the candidate frame. It is kept for each
				// non-FALSE element and dropped for FALSE, so a test producing (x FALSE y) yields
				// that frame twice.
				case 0: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 1: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// For a step label, state holds the remaining argument list, the environment and
				// the globals, and arg is a frame produced by the previous step.
				case 2: 
					result = matchRule1LastArg((Compound) state[0], (Frame) arg, (AtomsEnvironment) state[1], (Globals) state[2]);
					break;
				
				// Continues rule 1 after the target matched, moving on to the second argument.
				case 3: 
					result = matchRule1SecondArg((Compound) state[0], (Frame) arg, (AtomsEnvironment) state[1], (Globals) state[2]);
					break;
				
				// Filter for rule 2's first-argument test.
				case 4: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 5: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Continues rule 2 with its last argument.
				case 6: 
					result = matchRule2LastArg((Compound) state[0], (Frame) arg, (AtomsEnvironment) state[1], (Globals) state[2]);
					break;
				
				// Filter for rule 3's second-argument test.
				case 7: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Continues rule 3 with its last argument.
				case 9: 
					result = matchRule3LastArg((Compound) state[0], (Frame) arg, (AtomsEnvironment) state[1], (Globals) state[2]);
					break;
				
				// Continues rule 3 after the target matched.
				case 10: 
					result = matchRule3SecondArg((Compound) state[0], (Frame) arg, (AtomsEnvironment) state[1], (Globals) state[2]);
					break;
				
				// Filter for rule 4's first-argument test; label 12 is the filter for its last
				// argument.
				case 11: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Continues rule 4 with its last argument.
				case 13: 
					result = matchRule4LastArg((Compound) state[0], (Frame) arg, (AtomsEnvironment) state[1], (Globals) state[2]);
					break;
				
			}
			// An unknown label falls through the switch and returns null, not the empty stream.
			return result;
		}
	}
}
