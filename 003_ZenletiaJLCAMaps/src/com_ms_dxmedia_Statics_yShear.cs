/*
 * Implements a pattern-dispatched function over s-expression terms. apply matches the incoming
 * argument list against the pattern z166705, and dispatch tries nine clauses in a fixed order on
 * the bound term. It runs the body of the first clause whose matcher returns something other than
 * the empty stream. Each clause matcher checks a functor, walks the argument list one position at
 * a time and binds each argument to a named variable in a frame; for most positions it also runs a
 * guard that applies the environment's m66744 function to the new binding and a reference value.
 * Where a step can yield several results, work continues through flatmap with a
 * GenericInternalFunction whose numeric label routes back into call. Clauses 1, 3, 5 and 7 build a
 * result through m66766, z166731 and m66768 after two forced calls whose results are discarded,
 * and clauses 2, 4, 6 and 8 call the function bound to m66784 with no arguments.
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
	/// A closure atom whose whole behaviour comes from the clause matchers below. It declares no
	/// fields of its own and relies on the inherited environment to seed the pattern match in
	/// apply; every named function the clauses call is resolved through an environment at call
	/// time.
	/// </summary>
	public class com_ms_dxmedia_Statics_yShear : ClosureAtom
	{
		/// <summary>
		/// Hands the defining environment to ClosureAtom. apply passes that inherited environment
		/// to the pattern matcher, so what this closure returns depends on what that environment
		/// binds.
		/// </summary>
		public com_ms_dxmedia_Statics_yShear(Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Entry point for a call. The argument compound is matched against the pattern z166705 to
		/// produce an environment, and that environment alone drives clause selection in dispatch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// MUtils.mmpat binds the pattern variable z166705 from args on top of the inherited
			// env. dispatch reads that variable back by the same key, so both sites must use the
			// same constant.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			// Only the matched environment and globals are passed on; globals travels with every
			// later guard and body call.
			return dispatch(matchEnv, globals);
		}

		/// <summary>
		/// Tries the clauses strictly from 1 to 9 and commits to the first whose matcher returns
		/// anything other than KStream.theEmptyStream. Later clauses are not attempted once one
		/// matches, even if that clause's body then produces no useful result. Order matters here:
		/// clauses 1 and 3 accept the same term shape and differ only in their guards, so swapping
		/// them would change which body runs for a term that passes both.
		/// </summary>
		public Flowable dispatch(Environment env, Globals globals)
		{
			// getHead takes only the first value bound to z166705; if the match produced several,
			// the rest are not examined here.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable matchresult = null;
			// Each clause receives this same starting frame. The bind methods reassign only their
			// own parameter, so this local stays PairFrame.nil across all attempts and bindings
			// from a rejected clause do not carry into the next one.
			Frame cframe = PairFrame.nil;
			// Clause 1 example: for a term m66754(m66778(a, b), x, y), it binds z166775 to a,
			// z166751 to b, m67124 to x and z167125 to y. This holds only if both x and y pass the
			// guard built from z166745 applied to m67160.
			if ((matchresult = matchClause1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, so extra copies produced
				// by multi-answer guards are dropped. The body then sees the clause's bindings
				// layered over the matched environment.
				env = env.adjoin(((Frame)matchresult.getHead()));
				return evalClause1(env, globals);
			}
			else if ((matchresult = matchClause2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 2 matches the z166783 shape with two arguments and answers by calling the
				// function bound to m66784 with an empty argument list. The bindings just adjoined
				// are not passed to it as arguments.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 3 has the same term shape as clause 1, but it guards both trailing
				// arguments against z167177 called with no arguments instead of z166745 applied to
				// m67160. Its body differs from clause 1 only in one literal atom.
				return evalClause3(env, globals);
			}
			else if ((matchresult = matchClause4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 4 is clause 2's two-argument shape with both guards taken against the
				// result of z167177. It ends in the same m66784 call.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause5(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 5 accepts m66754 with exactly two arguments: the m66778 head and one
				// more, bound to z166743 under the z166745 guard.
				return evalClause5(env, globals);
			}
			else if ((matchresult = matchClause6(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 6 is the one-argument form of z166783, guarded through z166745 applied to
				// m67160.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause7(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 7 is clause 5's two-argument shape with the z167177 guard.
				return evalClause7(env, globals);
			}
			else if ((matchresult = matchClause8(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)matchresult.getHead()));
				// Clause 8 is the last guarded clause: the one-argument z166783 form with the
				// z167177 guard.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause9(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchClause9 hands back the starting frame untouched, so this branch takes every
				// term the first eight clauses rejected, provided that frame is not the
				// empty-stream object. The closing Globals.FALSE return is reached only otherwise.
				env = env.adjoin(((Frame)matchresult.getHead()));
				// The fallback answer is the empty compound, which is distinct from the
				// Globals.FALSE returned by the last branch.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher. It ignores the expression and the environment and returns the frame
		/// it was given, with no functor, arity or guard check.
		/// </summary>
		public Flowable matchClause9(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Accepts only terms whose functor is z166783. On success the argument list, the cdr of
		/// the checked compound, goes on to the arity check; any other term yields the empty
		/// stream.
		/// </summary>
		public Flowable matchClause8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return matchClause8Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument: exp must be non-empty and its tail empty, so a z166783
		/// term with zero arguments or with two arguments fails here. Binding happens first, and
		/// the guard then runs on the resulting frame.
		/// </summary>
		public Flowable matchClause8Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause8First(bindClause8First(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard pattern shared by every guardClause method. An empty match passes straight
		/// through. Otherwise the test runs with the candidate frame adjoined: a single answer
		/// keeps the frame unless that answer is Globals.FALSE, and a multi-answer stream is
		/// filtered through call with label 19. Example: answers (x, FALSE, y) give a stream
		/// holding two copies of the frame.
		/// </summary>
		public Flowable guardClause8First(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// The frame is adjoined to env so the test can see the z166743 binding just made.
				result = testClause8First(env.adjoin(((Frame)matchresult)), globals);
				// An empty test result counts as failure, the same as a single FALSE answer.
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					// The matchresult frame is carried in the state array because call receives
					// only one answer at a time as arg. For each answer, call returns that frame
					// when the answer is not FALSE and the empty stream when it is.
					result = intermediate.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Applies the function bound to m66744 to a two-element list: the argument bound to
		/// z166743 and the result of calling z167177 with no arguments. This reference value is
		/// what separates sibling clauses: clause 6 uses z166745 applied to m67160 at the same
		/// spot.
		/// </summary>
		public Flowable testClause8First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Records the argument under z166743 and returns the extended frame. This step cannot
		/// reject a term, so any rejection in clause 8 comes from the functor check, the arity
		/// check or the guard.
		/// </summary>
		public Flowable bindClause8First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Body of clause 7, run with the clause bindings adjoined. It makes two calls purely for
		/// their effect and then builds the result. The order is fixed, so whatever the first two
		/// calls change is already in place when the result expression is evaluated.
		/// </summary>
		public Flowable evalClause7(Environment env, Globals globals)
		{
			// Calls the function bound to m66816 with the value of z166817 and forces every
			// solution, so the call runs completely now; its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same forcing pattern for z171483 applied to z166775, the first argument of the
			// m66778 head captured by bindClause7HeadArgs.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m66766 applied to two values. The first is built inside out: m66732 of
			// z166821's result, then z166731 applied three times, adding the literal atoms m66822,
			// z166823 and m77672 one per call. Members of xxxxx are used directly as values, while
			// members of xxxx are names looked up in env. The second value is m66768 applied to a
			// one-element list holding z166795 of the z166743 argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77672.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Accepts only the m66754 functor. Its argument list then goes to the head matcher and
		/// onward through continuation label 18.
		/// </summary>
		public Flowable matchClause7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return matchClause7Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one argument, and the first must match the m66778 head. Each frame the
		/// head matcher produces is passed by flatmap to call with label 18, which resumes with the
		/// rest of the list in matchClause7Second.
		/// </summary>
		public Flowable matchClause7Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = matchClause7Head(exp.car, cframe, env, globals);
				// The env stored here is the dispatch environment without this clause's frame. The
				// guards adjoin the frame themselves, so the continuation needs only the frame
				// that arrives as arg.
				return intermediate.flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second and final position of clause 7. Exactly one argument must remain, so m66754 terms
		/// with more than two arguments fail here. The frame from the head match is extended with
		/// z166743 before the guard runs.
		/// </summary>
		public Flowable matchClause7Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause7Second(bindClause7Second(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same guard shape as guardClause8First, with label 17 for multi-answer tests. The frame
		/// it keeps already holds z166775 and z166751 from the head match.
		/// </summary>
		public Flowable guardClause7Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause7Second(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Same test as testClause8First: the z166743 argument is compared through m66744 with the
		/// result of z167177.
		/// </summary>
		public Flowable testClause7Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument of the m66754 term under z166743, the name evalClause7 later
		/// reads.
		/// </summary>
		public Flowable bindClause7Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Checks the first argument of the m66754 term for the functor m66778 before any binding
		/// is attempted.
		/// </summary>
		public Flowable matchClause7Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return bindClause7HeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head must carry exactly two arguments. Because Length is checked up front, both car
		/// reads below find an element.
		/// </summary>
		public Flowable bindClause7HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The first head argument goes under z166775; the clause body passes it to
				// z171483.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)exp.car)));
				exp = exp.cdr;
				// The second head argument goes under z166751.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same functor test as matchClause8 (z166783). Clause 6 differs from clause 8 only in its
		/// guard reference value.
		/// </summary>
		public Flowable matchClause6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return matchClause6Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument, as in matchClause8Args.
		/// </summary>
		public Flowable matchClause6Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause6First(bindClause6First(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 16 routes multi-answer test results back to call, which keeps or drops this frame
		/// for each answer.
		/// </summary>
		public Flowable guardClause6First(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause6First(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 16, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares the z166743 argument through m66744 with z166745 applied to the literal atom
		/// m67160, not with z167177's result as clause 8 does. Clause 6 is tried first, so a value
		/// passing both guards takes clause 6.
		/// </summary>
		public Flowable testClause6First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the single argument under z166743 so the guard can reference it.
		/// </summary>
		public Flowable bindClause6First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Body of clause 5. It follows the same steps as evalClause7 but adds the literal atom
		/// z177655 as the last z166731 item.
		/// </summary>
		public Flowable evalClause5(Environment env, Globals globals)
		{
			// Forced call to m66816 with z166817's value; it runs before anything else in the body
			// and its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Forced call to z171483 with the head's first argument, z166775.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The second value passed to m66766 wraps only z166743, because clauses 5 and 7 bind a
			// single trailing argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177655.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same m66754 functor check as clauses 1 and 3. A three-argument term reaches this point
		/// only after both of those clauses have failed, and it then fails at matchClause5Second.
		/// </summary>
		public Flowable matchClause5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return matchClause5Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head is matched first, then label 15 resumes in matchClause5Second with the
		/// remaining arguments.
		/// </summary>
		public Flowable matchClause5Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = matchClause5Head(exp.car, cframe, env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain after the head, which gives a total arity of two.
		/// </summary>
		public Flowable matchClause5Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause5Second(bindClause5Second(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 14 filters multi-answer results of the z166743 guard.
		/// </summary>
		public Flowable guardClause5Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause5Second(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// The guard reference is z166745 applied to m67160, the same as in clause 1's guards.
		/// </summary>
		public Flowable testClause5Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the argument after the head under z166743 for the guard and for evalClause5.
		/// </summary>
		public Flowable bindClause5Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Head shape check shared with clauses 1, 3 and 7.
		/// </summary>
		public Flowable matchClause5Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return bindClause5HeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds z166775 and z166751 from the two head arguments. Any other head arity yields the
		/// empty stream, and clause 5 fails.
		/// </summary>
		public Flowable bindClause5HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Clause 4 starts, like clause 2, from the z166783 functor.
		/// </summary>
		public Flowable matchClause4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return matchClause4Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Unlike the m66754 clauses, the first argument is guarded immediately. Each surviving
		/// frame is passed through label 13 to matchClause4Second with the rest of the list.
		/// </summary>
		public Flowable matchClause4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = guardClause4First(bindClause4First(exp.car, cframe, env, globals), env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The second argument must be the last one, so clause 4 takes exactly two arguments.
		/// </summary>
		public Flowable matchClause4Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause4Second(bindClause4Second(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 12 handles multi-answer results for the second-argument guard.
		/// </summary>
		public Flowable guardClause4Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause4Second(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Checks z167125 against z167177's result using m66744.
		/// </summary>
		public Flowable testClause4Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument under z167125.
		/// </summary>
		public Flowable bindClause4Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Guard on the first argument, using label 11. It runs before the second argument is
		/// inspected, so a failing first argument ends the clause at once.
		/// </summary>
		public Flowable guardClause4First(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause4First(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Checks m67124 against z167177's result.
		/// </summary>
		public Flowable testClause4First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument under m67124.
		/// </summary>
		public Flowable bindClause4First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Body of clause 3, with the same shape as evalClause1. It makes two forced calls, then
		/// builds m66766 over the nested z166731 chain ending in the literal z177633, together with
		/// a two-element list of z166795 results.
		/// </summary>
		public Flowable evalClause3(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The order in the second list follows binding order: m67124 (the second term
			// argument) comes before z167125 (the third).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177633.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// m66754 functor check, shared with clause 1.
		/// </summary>
		public Flowable matchClause3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return matchClause3Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Head first, then label 10 to matchClause3Second with the arguments after the head.
		/// </summary>
		public Flowable matchClause3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = matchClause3Head(exp.car, cframe, env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Middle position: at least one argument must remain. The guarded frame goes through label
		/// 9 to matchClause3Third with what is left.
		/// </summary>
		public Flowable matchClause3Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = guardClause3Second(bindClause3Second(exp.car, cframe, env, globals), env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Last position: exactly one argument must remain, which gives a total arity of three with
		/// the head.
		/// </summary>
		public Flowable matchClause3Third(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause3Third(bindClause3Third(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 8 filters multi-answer results of the third-argument guard.
		/// </summary>
		public Flowable guardClause3Third(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause3Third(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares z167125 with z167177's result.
		/// </summary>
		public Flowable testClause3Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindClause3Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Label 7 guards the middle argument. It runs before the third argument is looked at, so a
		/// rejected m67124 ends the clause early.
		/// </summary>
		public Flowable guardClause3Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause3Second(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares m67124 with z167177's result; this is the only difference from clause 1's
		/// middle guard.
		/// </summary>
		public Flowable testClause3Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the middle argument under m67124.
		/// </summary>
		public Flowable bindClause3Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Head functor must be m66778.
		/// </summary>
		public Flowable matchClause3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return bindClause3HeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head must have exactly two arguments, bound to z166775 and z166751 in that order.
		/// </summary>
		public Flowable bindClause3HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Clause 2 starts from the z166783 functor.
		/// </summary>
		public Flowable matchClause2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return matchClause2Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument is guarded straight away; label 6 continues with matchClause2Second.
		/// </summary>
		public Flowable matchClause2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = guardClause2First(bindClause2First(exp.car, cframe, env, globals), env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must follow the first, so clause 2 takes exactly two arguments.
		/// </summary>
		public Flowable matchClause2Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause2Second(bindClause2Second(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 5 filters multi-answer results of the z167125 guard.
		/// </summary>
		public Flowable guardClause2Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause2Second(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares z167125 with z166745 applied to m67160.
		/// </summary>
		public Flowable testClause2Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument under z167125.
		/// </summary>
		public Flowable bindClause2Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Label 4 filters multi-answer results of the m67124 guard. An empty stream here means
		/// flatmap in matchClause2Args has no frame to continue with.
		/// </summary>
		public Flowable guardClause2First(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause2First(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares m67124 with z166745 applied to m67160.
		/// </summary>
		public Flowable testClause2First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument under m67124.
		/// </summary>
		public Flowable bindClause2First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Body of clause 1, identical in structure to evalClause3, with the literal m77606 as the
		/// last z166731 addition.
		/// </summary>
		public Flowable evalClause1(Environment env, Globals globals)
		{
			// Forced call to m66816 with z166817; it runs first and its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Forced call to z171483 with z166775, the first head argument.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m66768 receives z166795 applied to m67124 and then to z167125, so it sees the second
			// and third term arguments in that order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77606.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// First clause tried: it requires the m66754 functor.
		/// </summary>
		public Flowable matchClause1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return matchClause1Args(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Head first; label 3 resumes in matchClause1Second with the two trailing arguments.
		/// </summary>
		public Flowable matchClause1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = matchClause1Head(exp.car, cframe, env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The middle argument is bound and guarded; label 2 then passes each surviving frame to
		/// matchClause1Third.
		/// </summary>
		public Flowable matchClause1Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable intermediate = guardClause1Second(bindClause1Second(exp.car, cframe, env, globals), env, globals);
				return intermediate.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The third argument must be last, so clause 1 matches only m66754 terms of total arity
		/// three.
		/// </summary>
		public Flowable matchClause1Third(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardClause1Third(bindClause1Third(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 1 filters multi-answer results of the z167125 guard.
		/// </summary>
		public Flowable guardClause1Third(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause1Third(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares z167125 with z166745 applied to m67160.
		/// </summary>
		public Flowable testClause1Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third term argument under z167125.
		/// </summary>
		public Flowable bindClause1Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Label 0 filters multi-answer results of the m67124 guard.
		/// </summary>
		public Flowable guardClause1Second(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = testClause1Second(env.adjoin(((Frame)matchresult)), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
				{
					Flowable intermediate = result;
					result = intermediate.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Compares m67124 with z166745 applied to m67160.
		/// </summary>
		public Flowable testClause1Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the middle term argument under m67124.
		/// </summary>
		public Flowable bindClause1Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Head functor must be m66778.
		/// </summary>
		public Flowable matchClause1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return bindClause1HeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two head arguments, bound to z166775 then z166751.
		/// </summary>
		public Flowable bindClause1HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher invoked by flatmap, using the label fixed when the
		/// GenericInternalFunction was created and the state array captured at that point. Guard
		/// labels (0, 1, 4, 5, 7, 8, 11, 12, 14, 16, 17, 19) read the saved frame from state[0] and
		/// return it unless arg is Globals.FALSE. Continuation labels (2, 3, 6, 9, 10, 13, 15, 18)
		/// treat arg as the frame built so far and resume matching the remaining list in state[0],
		/// with env in state[1] and globals in state[2].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable matchresult = null;
			switch (label)
			{
				// Label 0 comes from guardClause1Second: a FALSE answer drops the frame, and any
				// other answer keeps it.
				case 0:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 1 comes from guardClause1Third.
				case 1:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 2 comes from matchClause1Second and continues with matchClause1Third on
				// the arguments after position two.
				case 2:
					matchresult = matchClause1Third(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 3 comes from matchClause1Args and continues with matchClause1Second on the
				// arguments after the head.
				case 3:
					matchresult = matchClause1Second(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 4 comes from guardClause2First.
				case 4:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 5 comes from guardClause2Second.
				case 5:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 6 comes from matchClause2Args and continues with matchClause2Second.
				case 6:
					matchresult = matchClause2Second(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 7 comes from guardClause3Second.
				case 7:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 8 comes from guardClause3Third.
				case 8:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 9 comes from matchClause3Second and continues with matchClause3Third.
				case 9:
					matchresult = matchClause3Third(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 10 comes from matchClause3Args and continues with matchClause3Second.
				case 10:
					matchresult = matchClause3Second(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 11 comes from guardClause4First.
				case 11:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 12 comes from guardClause4Second.
				case 12:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 13 comes from matchClause4Args and continues with matchClause4Second.
				case 13:
					matchresult = matchClause4Second(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 14 comes from guardClause5Second.
				case 14:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 15 comes from matchClause5Args and continues with matchClause5Second.
				case 15:
					matchresult = matchClause5Second(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 16 comes from guardClause6First.
				case 16:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 17 comes from guardClause7Second.
				case 17:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 18 comes from matchClause7Args and continues with matchClause7Second.
				case 18:
					matchresult = matchClause7Second(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Label 19 comes from guardClause8First.
				case 19:
					if (arg != Globals.FALSE)
						matchresult = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
			}
			// A label not listed above leaves matchresult null, and null is returned.
			return matchresult;
		}
	}
}
