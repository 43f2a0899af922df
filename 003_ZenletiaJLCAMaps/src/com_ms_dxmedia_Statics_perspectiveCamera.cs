/*
 * Implements a callable closure that matches its first argument against four shapes in a fixed
 * order and evaluates a different expression for the first shape that fits. Cases 1 and 3 accept
 * an m66754 form of exactly three arguments whose first argument is an m66778 call with exactly
 * two parts; cases 2 and 4 accept a z166783 form of exactly two operands. Each case binds operands
 * into a Frame and keeps a binding only if m66744 accepts the operand together with a reference
 * value: z167177() for cases 1 and 2, and z166745 applied to m67160 for cases 3 and 4. Matching
 * runs over lazy streams of frames, with each step flatmapping into the next through
 * GenericInternalFunction objects that call back into call() with a numeric label and a captured
 * state array. The labels, the state layouts and the switch in call() must therefore change
 * together.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Declares no fields of its own; the environment it closes over lives in the base ClosureAtom
	/// and is read back as this.env.
	/// </summary>
	public class com_ms_dxmedia_Statics_perspectiveCamera : ClosureAtom
	{
		/// <summary>
		/// The captured environment is the one apply matches incoming arguments in, so it must
		/// already define the pattern variable z166705 refers to.
		/// </summary>
		public com_ms_dxmedia_Statics_perspectiveCamera(Environment env) : base(env) {}
		
		/// <summary>
		/// Matches the argument list against z166705 with MUtils.mmpat in the captured environment,
		/// then hands the resulting environment to action0.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The new env replaces any outer view for the rest of the call; action0 reads the
			// matched argument back out of it under the same z166705 name.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return action0(env, globals);
		}
		/// <summary>
		/// Tries the four case matchers in order, each starting from an empty frame, and stops at
		/// the first that yields a non-empty stream. Order decides overlaps: cases 1 and 3 accept
		/// the same m66754 shape and differ only in their operand tests, so an input that passes
		/// both is handled by case 1; case 2 shadows case 4 in the same way.
		/// </summary>
		public Flowable action0(Environment env, Globals globals)
		{
			// getHead takes the first element of the value bound to z166705; every matcher below
			// inspects only that element.
			Sexp insideParen1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable matchresult = null;
			// Initialize Frame
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Failure is signalled only by returning the shared KStream.theEmptyStream instance,
			// because the check is a reference comparison; any other empty-looking stream would be
			// taken as a match.
			if ((matchresult = matchCase1(insideParen1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of a successful match is adjoined, so when an operand test
				// succeeds several times the extra frames are never looked at and the case still
				// produces one result.
				env = env.adjoin((Frame) matchresult.getHead());
				return buildCase1Result(env, globals);
			}
			else if ((matchresult = matchCase2(insideParen1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Case 2 result: the value comes solely from calling m66784 with no arguments; the
				// bound operands only decided that this branch was taken.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchCase3(insideParen1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Case 3 has its own builder, which differs from case 1's only in one constant
				// inside the nested z166731 chain.
				return buildCase3Result(env, globals);
			}
			else if ((matchresult = matchCase4(insideParen1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Case 4 produces the same m66784() call as case 2; the two cases differ only in
				// the reference value their operands were tested against.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchAnything(insideParen1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Catch-all: matchAnything passes back the empty starting frame, so adjoining it
				// adds nothing the result depends on.
				env = env.adjoin((Frame) matchresult.getHead());
				return Compound.nil;
			}
			else
			{
				// Reached only if the frame matchAnything returns compares identical to the empty
				// stream.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts any expression without inspecting it, by returning the incoming frame unchanged.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Case 4 head check: the expression must be a z166783 form, and its operand list (the cdr)
		/// is then matched one operand at a time.
		/// </summary>
		public Flowable matchCase4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means no match; a non-null one is cast
			// to Compound so its cdr can be taken as the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return matchCase4FirstOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first operand to m67124 and keeps the frame only if its test passes; each
		/// surviving frame is then carried through label 13 to the second operand.
		/// </summary>
		public Flowable matchCase4FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty operand list fails at once, so (z166783) with no operands never reaches any
			// binding.
			if (exp != Compound.nil)
			{
				// The continuation captures exp.cdr, env and globals in that order, and call()
				// case 13 unpacks them by index, so this array layout and that case must stay in
				// step.
				return filterCase4FirstOperand(bindCase4FirstOperand(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining operand, which makes the whole case 4 form exactly two
		/// operands long. Example: (z166783 p q) binds m67124=p and z167125=q; (z166783 p) fails
		/// here on nil, and (z166783 p q r) fails because the cdr after q is not nil.
		/// </summary>
		public Flowable matchCase4SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return filterCase4SecondOperand(bindCase4SecondOperand(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Turns one candidate frame into zero, one or several copies of itself, depending on what
		/// testCase4SecondOperand yields with that frame's bindings in scope.
		/// </summary>
		public Flowable filterCase4SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			// Propagates a failed binding step unchanged, so the test is never run without a
			// frame.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				// The test has to see the operand just bound, so the frame is adjoined to env only
				// for this call and the extended environment is not kept.
				result = testCase4SecondOperand(env.adjoin((Frame) matchresult), globals);
				// A test that yields no solution at all counts as failure, the same as FALSE.
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					// Any single value other than the Globals.FALSE instance counts as true, and
					// what is returned is the frame, not the test's value.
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
					// For several test solutions, label 12 maps each to the frame if it is not
					// FALSE and to the empty stream otherwise, so the frame repeats once per true
					// solution. Example: solutions (true, FALSE, true) give the frame twice.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// Applies m66744 to the two-element list of the z167125 value and z166745(m67160); m67160
		/// is read straight from the xxxxx table rather than looked up in env.
		/// </summary>
		public Flowable testCase4SecondOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second operand under z167125, the name the filter's test and the result
		/// builders read; the frame that addBinding returns is what flows onward.
		/// </summary>
		public Flowable bindCase4SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Same filtering rules as the second-operand filter, but driven by testCase4FirstOperand,
		/// with label 11 handling tests that yield several solutions.
		/// </summary>
		public Flowable filterCase4FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase4FirstOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// Tests the m67124 value against z166745(m67160) through m66744; cases 3 and 4 share this
		/// reference value, while cases 1 and 2 use z167177() instead.
		/// </summary>
		public Flowable testCase4FirstOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// The first operand goes under m67124, the name the case 1 and case 3 builders later pass
		/// to z166795.
		/// </summary>
		public Flowable bindCase4FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Builds the case 3 result in a fixed order: two calls run to completion for their
		/// effects, and only then is the returned expression evaluated.
		/// </summary>
		public Flowable buildCase3Result(Environment env, Globals globals)
		{
			// forceAllSolutions drives every solution of m66816 applied to the z166817 value right
			// away; the stream itself is discarded, so only its effects matter.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same pattern for z171483 applied to z166775, the first part of the inner m66778 call
			// bound by bindCase3InnerPair.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns m66766 of two arguments: the left-nested chain
			// z166731(z166731(z166731(m66732(z166821()), m66822), z166823), z174369) and
			// m66768(z166795(m67124 value), z166795(z167125 value)). Each
			// .cross(Compound.consFunc, ...) ending in Compound.nil assembles one argument list,
			// and C# evaluates the innermost calls first.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
								.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)),
							null, globals)
							.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)),
						null, globals)
						.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174369).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}
		/// <summary>
		/// Case 3 head check on the same functor m66754 as case 1, so it only sees inputs that case
		/// 1 rejected.
		/// </summary>
		public Flowable matchCase3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
			{
				return matchCase3Arguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must itself be an m66778 call; each frame that match yields continues
		/// through label 10 to the remaining arguments.
		/// </summary>
		public Flowable matchCase3Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return matchCase3InnerCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the second argument of the m66754 form to m67124, tests it against
		/// z166745(m67160), and continues through label 9 to the third.
		/// </summary>
		public Flowable matchCase3FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return filterCase3FirstOperand(bindCase3FirstOperand(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The third argument must be the last one, so case 3 accepts exactly three arguments in
		/// total.
		/// </summary>
		public Flowable matchCase3SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return filterCase3SecondOperand(bindCase3SecondOperand(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters frames for the third argument through testCase3SecondOperand, using label 8 when
		/// the test yields several solutions.
		/// </summary>
		public Flowable filterCase3SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase3SecondOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// Compares the z167125 value with z166745(m67160) through m66744.
		/// </summary>
		public Flowable testCase3SecondOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindCase3SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filters frames for the second argument through testCase3FirstOperand, using label 7 when
		/// the test yields several solutions.
		/// </summary>
		public Flowable filterCase3FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase3FirstOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// Compares the m67124 value with z166745(m67160) through m66744.
		/// </summary>
		public Flowable testCase3FirstOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindCase3FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Matches the m66778 call that must open the argument list; a different functor ends case
		/// 3 with the empty stream.
		/// </summary>
		public Flowable matchCase3InnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
			{
				return bindCase3InnerPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two parts of the inner call: the first under z166775, which the builder later
		/// passes to z171483, and the second under z166751.
		/// </summary>
		public Flowable bindCase3InnerPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two parts are required; with one or three parts nothing is bound and the
			// empty stream is returned. The cdr steps after each binding walk the list one cell at
			// a time.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 2 head check on the same z166783 functor as case 4; because it runs first, case 4
		/// only sees inputs that case 2 rejected.
		/// </summary>
		public Flowable matchCase2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return matchCase2FirstOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first operand to m67124, filters it against z167177(), and continues through
		/// label 6 to the second operand.
		/// </summary>
		public Flowable matchCase2FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return filterCase2FirstOperand(bindCase2FirstOperand(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one more operand must remain, so case 2 forms have exactly two operands.
		/// </summary>
		public Flowable matchCase2SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return filterCase2SecondOperand(bindCase2SecondOperand(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters frames for the second operand through testCase2SecondOperand, using label 5 when
		/// the test yields several solutions.
		/// </summary>
		public Flowable filterCase2SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase2SecondOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { matchresult }));
				}
				return result;
			}
		}
		public Flowable testCase2SecondOperand(Environment env, Globals globals)
		{
			// Compares the z167125 value with the result of calling z167177 with no arguments;
			// z167177 is called again on every test rather than once per match.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindCase2SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filters frames for the first operand through testCase2FirstOperand, using label 4 when
		/// the test yields several solutions.
		/// </summary>
		public Flowable filterCase2FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase2FirstOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { matchresult }));
				}
				return result;
			}
		}
		public Flowable testCase2FirstOperand(Environment env, Globals globals)
		{
			// Same comparison as testCase2SecondOperand, but applied to the m67124 value.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindCase2FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Case 1 builder, identical to buildCase3Result except that the last constant in the
		/// z166731 chain is m74342 instead of z174369.
		/// </summary>
		public Flowable buildCase1Result(Environment env, Globals globals)
		{
			// The two forced calls, first m66816(z166817) and then z171483(z166775), run before
			// the return value is computed; reordering them changes when their effects happen
			// relative to evaluating the result.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
								.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)),
							null, globals)
							.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)),
						null, globals)
						.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74342).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}
		/// <summary>
		/// Case 1 head check; it is the first matcher tried, so any input it accepts never reaches
		/// the other cases.
		/// </summary>
		public Flowable matchCase1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
			{
				return matchCase1Arguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be an m66778 call; label 3 resumes with the rest of the list for
		/// each frame that match produces.
		/// </summary>
		public Flowable matchCase1Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Only frames produced by the inner-call match reach the operand steps, so z166775
				// and z166751 are already bound when m67124 is added.
				return matchCase1InnerCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the second argument of the form to m67124, tests it against z167177(), and
		/// continues through label 2 to the third.
		/// </summary>
		public Flowable matchCase1FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return filterCase1FirstOperand(bindCase1FirstOperand(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Example: (m66754 (m66778 a b) x y) binds z166775=a, z166751=b, m67124=x and z167125=y if
		/// both tests pass; a fourth argument makes this step fail.
		/// </summary>
		public Flowable matchCase1SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return filterCase1SecondOperand(bindCase1SecondOperand(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters frames for the third argument through testCase1SecondOperand, using label 1 when
		/// the test yields several solutions.
		/// </summary>
		public Flowable filterCase1SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase1SecondOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
				return result;
			}
		}
		public Flowable testCase1SecondOperand(Environment env, Globals globals)
		{
			// Compares the z167125 value with z167177() through m66744.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindCase1SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filters frames for the second argument through testCase1FirstOperand, using label 0 when
		/// the test yields several solutions.
		/// </summary>
		public Flowable filterCase1FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = testCase1FirstOperand(env.adjoin((Frame) matchresult), globals);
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
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return result;
			}
		}
		public Flowable testCase1FirstOperand(Environment env, Globals globals)
		{
			// Compares the m67124 value with z167177() through m66744.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindCase1FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Matches the m66778 call that must open case 1's argument list; its shape rules are the
		/// same as case 3's.
		/// </summary>
		public Flowable matchCase1InnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
			{
				return bindCase1InnerPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two inner parts under z166775 and z166751; a length mismatch returns the empty
		/// stream, which ends case 1.
		/// </summary>
		public Flowable bindCase1InnerPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Resumes the continuations created with GenericInternalFunction: label is the number
		/// given at construction, state is the captured array, and arg is the stream element
		/// currently being mapped. Labels 0, 1, 4, 5, 7, 8, 11 and 12 receive a test solution with
		/// state holding the frame; labels 2, 3, 6, 9, 10 and 13 receive a frame with state holding
		/// the rest of the list, env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 0:
					// A solution other than FALSE keeps the frame captured when the filter ran,
					// and FALSE drops it.
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 1:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 2:
					// Label 2: the second argument has passed, so the third is matched with the
					// frame that now holds m67124.
					return matchCase1SecondOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 3:
					// Label 3: the inner call has matched, so the second argument is matched next.
					return matchCase1FirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 4:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 5:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 6:
					// Label 6: case 2's first operand has passed, so its second operand is matched
					// next.
					return matchCase2SecondOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 7:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 8:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 9:
					// Label 9: case 3's second argument has passed, so the third is matched.
					return matchCase3SecondOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 10:
					// Label 10: case 3's inner call has matched, so the second argument is
					// matched.
					return matchCase3FirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 11:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 12:
					if (arg != Globals.FALSE)
					{
						return (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 13:
					// Label 13: case 4's first operand has passed, so its second operand is
					// matched.
					return matchCase4SecondOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				default:
					// Labels outside 0 to 13 fall through to null instead of a stream; every label
					// created in this class lies within that range.
					return null;
			}
		}
	}
}
