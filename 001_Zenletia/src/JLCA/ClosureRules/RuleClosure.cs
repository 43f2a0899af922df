/*
 * Implements a set of runtime closures, chosen by an integer id, that bind their call arguments
 * into a fresh frame, adjoin it to the captured environment and evaluate a fixed body of calls to
 * functions looked up there. Ids 1 and 2 take exactly one argument, bind it to m29268, and keep
 * the frame only if the z129265 test on it does not give FALSE. Id 3 binds two arguments and runs
 * a sequence of forced statements, and id 0 takes none. The exp argument of apply sets the mode:
 * z129273 turns failure into an empty stream and maps every surviving frame, while other values
 * use only the first frame and turn failure into exp itself or an exception. Stream callbacks
 * re-enter through call and ifmethod by integer label.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Evaluator;

namespace Zenletia.JLCA.ClosureRules
{
	/// <summary>
	/// Each instance holds one closure id and the environment given to the base class; every body
	/// runs in that environment extended by the frame built from the arguments.
	/// </summary>
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns the value for one branch label that RunClauses hands in pairs to
		/// ifinternalfunction: 3479–3482 for the first chain and 3483–3486 for the last. Any other
		/// label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			
			switch (label)
			{
				// TRUE and FALSE here are the shared Globals objects, which other methods in this
				// class compare by reference.
				case 3485:  a = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
				// Wraps m29336 in a one-element Compound, passes it with the value of m29328 to
				// MUtils.theexecuting, and applies the result to an empty argument list. It
				// differs from 3482 only in the symbol and in passing no arguments.
				case 3486:  a = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.m29336, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(QuerySymbols.m29328)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); break;
				case 3483:  a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; break;
				// Looked up in env, the environment handed to the if function, so it sees the
				// bindings adjoined for the RunClauses call.
				case 3484:  a = env.lookupVariable(QuerySymbols.m29330); break;
				case 3481:  a = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
				// Same shape as 3486 but with z129327, and the call gets one argument: the
				// constant TranslationConstants.z129329 crossed with Compound.consFunc onto nil.
				case 3482:  a = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.z129327, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(QuerySymbols.m29328)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationConstants.z129329).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); break;
				case 3479:  a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; break;
				case 3480:  a = env.lookupVariable(QuerySymbols.m29330); break;
			}
			return a;
		}

		/// <summary>
		/// Binds a two-element argument list into a new frame, the first element to z129333 and the
		/// second to m29334. For example, (p q) gives z129333 = p and m29334 = q. Any other length,
		/// including the empty list, returns theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each call starts from PairFrame.nil, and the result of addBinding is kept by
			// reassigning a.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z129333, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advances to the second element; the length check above guarantees there is one.
				exp = exp.cdr;
				a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m29334, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return a;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure id 3. It runs five statements in order, passing each result to
		/// forceAllSolutions and then dropping it, and returns the value bound to z129335. That
		/// value is defined in the fourth statement, which also reassigns z129247. The definition
		/// comes after the two m29332 calls and before the final conditional chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes the value of z129331 through two ifinternalfunction stages. The first uses
			// labels 3480/3479 (m29330 or FALSE in ifmethod), and the second uses 3482/3481 (the
			// theexecuting call on z129327, or TRUE).
			env.lookupVariable(QuerySymbols.z129331).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3480, 3479, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3482, 3481, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).forceAllSolutions();
			// Evaluates (m29332 (z129253 z129333) z129249), where the first argument is itself
			// z129253 applied to the first bound argument. Each argument list is built by crossing
			// values with Compound.consFunc onto Compound.nil.
			env.lookupVariable(QuerySymbols.m29332).apply(env.lookupVariable(QuerySymbols.z129253).apply(env.lookupVariable(QuerySymbols.z129333).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.z129249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Evaluates (m29332 m29334 z129249) with the second bound argument. The next statement
			// sets z129247 to m29332 applied to z129247 wrapped in a QuotedAtom (not looked up)
			// and z129249, then defines z129335 as what setVariable returns. That definition must
			// stay ahead of the return below, which reads z129335.
			env.lookupVariable(QuerySymbols.m29332).apply(env.lookupVariable(QuerySymbols.m29334).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.z129249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(QuerySymbols.z129335, env.setVariable(QuerySymbols.z129247, env.lookupVariable(QuerySymbols.m29332).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.z129247)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.z129249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)))).forceAllSolutions();
			// Repeats the two-stage chain of the first statement with labels 3484/3483 and
			// 3486/3485, so it runs after z129247 has been reassigned. Its second stage calls
			// theexecuting on m29336 with no arguments.
			env.lookupVariable(QuerySymbols.z129331).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3484, 3483, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3486, 3485, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).forceAllSolutions();
			// The closure's result is the value defined above, not any of the forced streams.
			return env.lookupVariable(QuerySymbols.z129335);
		}

		/// <summary>
		/// Accepts only a one-element argument list: that element is bound to m29268 in a fresh
		/// frame, and the frame is filtered by ContinueMatchResult. An empty list, or one with two
		/// or more elements, returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil test comes first so cdr is read only on a non-empty list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ContinueMatchResult(BindExpression(exp.car, a, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a candidate frame by evaluating CheckMatchResult in the environment extended
		/// with it. A single non-FALSE value returns the frame, while FALSE or no value returns
		/// theEmptyStream. A multi-valued result yields the frame once per non-FALSE value through
		/// call label 2; for example, results (x, FALSE, y) yield the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed bind passes straight through, so the test is never evaluated.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
				// The frame is adjoined only for the test; the returned matchresult is the bare
				// frame, and apply adjoins it again before running a body.
				a = CheckMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (a.isSingletonStream())
					if (a != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						a = matchresult;
					else
						a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					a = a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
				return a;
			}
		}

		/// <summary>
		/// Evaluates (z129265 m29268 z129287) in the extended environment, so m29268 is the
		/// argument just bound. The stream it returns is what ContinueMatchResult inspects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.z129265).apply(env.lookupVariable(QuerySymbols.m29268).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.z129287).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Adds the m29268 binding to cframe and returns the new frame as a Flowable. Callers pass
		/// PairFrame.nil, so the frame holds just this one binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m29268, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Body of closure id 2: evaluates (z129303 (m29304 m29314) (z129303 (m29306 (z129315
		/// z129287 c)))), where c is TranslationConstants.m29316 used as is rather than looked up.
		/// It runs with m29268 bound, either directly from apply or once per frame through call
		/// label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveCompoundQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.z129303).apply(env.lookupVariable(QuerySymbols.m29304).apply(env.lookupVariable(QuerySymbols.m29314).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.z129303).apply(env.lookupVariable(QuerySymbols.m29306).apply(env.lookupVariable(QuerySymbols.z129315).apply(env.lookupVariable(QuerySymbols.z129287).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationConstants.m29316).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same one-argument check and binding as MatchSingleExpression. It differs only in routing
		/// a multi-valued test through call label 0 instead of 2, and the two labels are handled
		/// identically.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ContinueSingleRule(BindRuleExpression(exp.car, a, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Mirrors ContinueMatchResult, using CheckSingleRule and call label 0 for multi-valued
		/// test results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSingleRule(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
				a = CheckSingleRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (a.isSingletonStream())
					if (a != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						a = matchresult;
					else
						a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					a = a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				return a;
			}
		}

		/// <summary>
		/// Evaluates the same expression as CheckMatchResult, (z129265 m29268 z129287).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.z129265).apply(env.lookupVariable(QuerySymbols.m29268).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.z129287).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same m29268 binding as BindExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m29268, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Body of closure id 1: evaluates (z129303 (m29304 z129305) (m29306 z129287)) in the
		/// environment extended with the m29268 frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.z129303).apply(env.lookupVariable(QuerySymbols.m29304).apply(env.lookupVariable(QuerySymbols.z129305).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(QuerySymbols.m29306).apply(env.lookupVariable(QuerySymbols.z129287).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Body of closure id 0: evaluates (z129299 m29290) in the captured environment extended by
		/// an empty frame, since apply runs it only when there are no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.z129299).apply(env.lookupVariable(QuerySymbols.m29290).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Entry point for the GenericInternalFunction callbacks created in this class, dispatched
		/// on the label given there, with state holding the captured object. Labels 0 and 2 filter
		/// test results, and labels 1 and 3 run a body for one matched frame. An unknown label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			switch (label)
			{
				// Keeps the candidate frame stored in state[0] for any test value other than the
				// FALSE object, and drops it otherwise.
				case 0:  if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				// Extends this closure's environment with the frame carried by arg and stores it
				// in the static InternalFunction.addjoinresult. It then runs the id 1 body with
				// the Globals from state[0].
				case 1:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); a = ProcessSecondRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
				case 2:  if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				// Same as label 1, but for the id 2 body.
				case 3:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); a = SolveCompoundQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
			}
			return a;
		}

	    /// <summary>
	    /// Chooses which body apply runs: 0 StartSearch, 1 ProcessSecondRule, 2 SolveCompoundQuery,
	    /// 3 RunClauses.
	    /// </summary>
	    private int closureid = 0;

	    /// <summary>
	    /// The environment goes to the base class and is the one every body extends; the id is set
	    /// only here.
	    /// </summary>
	    public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  : base(env)
		{
			closureid = cid;
	    }

	    /// <summary>
	    /// Matches args for the chosen id and evaluates its body. When exp is z129273, failure
	    /// gives theEmptyStream, and for ids 1 and 2 the body runs for every frame the match
	    /// yields. Any other exp runs the body for the head frame only; on failure it returns exp
	    /// if it is a SymbolAtom and otherwise throws UnknownErrorException.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// a holds the result and b the match outcome; b equal to theEmptyStream after the
			// switch means the arguments did not match.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			
			// An id outside 0–3 leaves both a and b null.
			switch (closureid)
			{
	    		// Exactly two arguments are required; the frame is adjoined and RunClauses runs
	    		// once.
	    		case 3:  b = BindTwoArguments(args, env, globals); if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) a = RunClauses(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals); break;
	    		// Outside z129273 mode only b.getHead() is used, so a multi-valued match
	    		// contributes just its first frame. In that mode, flatmap with label 3 runs
	    		// SolveCompoundQuery for each frame.
	    		case 2:  b = MatchSingleExpression(args, env, globals); if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if (exp != QuerySymbols.z129273) a = SolveCompoundQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals); else  a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals })); break;
	    		case 1:  b = MatchSingleRule(args, env, globals); if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if (exp != QuerySymbols.z129273) a = ProcessSecondRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals); else  a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals })); break;
	    		// With no arguments the empty PairFrame is adjoined; any argument makes the call
	    		// fail like an unmatched pattern.
	    		case 0:  if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; a = StartSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals); } else b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
	    	}
		    
		    // For example, args of the wrong length with exp set to some other symbol return that
		    // symbol, and with exp null the call throws with the message "Out of the language".
		    if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		     if (exp == QuerySymbols.z129273) a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) a = exp; else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			
		    return a;
	    }
	}
}
