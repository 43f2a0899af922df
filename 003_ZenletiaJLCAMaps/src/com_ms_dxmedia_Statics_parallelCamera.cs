/*
 * Rewrites one call expression by trying five rules in a fixed order and building the result of
 * the first one that matches. apply binds the incoming arguments, and selectRule takes the head of
 * the Args value as the expression to match. Each matchRuleN returns a stream of binding frames or
 * the empty stream, and filterRuleN keeps a frame only if a HasType check passes in the
 * environment extended with it. Rules 1 and 3 take a qualified call on a two-part member access
 * with one argument and rebuild it as a call through RootName and two fixed qualifiers. Rules 2
 * and 4 take an unqualified one-argument call and answer with NoConversion. Stream continuations
 * come back through call, where an integer label picks the step that resumes.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Labels passed to GenericInternalFunction in this class must match the cases in call: 0, 2, 3
	/// and 5 resume the filters of rules 1, 2, 3 and 4, and 1 and 4 resume argument matching for
	/// rules 1 and 3.
	/// </summary>
	public class com_ms_dxmedia_Statics_parallelCamera : ClosureAtom
	{
		public com_ms_dxmedia_Statics_parallelCamera(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = null;
			// Matches the caller's argument list against the Args pattern variable and gives the
			// environment that selectRule reads Args from.
			callEnv = MUtils.mmpat(MapSymbols.Variables.Args, args, env);
			return selectRule(callEnv, globals);
		}

		public Flowable selectRule(Environment env, Globals globals)
		{
			// Only the first element bound to Args is matched; any further elements are not looked
			// at.
			Sexp expr = env.lookupVariable(MapSymbols.Variables.Args).getHead();
			Flowable matchresult;
			// Every rule starts from the same empty frame, so bindings from a failed rule never
			// leak into the next one.
			Frame cframe = PairFrame.nil;
			// Order decides overlaps: for a qualified call whose argument passes both type checks,
			// rule 1 wins over rule 3 and PrimaryMethodName is used; likewise rule 2 wins over
			// rule 4 for unqualified calls.
			if ((matchresult = matchRule1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; any other solutions are
				// dropped.
				env = env.adjoin((Frame)matchresult.getHead());
				return buildRule1(env, globals);
			}
			else if ((matchresult = matchRule2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(MapSymbols.Variables.NoConversion).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchRule3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return buildRule3(env, globals);
			}
			else if ((matchresult = matchRule4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(MapSymbols.Variables.NoConversion).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchRule5(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable matchRule5(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// No pattern and no test: the input frame is the match.
			return cframe;
		}

		public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as rule 2; only the type test differs, checking against
			// TypeNamed(ArgTypeName) and not PrimaryArgType.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.UnqualifiedCallFunctor)) != null) return matchRule4Args(((Compound)(exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: the list must be non-empty and its cdr nil, so
			// zero or two arguments give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return filterRule4(bindRule4Arg(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable filterRule4(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match skips the type test entirely.
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = testRule4(env.adjoin((Frame)matchresult), globals);
			// The test result decides the outcome in three ways: empty means no match; a single
			// non-FALSE value keeps the frame; a single FALSE drops it; several results are
			// flatmapped through call label 5, which returns the frame once for each non-FALSE
			// result.
			if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
			else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			return result;
		}

		public Flowable testRule4(Environment env, Globals globals)
		{
			// Calls HasType with the list (Argument, TypeNamed(ArgTypeName)), where cross with
			// consFunc conses each value onto the list built so far.
			return env.lookupVariable(MapSymbols.Variables.HasType).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.TypeNamed).apply(((Sexp)(MapSymbols.Constants.ArgTypeName)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindRule4Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Adds Argument to the frame built so far; the frame is returned as the match result.
			cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Argument, exp));
			return cframe;
		}

		public Flowable buildRule3(Environment env, Globals globals)
		{
			// Registers ImportName, then releases Target; the returned streams are discarded, and
			// forceAllSolutions makes both calls run all their solutions here and not leave them
			// pending.
			env.lookupVariable(MapSymbols.Variables.RegisterImport).apply(env.lookupVariable(MapSymbols.Variables.ImportName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.Variables.ReleaseTarget).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds MakeCall(access, args): access is MakeName(RootName()) followed by
			// FirstQualifier, SecondQualifier and AlternateMethodName, each added by one
			// MakeMemberAccess; args is MakeArgumentList over the translated Argument. The matched
			// Target and MemberName take no part in the new call.
			return env.lookupVariable(MapSymbols.Variables.MakeCall).apply(env.lookupVariable(MapSymbols.Variables.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Variables.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Variables.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Variables.MakeName).apply(env.lookupVariable(MapSymbols.Variables.RootName).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(MapSymbols.Constants.FirstQualifier)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(MapSymbols.Constants.SecondQualifier)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(MapSymbols.Constants.AlternateMethodName)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.MakeArgumentList).apply(env.lookupVariable(MapSymbols.Variables.Translate).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The value returned by the functor check is cast to Compound, and its cdr is taken as
			// the call's argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.QualifiedCallFunctor)) != null) return matchRule3Args(((Compound)(exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must be a member access; each frame it yields is passed
				// through call label 4 along with the remaining arguments.
				Flowable result = matchRule3Target(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// After the target, exactly one argument must remain; for example (T.M A) binds Target
			// to T, MemberName to M and Argument to A, while (T.M A B) fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return filterRule3(bindRule3Arg(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable filterRule3(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = testRule3(env.adjoin((Frame)matchresult), globals);
			// Same three-way handling of the test result as in filterRule4, resuming through call
			// label 3.
			if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
			else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
			return result;
		}

		public Flowable testRule3(Environment env, Globals globals)
		{
			// Same type test as rule 4, applied to the argument of a qualified call.
			return env.lookupVariable(MapSymbols.Variables.HasType).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.TypeNamed).apply(((Sexp)(MapSymbols.Constants.ArgTypeName)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindRule3Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Argument, exp));
			return cframe;
		}

		public Flowable matchRule3Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The member access is checked for its functor, and its parts are then matched by
			// matchRule3TargetParts.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.MemberAccessFunctor)) != null) return matchRule3TargetParts(((Compound)(exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule3TargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The member access must have exactly two parts, target then member name; any other
			// length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.MemberName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check is the same as rule 4's; rule 2 is tried first, so PrimaryArgType
			// is checked before TypeNamed(ArgTypeName).
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.UnqualifiedCallFunctor)) != null) return matchRule2Args(((Compound)(exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument, as in matchRule4Args.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return filterRule2(bindRule2Arg(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable filterRule2(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = testRule2(env.adjoin((Frame)matchresult), globals);
			// Same three-way handling of the test result as in filterRule4, resuming through call
			// label 2.
			if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
			else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			return result;
		}

		public Flowable testRule2(Environment env, Globals globals)
		{
			// PrimaryArgType is called with no arguments, and its result is the type passed to
			// HasType.
			return env.lookupVariable(MapSymbols.Variables.HasType).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.PrimaryArgType).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindRule2Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Argument, exp));
			return cframe;
		}

		public Flowable buildRule1(Environment env, Globals globals)
		{
			// Same side effects, in the same order, as in buildRule3.
			env.lookupVariable(MapSymbols.Variables.RegisterImport).apply(env.lookupVariable(MapSymbols.Variables.ImportName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.Variables.ReleaseTarget).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Identical to buildRule3's call construction except that the final member name is
			// PrimaryMethodName.
			return env.lookupVariable(MapSymbols.Variables.MakeCall).apply(env.lookupVariable(MapSymbols.Variables.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Variables.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Variables.MakeMemberAccess).apply(env.lookupVariable(MapSymbols.Variables.MakeName).apply(env.lookupVariable(MapSymbols.Variables.RootName).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(MapSymbols.Constants.FirstQualifier)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(MapSymbols.Constants.SecondQualifier)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(MapSymbols.Constants.PrimaryMethodName)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.MakeArgumentList).apply(env.lookupVariable(MapSymbols.Variables.Translate).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Rule 1 has the same pattern as rule 3 and differs only in its type test and its
			// built method name.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.QualifiedCallFunctor)) != null) return matchRule1Args(((Compound)(exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The frames from the target match go through call label 1, which goes on with the
				// remaining arguments.
				Flowable result = matchRule1Target(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The cframe passed in already holds Target and MemberName from the target match, so
			// Argument is added to them.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return filterRule1(bindRule1Arg(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable filterRule1(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = testRule1(env.adjoin((Frame)matchresult), globals);
			// Same three-way handling of the test result as in filterRule4, resuming through call
			// label 0.
			if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
			else if (result.isSingletonStream()) if (result != Globals.FALSE) result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			return result;
		}

		public Flowable testRule1(Environment env, Globals globals)
		{
			// Same type test as rule 2, applied to the argument of a qualified call.
			return env.lookupVariable(MapSymbols.Variables.HasType).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.PrimaryArgType).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindRule1Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Argument, exp));
			return cframe;
		}

		public Flowable matchRule1Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.MemberAccessFunctor)) != null) return matchRule1TargetParts(((Compound)(exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule1TargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Two parts are required, as in matchRule3TargetParts.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.MemberName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Dispatches stream continuations: expr is the element being mapped, and state is the
		/// array given when the GenericInternalFunction was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp expr)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					// Filter continuation: a non-FALSE test value yields the saved match frame,
					// and FALSE yields the empty stream.
					if (expr != Globals.FALSE) result = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 1:
					// Continuation for matching the arguments: expr is a frame from the target
					// match, and state holds the remaining arguments, the environment and globals.
					result = matchRule1Rest((Compound)(state[0]), (Frame)expr, (Environment)(state[1]), (Globals)state[2]);
					break;
				case 2:
					if (expr != Globals.FALSE) result = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 3:
					if (expr != Globals.FALSE) result = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 4:
					result = matchRule3Rest((Compound)(state[0]), (Frame)expr, (Environment)(state[1]), (Globals)state[2]);
					break;
				case 5:
					if (expr != Globals.FALSE) result = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
			}
			// A label without a case returns null.
			return result;
		}
	}
}
