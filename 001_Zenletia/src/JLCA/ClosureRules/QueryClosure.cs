/*
 * Runs one of four query rules, chosen by the closure id set at construction, against an argument
 * list. apply first calls a matcher that checks the argument count and binds each argument to a
 * fixed symbol in a new frame, or returns theEmptyStream when the count is wrong. The frame is
 * adjoined to the closure's environment, and a binder then assigns environment variables from
 * those bindings. Rules 1 and 2 also run the procedure bound to z129265 over the values and filter
 * frames by whether the result is FALSE. Deferred steps run later through stream flatmap callbacks
 * that re-enter the closure through call and ifmethod by integer label, so those labels must match
 * across methods.
 */
using System;

namespace Zenletia.JLCA.ClosureRules
{

	/// <summary>
	/// Title: The Structure and Interpretation of Computer Programs Implementation
	/// </summary>
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which branch of apply runs: 0, 1, 2 or 3. Any other value makes apply match
		/// nothing and return null.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Only the environment goes to the base class. The globals argument is not stored.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Reached through ifinternalfunction with one of the two labels it was built with. 3477
		/// and 3478 belong to BindSubgoalResults, and 3475 and 3476 to BindSingleGoalResults. Each
		/// label just looks a variable up in the given environment. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label)
			{
				case 3477: 
					result = env.lookupVariable(QuerySymbols.z129261);
					break;

				case 3478: 
					result = env.lookupVariable(QuerySymbols.m29276);
					break;

				case 3475: 
					result = env.lookupVariable(QuerySymbols.z129261);
					break;

				case 3476: 
					result = env.lookupVariable(QuerySymbols.m29262);
					break;
			}

			return result;
		}

		/// <summary>
		/// Requires exactly three arguments. For (a b c) it returns a frame binding m29294→a,
		/// z129295→b and m29296→c. For (a b) or (a b c d) it returns theEmptyStream, which apply
		/// treats as a failed match.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTriplePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.ClosureRules.QuerySymbols.m29294, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Each step advances exp to its cdr so the next car is the next argument. The
				// three bindings therefore follow argument order.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.ClosureRules.QuerySymbols.z129295, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.ClosureRules.QuerySymbols.m29296, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs after MatchTriplePattern's frame has been adjoined, so the three looked-up symbols
		/// resolve to the call's arguments. It copies them into z129287, z129289 and m29290 in that
		/// order.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions is called on the first two assignments' results. Only the last
			// assignment's result is returned to apply.
			env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129287, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29294)).forceAllSolutions();
			env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129289, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129295)).forceAllSolutions();
			return env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29290, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29296));
		}

		/// <summary>
		/// Accepts exactly one argument. exp must not be nil, and its cdr must be nil. For (x) the
		/// argument is bound and passed through ApplyMatchResult. For () or (x y) it returns
		/// theEmptyStream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ApplyMatchResult(BindPatternArgument(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Turns the match frame into a filtered result. It evaluates EvaluateRuleBody in the
		/// environment extended by the frame. It then keeps the frame where the body result is not
		/// FALSE and drops it where the result is FALSE.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// The frame must be adjoined before evaluation so that m29268 resolves to the
				// matched argument inside EvaluateRuleBody.
				result = EvaluateRuleBody((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A singleton result is compared directly against Globals.FALSE. Any other
					// single value keeps the whole frame as the result.
					if (result.isSingletonStream())
					{
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// For a multi-valued result, call label 6 maps each element to the frame,
						// or to the empty stream if it is FALSE. The flatmap therefore yields one
						// copy of the frame per non-FALSE value. For example, body values (1 FALSE
						// 2) give the frame twice.
						result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[] { matchresult }));
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Applies the procedure bound to z129265 to a two-element list built with consFunc: (value
		/// of m29268, value of z129251). A null expression is passed to apply.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129265).apply(env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29268).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129251).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Builds a frame extending cframe with m29268 bound to the single argument. It always
		/// returns that frame, never theEmptyStream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.ClosureRules.QuerySymbols.m29268, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Reassigns z129247 from a pipeline. First it applies z129265 to (z129247 m29248). Next,
		/// each value goes through call label 5 (ReduceConditionIfFalse). Last, each result goes
		/// through ifinternalfunction, which re-enters ifmethod with label 3478 or 3477.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubgoalResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// env is captured in the flatmap state, so later stream elements still see the
			// adjoined frame even though they are processed after this method returns.
			return env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129265).apply(env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29248).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3478, 3477, this, env, globals)));
		}

		/// <summary>
		/// Gets each value produced by BindSubgoalResults' first apply. A symbolic value throws. A
		/// non-FALSE value passes through unchanged. FALSE triggers a second apply of z129265 to
		/// (z129247 m29276), and each of its values then goes through label 4.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Symbolic values cannot be tested against FALSE by identity, so they are rejected
			// before the comparison.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129265).apply(env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29276).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[] { env, globals }));
			}
			else
				return arg;
		}

		/// <summary>
		/// Final check on the values of the second apply. It throws on a symbolic value and
		/// otherwise returns the value itself, FALSE included.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Argument-count gate for rule 1, using the same one-argument test as MatchSingleRule. It
		/// routes through the ApplyNegatedMatch chain instead.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ApplyNegatedMatch(BindNegatedArgument(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same filtering as ApplyMatchResult, but it evaluates EvaluateNegatedBody. For
		/// multi-valued results it uses call label 2, so the frame is repeated once per non-FALSE
		/// value.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegatedMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = EvaluateNegatedBody((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] { matchresult }));
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Same call shape as EvaluateRuleBody: z129265 applied to the list (m29268, z129251) in
		/// the adjoined environment.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129265).apply(env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29268).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129251).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Returns cframe extended with m29268 bound to the argument. Because it never returns
		/// theEmptyStream, ApplyNegatedMatch's empty check only triggers if this changes.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.ClosureRules.QuerySymbols.m29268, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Rule 1 counterpart of BindSubgoalResults. It uses label 1 for the first reduction, and
		/// ifinternalfunction labels 3476 and 3475, which ifmethod maps to lookups of m29262 and
		/// z129261.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoalResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129265).apply(env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29248).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3476, 3475, this, env, globals)));
		}

		/// <summary>
		/// Like ReduceConditionIfFalse, except the fallback apply on FALSE uses (z129247 m29262)
		/// and hands its values to call label 0.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedConditionIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129265).apply(env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29262).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] { env, globals }));
			}
			else
				return arg;
		}

		/// <summary>
		/// Rejects symbolic values and returns every other value unchanged, FALSE included.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Rule 0 gate: exactly one argument, bound to m29256. With zero or several arguments it
		/// returns theEmptyStream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.ClosureRules.QuerySymbols.m29256, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Sets z129247 from m29248, calling forceAllSolutions on that assignment's result. It then
		/// sets z129251 from the argument bound to m29256 and returns that assignment's result.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129247, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29248)).forceAllSolutions();
			return env.setVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.z129251, env.lookupVariable(Zenletia.JLCA.ClosureRules.QuerySymbols.m29256));
		}

		/// <summary>
		/// Dispatch target for GenericInternalFunction callbacks. state holds what the creator
		/// packed into its Object array, so each label must read the same slots its creator wrote.
		/// Labels 0, 1, 4 and 5 expect {env, globals}, labels 2 and 6 expect {frame}, and labels 3
		/// and 7 expect {globals}.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label)
			{
				case 0: 
					result = CheckNegatedConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;

				case 1: 
					result = ReduceNegatedConditionIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;

				// The stream element arg is a body result, and state[0] is the frame captured by
				// ApplyNegatedMatch. Returning theEmptyStream makes the flatmap drop this element.
				case 2: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;

				case 3: 
					// Adjoins the element's head frame to the closure's own environment. The
					// static addjoinresult field is the value passed on to BindSingleGoalResults.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BindSingleGoalResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;

				case 4: 
					result = CheckConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;

				case 5: 
					result = ReduceConditionIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;

				// Mirror of label 2 for ApplyMatchResult's frames.
				case 6: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;

				case 7: 
					// Per-frame continuation for rule 2 when exp is z129273. Each frame yielded by
					// the match is bound in turn.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BindSubgoalResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// exp chooses how results come back. When it is the symbol z129273, rules 1 and 2 process
		/// every frame of the match result, and a failed match yields theEmptyStream. Otherwise
		/// only the first frame (getHead) is used. On failure, a SymbolAtom exp is returned as is,
		/// and anything else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable comparisonresult = null;

			switch (closureid)
			{
				// Rules 3 and 0 always use only the first frame, whatever exp is.
				case 3:
					comparisonresult = MatchTriplePattern(args, env, globals);
					if (comparisonresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = BindTripleVariables((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)comparisonresult.getHead())), globals);
					break;

				case 2:
					comparisonresult = MatchSingleRule(args, env, globals);
					if (comparisonresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// For any exp other than z129273, BindSubgoalResults runs once on the
						// first frame's environment.
						if (exp != Zenletia.JLCA.ClosureRules.QuerySymbols.z129273)
							result = BindSubgoalResults((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)comparisonresult.getHead())), globals);
						else
						{
							// Label 7 runs BindSubgoalResults for each frame the match result
							// yields. This matters when the body produced several non-FALSE
							// values.
							result = comparisonresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[] { globals }));
						}
					}
					break;

				case 1:
					comparisonresult = MatchSingleArgument(args, env, globals);
					if (comparisonresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Zenletia.JLCA.ClosureRules.QuerySymbols.z129273)
							result = BindSingleGoalResults((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)comparisonresult.getHead())), globals);
						else
						{
							result = comparisonresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] { globals }));
						}
					}
					break;

				case 0:
					comparisonresult = MatchUnaryPattern(args, env, globals);
					if (comparisonresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = BindPatternVariables((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)comparisonresult.getHead())), globals);
					break;
			}

			// Reached only when a matcher rejected the argument count. With an unknown closureid,
			// comparisonresult stays null and this block is skipped.
			if (comparisonresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Zenletia.JLCA.ClosureRules.QuerySymbols.z129273)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					// Example: a failed match with exp bound to some other symbol returns that
					// symbol. A null exp throws "Out of the language", and a non-symbol exp throws
					// with its ToString text.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null)) ? "Out of the language" : exp.ToString());
				}
			}

			return result;
		}
	}
}
