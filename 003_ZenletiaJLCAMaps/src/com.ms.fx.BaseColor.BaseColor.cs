/*
 * Implements a closure that binds its argument list to the pattern xxxx.m79940 and then tries four
 * rules in order, plus a fallback. Each rule requires the value to have the functor xxxx.z179973,
 * binds its arguments by position into a Frame, and tests the bound values through the environment
 * function xxxx.z179953. A test that returns several values is resolved lazily by flatmap
 * callbacks that re-enter call with small integer labels. Rules 1 to 3 then evaluate a shared
 * condition whose results come back through ifmethod with label pairs, while rule 4 goes straight
 * to EvaluateRule4. The only state is the Environment, the Frame values and the object arrays held
 * by the callbacks, so the labels given to the callback constructors must match the cases in call
 * and ifmethod.
 */
using System.Runtime.CompilerServices;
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
	/// The constructor passes the environment to ClosureAtom, which keeps it as the env that apply
	/// reads when the closure is invoked.
	/// </summary>
	public class com_ms_fx_BaseColor_BaseColor : ClosureAtom
	{
		public com_ms_fx_BaseColor_BaseColor(Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Runs when the closure is applied: mmpat binds the whole argument list under xxxx.m79940,
		/// and ApplyRules selects a rule from that binding.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// The extended environment comes from the closure's own env, and ApplyRules reads the
			// bound value back under the same key, so both sites must use the same pattern symbol.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			return ApplyRules(newenv, globals);
		}

		/// <summary>
		/// Returns the chosen rule's result stream, an empty list from the fallback, or
		/// Globals.FALSE when even the fallback fails.
		/// </summary>
		public Flowable ApplyRules(Environment env, Globals globals)
		{
			// Only the head of the bound stream is tested, so any further values bound under
			// xxxx.m79940 are ignored here.
			Sexp value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable solutions = null;
			// Every matcher starts from the empty frame, so bindings made by a rule that fails
			// never reach the next rule.
			Frame initialFrame = PairFrame.nil;
			// The first matcher that returns a non-empty stream wins. Rules 1 and 2 both accept
			// four arguments and rules 3 and 4 both accept two, so for a given shape the later
			// rule runs only when a test in the earlier rule rejects the value.
			if ((solutions = MatchRule1(value, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first matching frame is adjoined, even if rule 1's tests produced
				// several. Its bindings xxxx.m79970, m79952, m79960 and z179965 are what the
				// condition and ifmethod labels 137 and 138 read.
				env = env.adjoin((Frame)solutions.getHead());
				// Applies xxxx.z179989 to a list of two items: the first argument xxxx.m79970 and
				// the result of calling xxxx.m79990 with no arguments. Each resulting value goes
				// to an ifinternalfunction that calls back into ifmethod with label 138 or 137.
				// Rules 2 and 3 evaluate this same expression and differ only in their label
				// pairs.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79990).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals).flatmap(new ifinternalfunction(138, 137, this
					, env, globals));
			}
			else if ((solutions = MatchRule2(value, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions.getHead());
				// Uses the same condition as rule 1. Labels 140 and 139 go back to ifmethod, where
				// 139 builds the output from the three values that rule 2 bound after the first
				// argument.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79990).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals).flatmap(new ifinternalfunction(140, 139, this
					, env, globals));
			}
			else if ((solutions = MatchRule3(value, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions.getHead());
				// Uses the same condition again. Label 141 reads only xxxx.m80008, the one extra
				// value rule 3 binds, and label 142 returns xxxx.m79988 just as 138 and 140 do.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79990).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals).flatmap(new ifinternalfunction(142, 141, this
					, env, globals));
			}
			else if ((solutions = MatchRule4(value, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions.getHead());
				// Rule 4 has no condition stage; its body runs directly against the adjoined
				// frame.
				return EvaluateRule4(env, globals);
			}
			else if ((solutions = MatchDefault(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// MatchDefault returns its input frame unchanged, so this branch is taken whenever
				// PairFrame.nil is not the same object as KStream.theEmptyStream. In that case the
				// result is an empty list rather than Globals.FALSE.
				env = env.adjoin((Frame)solutions.getHead());
				return Compound.nil;
			}
			else
			{
				// Reached only when the fallback matcher also reports the empty stream.
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Accepts any expression, neither inspecting it nor adding bindings.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Body of rule 4. It runs with xxxx.m79970 and xxxx.m80008 bound by MatchRule4Args.
		/// </summary>
		public Flowable EvaluateRule4(Environment env, Globals globals)
		{
			// Applies xxxx.z180023 to a one-item list holding xxxx.z179977 applied to the variable
			// xxxx.m80024 and the constants xxxxx.z14339 and xxxxx.m79980. forceAllSolutions
			// evaluates the whole stream and its value is discarded, so this statement affects
			// only what happens while it evaluates, before the result below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80024).cross(Compound.consFunc
					, ((Sexp)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14339)).cross(Compound.consFunc
					, ((Sexp)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m79980)).cross(Compound.consFunc
					, Compound.nil))), null, globals).cross(Compound.consFunc
					, Compound.nil), null, globals).forceAllSolutions();
			// The result is xxxx.z179981 applied to two items. The first wraps
			// xxxx.m79944(xxxxx.z12121) in xxxx.m79982 three times, adding xxxxx.z12203,
			// xxxxx.m5128 and xxxxx.z15157 at each level in turn. The second is xxxx.z179983
			// applied to a single item: z179981 over m79982(z179987(m80008), xxxxx.z180025) and a
			// call of z179983 with no arguments. EvaluateRule1 builds the first item the same way.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp
				)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12121).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
				.z12203).cross(Compound.consFunc, Compound.nil
				)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.
				xxxxx.m5128).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound
				.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z15157).cross(
				Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc
				, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
				.z180025).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc
				, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(Compound.nil, null, globals
				).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for rule 4. It checks the functor xxxx.z179973, which all four rules share, and
		/// then matches the arguments by position.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check gives the empty stream. A non-null result is
			// treated as a Compound whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) !=
				 null)
			{
				return MatchRule4Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments. The first is bound to xxxx.m79970 without a test, and
		/// the second is bound and tested. For example, (a b) binds both and runs the test, while
		/// (a) or (a b c) returns the empty stream.
		/// </summary>
		public Flowable MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970
					, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The check exp.cdr == Compound.nil makes the second argument the last one, which
			// rejects longer argument lists.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckRule4Value(BindRule4Value(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Turns a candidate frame into a match result by running the test. An empty test stream or
		/// a single FALSE rejects the frame, and any other single value returns the frame itself. A
		/// test with several values is expanded lazily through call label 11, which yields the
		/// frame once for each value that is not FALSE, so the same frame can appear more than
		/// once.
		/// </summary>
		public Flowable CheckRule4Value(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty binding result is passed through without running the test.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				// The test runs in the caller's environment with the candidate frame adjoined, so
				// it can read the variables just bound.
				result = TestRule4Value(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					// The value is compared by reference with Globals.FALSE; any other single
					// value counts as success.
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					// The frame travels in the state array, and call label 11 must keep returning
					// it for values that are not FALSE.
					result = result.flatmap(new GenericInternalFunction(this, 11
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for rule 4: xxxx.z179953 applied to the bound xxxx.m80008 and to xxxx.z180015
		/// called with the constant xxxxx.z1121.
		/// </summary>
		public Flowable TestRule4Value(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121).cross(Compound.consFunc
					, Compound.nil), null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to xxxx.m80008 in the frame that CheckRule4Value then tests.
		/// </summary>
		public Flowable BindRule4Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Matcher for rule 3. It has the same functor and two-argument shape as rule 4 and is
		/// tried before it, so only the two tests separate them.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) !=
				 null)
			{
				return MatchRule3Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same structure as MatchRule4Args; the difference between the two rules lies entirely in
		/// TestRule3Value.
		/// </summary>
		public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970
					, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckRule3Value(BindRule3Value(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same acceptance logic as CheckRule4Value, but tests that return several values
		/// are resolved through call label 10.
		/// </summary>
		public Flowable CheckRule3Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule3Value(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 10
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for rule 3: xxxx.z179953 applied to xxxx.m80008 and to a call of xxxx.m79992 with
		/// no arguments. The same value m79992() is the comparison value in all three of rule 2's
		/// tests.
		/// </summary>
		public Flowable TestRule3Value(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the value under xxxx.m80008, the same name rule 4 uses, so ifmethod label 141 and
		/// EvaluateRule4 read the same variable.
		/// </summary>
		public Flowable BindRule3Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Matcher for rule 2. It takes four arguments under the shared functor, and each of the
		/// last three is tested separately.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) !=
				 null)
			{
				return MatchRule2Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument to xxxx.m79970 and then binds and tests the second. Every frame
		/// that passes continues through call label 9. For example, with (a b c d), a is bound to
		/// m79970, b is tested as m79952, and the tail (c d) is carried in the callback state.
		/// </summary>
		public Flowable MatchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970
					, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// A missing second argument fails here; unlike rules 3 and 4, this stage does not
			// require the list to end.
			if (exp != Compound.nil)
			{
				// flatmap runs the next stage once for each accepted frame, so a test with several
				// values can produce several rule 2 matches. ApplyRules uses only the first of
				// them.
				return CheckRule2First(BindRule2First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction
					(this, 9, (object[])new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Second stage of rule 2. It binds the next argument under xxxx.m79960 in the frame from
		/// the first stage, tests it, and continues through call label 8 with the remaining tail.
		/// </summary>
		public Flowable MatchRule2Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The tail after this argument, together with the environment and globals, is
				// stored in the state array that call case 8 unpacks.
				return CheckRule2Second(BindRule2Second(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction
					(this, 8, (object[])new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Final stage of rule 2: exactly one argument must remain. It is bound to xxxx.z179965 and
		/// tested, so a call with five or more arguments fails here.
		/// </summary>
		public Flowable MatchRule2Third(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckRule2Third(BindRule2Third(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same acceptance rule as the other checks; tests that return several values are resolved
		/// through call label 7.
		/// </summary>
		public Flowable CheckRule2Third(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule2Third(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 7
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for the fourth argument: xxxx.z179953 applied to xxxx.z179965 and xxxx.m79992().
		/// </summary>
		public Flowable TestRule2Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the value under the name that ifmethod label 139 later reads.
		/// </summary>
		public Flowable BindRule2Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Check for rule 2's third argument; tests that return several values go through call
		/// label 6.
		/// </summary>
		public Flowable CheckRule2Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule2Second(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 6
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for the third argument: xxxx.z179953 applied to xxxx.m79960 and xxxx.m79992().
		/// </summary>
		public Flowable TestRule2Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		public Flowable BindRule2Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Check for rule 2's second argument; tests that return several values go through call
		/// label 5.
		/// </summary>
		public Flowable CheckRule2First(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule2First(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 5
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for the second argument: xxxx.z179953 applied to xxxx.m79952 and xxxx.m79992().
		/// </summary>
		public Flowable TestRule2First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		public Flowable BindRule2First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Body selected by ifmethod label 137. It runs after rule 1 has bound xxxx.m79970, m79952,
		/// m79960 and z179965.
		/// </summary>
		public Flowable EvaluateRule1(Environment env, Globals globals)
		{
			// MUtils.theexecuting receives a one-item list holding the constant xxxx.z179975,
			// together with the value of xxxx.m79976. The function it returns is applied to
			// xxxx.z179977 over the variable xxxx.m79978 and the constants xxxxx.z179979 and
			// xxxxx.m79980. forceAllSolutions evaluates the whole stream and the value is
			// discarded.
			MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179975
				, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79976)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977
				).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79978).cross(Compound.consFunc
					, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z179979).cross(Compound.consFunc
					, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m79980).cross(Compound
					.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil
				), null, globals).forceAllSolutions();
			// Returns xxxx.z179981 over the same three-level m79982 chain that EvaluateRule4
			// builds, plus xxxx.z179983 applied to three items. There is one item for each bound
			// argument m79952, m79960 and z179965, in that order. Each item is xxxx.m79984 applied
			// to xxxx.z179985() and to xxxx.m79986(xxxx.z179987(argument), xxxxx.z15181).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp
				)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12121).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
				.z12203).cross(Compound.consFunc, Compound.nil
				)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.
				xxxxx.m5128).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound
				.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z15157).cross(
				Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc
				, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79984).apply(env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179985).apply(Compound.nil, null, globals
				).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx
				.m79986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
				.z15181).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound
				.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79984).apply(env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179985).apply(Compound.nil, null, globals
				).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx
				.m79986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
				.z15181).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound
				.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79984).apply(env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179985).apply(Compound.nil, null, globals
				).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx
				.m79986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965).cross(Compound.consFunc
				, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
				.z15181).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound
				.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil
				))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for rule 1, which is tried first. It accepts the same four-argument shape as
		/// rule 2, so a four-argument value reaches rule 2 only when one of rule 1's tests rejects
		/// it.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) !=
				 null)
			{
				return MatchRule1Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First stage of rule 1: binds the first argument to xxxx.m79970, then binds the second
		/// under xxxx.m79952 and tests it. Frames that pass continue through call label 4.
		/// </summary>
		public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970
					, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// A missing second argument fails here, and any arguments after it are left for the
			// continuation.
			if (exp != Compound.nil)
			{
				// Stores the unmatched tail, the environment and the globals for call case 4. Each
				// frame that passes is passed to the continuation as its arg.
				return CheckRule1First(BindRule1First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction
					(this, 4, (object[])new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Second stage of rule 1: binds and tests the third argument under xxxx.m79960, then
		/// continues through call label 3.
		/// </summary>
		public Flowable MatchRule1Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Call case 3 unpacks this state array in the same order: tail, environment,
				// globals.
				return CheckRule1Second(BindRule1Second(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction
					(this, 3, (object[])new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Final stage of rule 1: exactly one argument must remain. It is bound to xxxx.z179965, so
		/// lists longer than four arguments fail here.
		/// </summary>
		public Flowable MatchRule1Third(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Rejects both an empty tail and a tail with more than one item.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckRule1Third(BindRule1Third(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Check for rule 1's fourth argument; tests that return several values go through call
		/// label 2.
		/// </summary>
		public Flowable CheckRule1Third(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule1Third(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 2
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for the fourth argument: xxxx.z179953 applied to xxxx.z179965 and xxxx.m79954().
		/// </summary>
		public Flowable TestRule1Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79954).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the last argument under the name that EvaluateRule1 reads for its third item.
		/// </summary>
		public Flowable BindRule1Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Check for rule 1's third argument; tests that return several values go through call
		/// label 1.
		/// </summary>
		public Flowable CheckRule1Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule1Second(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 1
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Test for the third argument: xxxx.z179953 applied to xxxx.m79960 and xxxx.m79954().
		/// </summary>
		public Flowable TestRule1Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79954).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third argument under xxxx.m79960 in the frame built by the first stage.
		/// </summary>
		public Flowable BindRule1Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Check for rule 1's second argument; tests that return several values go through call
		/// label 0.
		/// </summary>
		public Flowable CheckRule1First(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = TestRule1First(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 0
						, (object[])new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Rule 1's tests compare against xxxx.m79954() where rule 2's use xxxx.m79992(); this is
		/// the only difference between the two matchers.
		/// </summary>
		public Flowable TestRule1First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952).cross(Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79954).apply(Compound.nil, null, globals).cross(Compound.consFunc
					, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument under xxxx.m79952, the first name that EvaluateRule1 and
		/// ifmethod label 139 read.
		/// </summary>
		public Flowable BindRule1First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952
				, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Handles the flatmap callbacks built with GenericInternalFunction. Labels 0, 1, 2, 5, 6,
		/// 7, 10 and 11 receive one test value and return the saved frame unless that value is
		/// FALSE. Labels 3, 4, 8 and 9 receive an accepted frame and run the next matching stage
		/// with the tail, environment and globals taken from state. A label not listed here returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 0 to 2 serve CheckRule1First, CheckRule1Second and CheckRule1Third;
				// state[0] is the frame being tested.
				case 0:
					// A rejected value returns the empty stream, so flatmap drops that frame
					// instead of yielding null.
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 2:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Continues rule 1 after its third argument has passed. The frame in arg already
				// holds m79970, m79952 and m79960.
				case 3:
					result = MatchRule1Third((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Continues rule 1 after its second argument has passed. state[0] is the tail that
				// begins with the third argument.
				case 4:
					result = MatchRule1Second((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Labels 5 to 7 serve rule 2's three checks in the same way that labels 0 to 2
				// serve rule 1's.
				case 5:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 6:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 7:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Continues rule 2 after its third argument has passed.
				case 8:
					result = MatchRule2Third((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Continues rule 2 after its second argument has passed.
				case 9:
					result = MatchRule2Second((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 10 serves rule 3's single test.
				case 10:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Label 11 serves rule 4's single test.
				case 11:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			// Rejecting cases have already returned the empty stream; accepted frames and
			// continuation streams reach this line.
			return result;
		}

		/// <summary>
		/// Second dispatcher, reached through the ifinternalfunction objects built in ApplyRules.
		/// Here env is the environment holding the chosen rule's bindings. Labels 138, 140 and 142
		/// return the looked-up value of xxxx.m79988, 137 runs EvaluateRule1, and 139 and 141 build
		/// their results inline. Any other label gives null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Rule 3 output: xxxx.z179981 over m79982(m79944(xxxxx.m1988), xxxxx.z15157) and
				// z179983 applied to one item, z179987(m80008). It reads only variables that rule
				// 3 binds.
				case 141:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m1988).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z15157).cross(Compound.consFunc, Compound.nil)), null
						, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil
						)), null, globals);
					break;
				// Shared by rules 1, 2 and 3 under labels 138, 140 and 142.
				case 142:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
					break;
				// Rule 2 output: the same first item as label 141, with z179983 applied to z179987
				// of each of m79952, m79960 and z179965. It depends on all three being bound by
				// MatchRule2Args and its continuations.
				case 139:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env
						.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable
						(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m1988).cross(Compound
						.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx
						.z15157).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx
						.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952
						).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx
						.m79960).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env
						.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable
						(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965).cross(Compound.consFunc, Compound
						.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc
						, Compound.nil)), null, globals);
					break;
				case 140:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
					break;
				// Rule 1's body is longer, so it lives in EvaluateRule1 and is called with the
				// environment that holds rule 1's bindings.
				case 137:
					result = EvaluateRule1(env, globals);
					break;
				case 138:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
					break;
			}
			return result;
		}
	}
}
