/*
 * Dispatches a call on the shape of its single bound argument, in the way of a pattern-matching
 * rule with ordered clauses and a catch-all. apply binds the arguments, and MatchArguments then
 * tries four patterns and a default in turn, adjoining the first successful frame to the
 * environment before running that clause's body. Each pattern is a chain: a functor check, then
 * binding of the sub-terms into a Frame, then a guard evaluated in the extended environment. Steps
 * that may yield several solutions continue through flatmap with a GenericInternalFunction whose
 * integer label routes back into call.
 */
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Closure whose clauses are the Match*, Check*, Eval*, Bind* and Apply* methods below; every
	/// match method returns either a Frame of bindings or KStream.theEmptyStream to mean failure.
	/// </summary>
	public class com_ms_fx_FxGraphicsOVM_setColor : ClosureAtom
	{
		/// <summary>
		/// N-args Constructor.
		/// </summary>
		/// <param name="env">Environment</param>
		public com_ms_fx_FxGraphicsOVM_setColor(Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Apply method.
		/// </summary>
		/// <param name="args">Arguments</param>
		/// <param name="exp">Expression</param>
		/// <param name="globals">Global elements</param>
		/// <returns>Result</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// MUtils.mmpat binds the incoming argument list under xxxx.m79940 in a new
			// environment, which MatchArguments reads back.
			newenv = MUtils.mmpat(xxxx.m79940, args, env);
			return MatchArguments(newenv, globals);
		}

		public Flowable MatchArguments(Environment env, Globals globals)
		{
			// The candidate is the head of the value bound under xxxx.m79940; every pattern
			// inspects only this term.
			Sexp candidate = env.lookupVariable(xxxx.m79940).getHead();
			Flowable matchresult = null;
			// Each clause starts from the empty PairFrame.nil, so bindings made by a clause that
			// failed never leak into the next one.
			Frame cframe = PairFrame.nil;

			/* Match Function */
			if ((matchresult = MatchFirstPattern(candidate, cframe, env, globals)) != KStream.theEmptyStream)
			{
				/* Adjonction */
				env = env.adjoin((Frame)matchresult.getHead());

				/* Success Function */
				return ApplyFirstPattern(env, globals);
			}
			else if ((matchresult = MatchSecondPattern(candidate, cframe, env, globals)) != KStream.theEmptyStream)
			{
				/* Adjonction */
				env = env.adjoin((Frame)matchresult.getHead());

				/* Success Function */
				return env.lookupVariable(xxxx.m80052).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = MatchThirdPattern(candidate, cframe, env, globals)) != KStream.theEmptyStream)
			{
				/* Adjonction */
				env = env.adjoin((Frame)matchresult.getHead());

				/* Success Function */
				return ApplyThirdPattern(env, globals);
			}
			else if ((matchresult = MatchFourthPattern(candidate, cframe, env, globals)) != KStream.theEmptyStream)
			{
				/* Adjonction */
				env = env.adjoin((Frame)matchresult.getHead());

				/* Success Function */
				return env.lookupVariable(xxxx.m80052).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = MatchDefault(candidate, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				/* Adjonction */
				env = env.adjoin((Frame)matchresult.getHead());

				/* Success Function */
				return Compound.nil;
			}
			// Reached only when even MatchDefault yields the empty stream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Ignores the expression and returns the frame it was given, so the default clause accepts
		/// any candidate, and its body returns Compound.nil.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			/* Success Expression */
			return cframe;
		}

		/// <summary>
		/// Same functor test as MatchSecondPattern; this clause differs only in its guard, which
		/// uses xxxxx.m1978 where the second uses xxxxx.z1121, and its body is the same call to
		/// xxxx.m80052.
		/// </summary>
		public Flowable MatchFourthPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/* Condition Guard */
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z180051)) != null)
			{
				// The functor is dropped, and only its argument list (cdr) goes on to be matched.
				return MatchFourthPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one argument: for a list (c), c is bound; an empty list or (c d) fails.
		/// </summary>
		public Flowable MatchFourthPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Terminating Test */
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The frame from binding is fed straight into the guard, so the guard sees
				// xxxx.m80008 bound to the argument.
				return CheckFourthPatternGuard(BindFourthPatternArg(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckFourthPatternGuard(Flowable matchresult, Environment env, Globals globals)
		{
			// Binding failed, so the guard is not evaluated at all.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable andfail = null;
				// The guard runs in the environment extended with the candidate frame, which is
				// what makes xxxx.m80008 resolvable inside EvalFourthPatternGuard.
				andfail = EvalFourthPatternGuard(env.adjoin((Frame)matchresult), globals);
				// Three outcomes: no solution fails; a single solution passes unless it is
				// Globals.FALSE; several solutions are filtered one at a time by call label 5,
				// which keeps the frame for each non-FALSE one.
				if (andfail == KStream.theEmptyStream)
					andfail = KStream.theEmptyStream;
				else if (andfail.isSingletonStream())
					if (andfail != Globals.FALSE)
						andfail = matchresult;
					else
						andfail = KStream.theEmptyStream;
				else
					andfail = andfail.flatmap(new GenericInternalFunction(this, 5, new object[] {matchresult}));
				return andfail;
			}
		}

		/// <summary>
		/// Applies xxxx.z179953 to the list (m80008 value, result of xxxx.z180015 applied to
		/// (xxxxx.m1978)); the lists are built by crossing with Compound.consFunc so that every
		/// solution of an element is combined.
		/// </summary>
		public Flowable EvalFourthPatternGuard(Environment env, Globals globals)
		{
			/* Success Expression */
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,
				env.lookupVariable(xxxx.z180015).apply(xxxxx.m1978.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		/// <summary>
		/// Bindings are added to a frame that is handed back, not stored, so each solution path
		/// keeps its own frame.
		/// </summary>
		public Flowable BindFourthPatternArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// The whole nested call is run for its effect: forceAllSolutions is invoked and its value
		/// dropped, so all of its solutions are evaluated before ApplyThirdPatternResult runs.
		/// </summary>
		public Flowable ApplyThirdPattern(Environment env, Globals globals)
		{
			/* Success Expression */
			env.lookupVariable(xxxx.z180023)
				.apply(env.lookupVariable(xxxx.z179977)
				.apply(env.lookupVariable(xxxx.m81936).cross(Compound.consFunc,
					xxxxx.z17479.cross(Compound.consFunc,
						xxxxx.m84736.cross(Compound.consFunc,
							env.lookupVariable(xxxx.m81938).apply(xxxxx.m7482.cross(Compound.consFunc,
								env.lookupVariable(xxxx.m81888).apply(Compound.nil, null, globals).cross(Compound.consFunc,
									xxxxx.z184737.cross(Compound.consFunc,
										xxxxx.m7482.cross(Compound.consFunc,
											Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)))),
				null, globals)
				.cross(Compound.consFunc, Compound.nil)
				, null, globals).forceAllSolutions();
			// Called only after the call above has been forced, so anything it does is in place
			// before the result is built.
			return ApplyThirdPatternResult(env, globals);
		}

		/// <summary>
		/// First forces a call of xxxx.m81886 on the value of xxxx.z181917 for its effect, then
		/// returns the value of xxxx.z179981 built from two argument lists.
		/// </summary>
		public Flowable ApplyThirdPatternResult(Environment env, Globals globals)
		{
			/* Success Expression */
			env.lookupVariable(xxxx.m81886).apply(env.lookupVariable(xxxx.z181917).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The second argument combines the head's first sub-term (xxxx.z180033) and the tail
			// argument (xxxx.m80008), each passed through xxxx.z179987, so both bindings from the
			// match must be present.
			return env.lookupVariable(xxxx.z179981).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79944).apply(
				env.lookupVariable(xxxx.m81888).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					xxxxx.z18343.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(xxxx.z179983).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
						env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))
				, null, globals);
		}

		/// <summary>
		/// Same functor as MatchFirstPattern; the two clauses take the same shape and differ only
		/// in the constant their guard passes to xxxx.z180015.
		/// </summary>
		public Flowable MatchThirdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/* Condition Guard */
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
			{
				return MatchThirdPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchThirdPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Terminating Test */
			if (exp != Compound.nil)
			{
				// The head sub-pattern may yield several frames; flatmap with label 4 resumes
				// matching of the remaining arguments (exp.cdr) once for each frame.
				return MatchThirdPatternHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The rest after the head must be exactly one element, so the full argument list is (head
		/// x).
		/// </summary>
		public Flowable MatchThirdPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Terminating Test */
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Each frame from the head step is extended with the tail binding, then checked by
				// the guard.
				return CheckThirdPatternGuard(BindThirdPatternTail(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same three-way guard handling as in CheckFourthPatternGuard, resuming through label 3
		/// when the guard yields several solutions.
		/// </summary>
		public Flowable CheckThirdPatternGuard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable andfail = null;
				andfail = EvalThirdPatternGuard(env.adjoin((Frame)matchresult), globals);
				if (andfail == KStream.theEmptyStream)
					andfail = KStream.theEmptyStream;
				else if (andfail.isSingletonStream())
					if (andfail != Globals.FALSE)
						andfail = matchresult;
					else
						andfail = KStream.theEmptyStream;
				else
					andfail = andfail.flatmap(new GenericInternalFunction(this, 3, new object[] {matchresult}));
				return andfail;
			}
		}

		/// <summary>
		/// Applies xxxx.z179953 to the tail value and xxxx.z180015 of xxxxx.m1978; must agree with
		/// the bindings made in BindThirdPatternTail and BindThirdPatternHead.
		/// </summary>
		public Flowable EvalThirdPatternGuard(Environment env, Globals globals)
		{
			/* Success Expression */
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,
				env.lookupVariable(xxxx.z180015).apply(xxxxx.m1978.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		public Flowable BindThirdPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// The first argument must itself be a compound with functor xxxx.m80036; its own arguments
		/// are bound next.
		/// </summary>
		public Flowable MatchThirdPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/* Condition Guard */
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m80036)) != null)
			{
				return BindThirdPatternHead(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly two sub-terms: for (m80036 a b), a is bound to xxxx.z180033 and b to
		/// xxxx.m79970; one or three sub-terms fail.
		/// </summary>
		public Flowable BindThirdPatternHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Continuation Save */
			if (exp.Length() == 2)
			{
				// Order matters: car is read and bound before exp is advanced to the second
				// element.
				cframe = cframe.addBinding(new Binding(xxxx.z180033, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Functor check for a single-argument form; MatchSecondPatternArgs rejects zero or
		/// multiple arguments.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/* Condition Guard */
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z180051)) != null)
			{
				return MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Terminating Test */
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Binds the sole argument to xxxx.m80008 and checks the guard, which uses
				// xxxxx.z1121 as the first clause's guard does.
				return CheckSecondPatternGuard(BindSecondPatternArg(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckSecondPatternGuard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable andfail = null;
				andfail = EvalSecondPatternGuard(env.adjoin((Frame)matchresult), globals);
				if (andfail == KStream.theEmptyStream)
					andfail = KStream.theEmptyStream;
				else if (andfail.isSingletonStream())
					if (andfail != Globals.FALSE)
						andfail = matchresult;
					else
						andfail = KStream.theEmptyStream;
				else
					andfail = andfail.flatmap(new GenericInternalFunction(this, 2, new object[] {matchresult}));
				return andfail;
			}
		}

		/// <summary>
		/// Guard built the same way as in EvalFirstPatternGuard, applying xxxx.z179953 to the
		/// argument and xxxx.z180015 of xxxxx.z1121.
		/// </summary>
		public Flowable EvalSecondPatternGuard(Environment env, Globals globals)
		{
			/* Success Expression */
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,
				env.lookupVariable(xxxx.z180015).apply(xxxxx.z1121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		public Flowable BindSecondPatternArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// Body of the first clause: forces the nested xxxx.z180023 call for its effect, then
		/// delegates the returned value to ApplyFirstPatternResult.
		/// </summary>
		public Flowable ApplyFirstPattern(Environment env, Globals globals)
		{
			/* Success Expression */
			env.lookupVariable(xxxx.z180023)
				.apply(env.lookupVariable(xxxx.z179977)
				.apply(env.lookupVariable(xxxx.m81936).cross(Compound.consFunc,
					xxxxx.z17479.cross(Compound.consFunc,
						xxxxx.m84736.cross(Compound.consFunc,
							env.lookupVariable(xxxx.m81938).apply(xxxxx.m7482.cross(Compound.consFunc,
								env.lookupVariable(xxxx.m81888).apply(Compound.nil, null, globals).cross(Compound.consFunc,
									xxxxx.z184737.cross(Compound.consFunc,
										xxxxx.m7482.cross(Compound.consFunc,
											Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)))),
				null, globals)
				.cross(Compound.consFunc, Compound.nil)
				, null, globals).forceAllSolutions();
			// The result depends on the environment holding xxxx.z180033 and xxxx.m80008 from the
			// match.
			return ApplyFirstPatternResult(env, globals);
		}

		/// <summary>
		/// Forces the xxxx.m81886 call before the return expression is evaluated, so its effect
		/// happens first.
		/// </summary>
		public Flowable ApplyFirstPatternResult(Environment env, Globals globals)
		{
			/* Success Expression */
			env.lookupVariable(xxxx.m81886).apply(env.lookupVariable(xxxx.z181917).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.z179981).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79944).apply(
				env.lookupVariable(xxxx.m81888).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					xxxxx.z18343.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(xxxx.z179983).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
						env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))
				, null, globals);
		}

		/// <summary>
		/// Entry to the first clause; for a candidate (z179973 (m80036 a b) c), the path binds
		/// z180033=a, m79970=b, m80008=c, then runs the guard.
		/// </summary>
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/* Condition Guard */
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
			{
				return MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Terminating Test */
			if (exp != Compound.nil)
			{
				// Label 1 in call resumes at MatchFirstPatternTail with the frame from the head
				// step.
				return MatchFirstPatternHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached only through call label 1, with cframe holding the head bindings.
		/// </summary>
		public Flowable MatchFirstPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Terminating Test */
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckFirstPatternGuard(BindFirstPatternTail(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Failure returns theEmptyStream rather than Globals.FALSE, because MatchArguments tests
		/// for the empty stream to move on to the next clause.
		/// </summary>
		public Flowable CheckFirstPatternGuard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable andfail = null;
				// The frame is adjoined only for the guard; the caller adjoins it again when the
				// clause is chosen.
				andfail = EvalFirstPatternGuard(env.adjoin((Frame)matchresult), globals);
				if (andfail == KStream.theEmptyStream)
					andfail = KStream.theEmptyStream;
				else if (andfail.isSingletonStream())
					if (andfail != Globals.FALSE)
						andfail = matchresult;
					else
						andfail = KStream.theEmptyStream;
				else
					andfail = andfail.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
				return andfail;
			}
		}

		/// <summary>
		/// Guard evaluated over the bindings of the first clause; a FALSE result rejects the
		/// clause.
		/// </summary>
		public Flowable EvalFirstPatternGuard(Environment env, Globals globals)
		{
			/* Success Expression */
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,
				env.lookupVariable(xxxx.z180015).apply(xxxxx.z1121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		public Flowable BindFirstPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// Rejects any first argument whose functor is not xxxx.m80036.
		/// </summary>
		public Flowable MatchFirstPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/* Condition Guard */
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m80036)) != null)
			{
				return BindFirstPatternHead(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-element binding as BindThirdPatternHead.
		/// </summary>
		public Flowable BindFirstPatternHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/* Continuation Save */
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z180033, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry for flatmap: the label picks the step, state holds what was captured
		/// at the call site, and arg is one solution.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				// Guard filters (labels 0, 2, 3, 5): state[0] is the candidate frame, kept when
				// this guard solution is not Globals.FALSE, otherwise the empty stream drops it.
				case 0:
					if (arg != Globals.FALSE)
						ret = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				// state holds the remaining argument list, the environment and globals; arg is a
				// frame produced by the head step.
				case 1:
					ret = MatchFirstPatternTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					if (arg != Globals.FALSE)
						ret = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 3:
					if (arg != Globals.FALSE)
						ret = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Same resumption for the third clause, using the state captured in
				// MatchThirdPatternArgs.
				case 4:
					ret = MatchThirdPatternTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					if (arg != Globals.FALSE)
						ret = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			// An unknown label leaves ret null.
			return ret;
		}
	}
}
