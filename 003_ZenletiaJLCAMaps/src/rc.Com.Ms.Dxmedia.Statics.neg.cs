/*
 * Implements a callable closure that rewrites one argument expression by trying six guarded
 * pattern rules in a fixed order and running the body of the first one that matches. apply binds
 * the incoming arguments into an environment, and EvaluateRules reads the bound expression and
 * calls each MatchRuleN method in turn; a match yields a frame of bindings, which is adjoined to
 * the environment before the rule body runs. Two expression shapes are recognised: functor m66754
 * applied to an m66778 pair plus one more argument (rules 1, 3, 5), and functor z166783 applied to
 * exactly one argument (rules 2, 4, 6). Each rule also has to pass a guard that calls m66744 on
 * the bound value and a rule-specific literal. Because matching and guards can yield streams, the
 * continuations passed to flatmap are numbered labels that call dispatches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Closure object the evaluator invokes through apply; all per-call state travels in
	/// Environment and Frame values passed between the methods, and the only field read is the env
	/// held by the base class.
	/// </summary>
	public class com_ms_dxmedia_Statics_neg : ClosureAtom
	{
		
		/// <summary>
		/// Hands the defining environment to the base class; apply later matches arguments in it.
		/// </summary>
		public com_ms_dxmedia_Statics_neg(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// Binds args against the pattern symbol z166705 in the closure's environment, then leaves
		/// rule selection to EvaluateRules; exp is not used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// The resulting environment binds z166705 to the argument expression that all the
			// rules inspect.
			environment = MUtils.mmpat(Symbols.z166705, args, env);
			return EvaluateRules(environment, globals);
		}
		
		/// <summary>
		/// Tries rules 1 to 6 in that order and then a catch-all, returning the result of the first
		/// that matches. The order matters: rules 1, 3 and 5 accept the same shape and differ only
		/// in their guard literal, as do rules 2, 4 and 6. For example, z166783 applied to a value
		/// whose guard fails for m67160 but passes for m71278 is handled by rule 4, not rule 2.
		/// </summary>
		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			// Only the first value of z166705 is examined; any further values are ignored.
			Sexp expr = env.lookupVariable(Symbols.z166705).getHead();
			Flowable flowable = null;
			// Every rule starts from this empty frame, so bindings made by a failed rule never
			// carry over into the next attempt.
			Frame nil = PairFrame.nil;
			
			// A rule matches when its stream is not the empty stream. Only its first frame is
			// adjoined, so if several frames pass the guard, the rest are dropped.
			if ((flowable = MatchRule1(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				// Rules 1, 3 and 5 build their results the same way and differ only in one
				// literal; see ApplyRule1.
				return ApplyRule1(env, globals);
			}
			else if ((flowable = MatchRule2(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				// Rules 2, 4 and 6 all give the same result: m66784 called with no arguments. The
				// bindings just adjoined are not read.
				return env.lookupVariable(Symbols.m66784).apply(Compound.nil, null, globals);
			}
			else if ((flowable = MatchRule3(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				return ApplyRule3(env, globals);
			}
			else if ((flowable = MatchRule4(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				return env.lookupVariable(Symbols.m66784).apply(Compound.nil, null, globals);
			}
			else if ((flowable = MatchRule5(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				return ApplyRule5(env, globals);
			}
			else if ((flowable = MatchRule6(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				return env.lookupVariable(Symbols.m66784).apply(Compound.nil, null, globals);
			}
			else if ((flowable = MatchAnyExpression(expr, nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) flowable.getHead()));
				// Fallback for expressions that no rule accepts, such as z166783 with two
				// arguments or m66754 whose first argument is not a two-element m66778; the result
				// is Compound.nil.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern: it returns the incoming frame unchanged without looking at expr.
		/// </summary>
		public Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Rule 6 accepts only z166783 applications. A null result from wfeFunctorCheckExpression
		/// counts as a failed match and gives the empty stream.
		/// </summary>
		public Flowable MatchRule6(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.z166783));
			
			if (expr != null)
				return MatchRule6Arguments(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument, so an empty list or a list of two or more fails. The
		/// single argument is bound to z166743 and then checked by the guard.
		/// </summary>
		public Flowable MatchRule6Arguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil && (expr.cdr == Compound.nil))
				return CheckRule6Value(BindRule6Value(expr.car, cframe, env, globals), env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters the candidate frame through the guard. An empty input fails at once. Otherwise
		/// the guard runs in the environment extended by the frame, so it can read z166743. A
		/// single guard result keeps the frame unless it is Globals.FALSE. A multi-valued result is
		/// flat-mapped through label 8, which yields the frame once for each non-FALSE value: two
		/// non-FALSE values and one FALSE give the frame twice.
		/// </summary>
		public Flowable CheckRule6Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable foo = null;
				Environment environment;
				
				environment = env.adjoin(((Frame) matchresult));
				foo = TestRule6Value(environment, globals);
				// An empty guard stream means the guard produced no value, so the rule fails.
				if (foo == KStream.theEmptyStream)
					foo = KStream.theEmptyStream;
				
				else if (foo.isSingletonStream())
				{
					if (foo != Globals.FALSE)
						foo = matchresult;
					
					else
						foo = KStream.theEmptyStream;
				}
				
				else
				{
					foo = foo.flatmap((InternalFunction) (new GenericInternalFunction(this, 8, new object[]{matchresult})));
				}
				
				return foo;
			}
		}
		
		/// <summary>
		/// Guard for rule 6: calls m66744 with the list (value of z166743, z166745 applied to
		/// literal m71334). Each list is built by cross with Compound.consFunc, consing one element
		/// onto its tail and ending in Compound.nil.
		/// </summary>
		public Flowable TestRule6Value(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(
				env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(Symbols.z166745).apply(((Sexp) Literals.m71334).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Adds a binding of z166743 to the whole argument onto the given frame and returns that
		/// frame, which then serves as the match result.
		/// </summary>
		public Flowable BindRule6Value(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, ((Flowable) expr)));
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 5, run after its frame is adjoined. The first two calls matter only for
		/// their effects. The result is m66766 applied to two values. The first is built from
		/// m66732 of z166821() by three nested z166731 calls, each adding one literal: m66822, then
		/// z166823, then m74064. The second is m66768 of z166795 of the bound z166743.
		/// </summary>
		public Flowable ApplyRule5(Environment env, Globals globals)
		{
			// forceAllSolutions drains each stream, so every solution of m66816 on z166817 and of
			// z171483 on the bound z166775 is evaluated here, before the result is built.
			env.lookupVariable(Symbols.m66816).apply(env.lookupVariable(Symbols.z166817).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.z171483).apply(env.lookupVariable(Symbols.z166775).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m66766).apply(
				env.lookupVariable(Symbols.z166731).apply(
					env.lookupVariable(Symbols.z166731).apply(
						env.lookupVariable(Symbols.z166731).apply(
							env.lookupVariable(Symbols.m66732).apply(
								env.lookupVariable(Symbols.z166821).apply(Compound.nil, null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.m66822).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.z166823).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.m74064).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
					null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(Symbols.m66768).apply(
							env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil),
							null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Rule 5 accepts only m66754 applications; any other functor fails with the empty stream.
		/// </summary>
		public Flowable MatchRule5(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.m66754));
			
			if (expr != null)
				return MatchRule5Arguments(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument as an m66778 pair. For each frame that produces, it continues
		/// through label 7 into MatchRule5Value with the remaining arguments. An empty argument
		/// list fails at once.
		/// </summary>
		public Flowable MatchRule5Arguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				Flowable matchedresult = MatchRule5Pair(expr.car, cframe, env, globals);
				
				// The state array holds the rest of the argument list, env and globals, and call
				// unpacks them in that order for label 7.
				return matchedresult.flatmap((InternalFunction) (new GenericInternalFunction(this, 7, new object[]{expr.cdr, env, globals})));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must follow the pair, so m66754 needs exactly two arguments in
		/// total. The incoming frame already holds the pair's bindings, and z166743 is added to it.
		/// </summary>
		public Flowable MatchRule5Value(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil && (expr.cdr == Compound.nil))
				return CheckRule5Value(BindRule5Value(expr.car, cframe, env, globals), env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for rule 5, working like the other CheckRuleNValue methods; multi-valued
		/// guard results go through label 6.
		/// </summary>
		public Flowable CheckRule5Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable foo = null;
				Environment environment;
				
				environment = env.adjoin(((Frame) matchresult));
				foo = TestRule5Value(environment, globals);
				if (foo == KStream.theEmptyStream)
					foo = KStream.theEmptyStream;
				
				else if (foo.isSingletonStream())
				{
					if (foo != Globals.FALSE)
						foo = matchresult;
					
					else
						foo = KStream.theEmptyStream;
				}
				
				else
				{
					foo = foo.flatmap((InternalFunction) (new GenericInternalFunction(this, 6, new object[]{matchresult})));
				}
				
				return foo;
			}
		}
		
		/// <summary>
		/// Guard for rule 5, using literal m71334 like rule 6.
		/// </summary>
		public Flowable TestRule5Value(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(
				env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(Symbols.z166745).apply(((Sexp) Literals.m71334).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		public Flowable BindRule5Value(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, ((Flowable) expr)));
			return cframe;
		}
		
		/// <summary>
		/// The first argument must itself be an m66778 application; anything else fails with the
		/// empty stream.
		/// </summary>
		public Flowable MatchRule5Pair(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.m66778));
			
			if (expr != null)
				return BindRule5Pair(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The pair must have exactly two elements. The first is bound to z166775 and the second to
		/// z166751. For example, m66778(a, b) binds z166775 to a and z166751 to b, while m66778(a)
		/// or m66778(a, b, c) fails with the empty stream.
		/// </summary>
		public Flowable BindRule5Pair(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z166775, ((Flowable) expr.car)));
				
				expr = expr.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z166751, ((Flowable) expr.car)));
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 4 accepts the same shape as rules 2 and 6: z166783 with one argument.
		/// </summary>
		public Flowable MatchRule4(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.z166783));
			
			if (expr != null)
				return MatchRule4Arguments(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument, bound to z166743 and then checked by TestRule4Value.
		/// </summary>
		public Flowable MatchRule4Arguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil && (expr.cdr == Compound.nil))
				return CheckRule4Value(BindRule4Value(expr.car, cframe, env, globals), env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for rule 4; multi-valued guard results go through label 5.
		/// </summary>
		public Flowable CheckRule4Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable foo = null;
				Environment environment;
				
				environment = env.adjoin(((Frame) matchresult));
				foo = TestRule4Value(environment, globals);
				if (foo == KStream.theEmptyStream)
					foo = KStream.theEmptyStream;
				
				else if (foo.isSingletonStream())
				{
					if (foo != Globals.FALSE)
						foo = matchresult;
					
					else
						foo = KStream.theEmptyStream;
				}
				
				else
				{
					foo = foo.flatmap((InternalFunction) (new GenericInternalFunction(this, 5, new object[]{matchresult})));
				}
				
				return foo;
			}
		}
		
		/// <summary>
		/// Guard for rule 4, using literal m71278, the same literal rule 3 uses.
		/// </summary>
		public Flowable TestRule4Value(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(
				env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(Symbols.z166745).apply(((Sexp) Literals.m71278).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		public Flowable BindRule4Value(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, ((Flowable) expr)));
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 3. It builds its result like ApplyRule1 and ApplyRule5, except that the
		/// third literal given to z166731 is z174047.
		/// </summary>
		public Flowable ApplyRule3(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.m66816).apply(env.lookupVariable(Symbols.z166817).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.z171483).apply(env.lookupVariable(Symbols.z166775).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m66766).apply(
				env.lookupVariable(Symbols.z166731).apply(
					env.lookupVariable(Symbols.z166731).apply(
						env.lookupVariable(Symbols.z166731).apply(
							env.lookupVariable(Symbols.m66732).apply(
								env.lookupVariable(Symbols.z166821).apply(Compound.nil, null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.m66822).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.z166823).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.z174047).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
					null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(Symbols.m66768).apply(
							env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil),
							null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Rule 3 uses the m66754 shape and is tried only after rule 1 has failed.
		/// </summary>
		public Flowable MatchRule3(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.m66754));
			
			if (expr != null)
				return MatchRule3Arguments(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues each frame from the pair match through label 4 into MatchRule3Value.
		/// </summary>
		public Flowable MatchRule3Arguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				Flowable matchedresult = MatchRule3Pair(expr.car, cframe, env, globals);
				
				return matchedresult.flatmap((InternalFunction) (new GenericInternalFunction(this, 4, new object[]{expr.cdr, env, globals})));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain after the pair; it is bound to z166743.
		/// </summary>
		public Flowable MatchRule3Value(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil && (expr.cdr == Compound.nil))
				return CheckRule3Value(BindRule3Value(expr.car, cframe, env, globals), env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for rule 3; multi-valued guard results go through label 3.
		/// </summary>
		public Flowable CheckRule3Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable foo = null;
				Environment environment;
				
				environment = env.adjoin(((Frame) matchresult));
				foo = TestRule3Value(environment, globals);
				if (foo == KStream.theEmptyStream)
					foo = KStream.theEmptyStream;
				
				else if (foo.isSingletonStream())
				{
					if (foo != Globals.FALSE)
						foo = matchresult;
					
					else
						foo = KStream.theEmptyStream;
				}
				
				else
				{
					foo = foo.flatmap((InternalFunction) (new GenericInternalFunction(this, 3, new object[]{matchresult})));
				}
				
				return foo;
			}
		}
		
		/// <summary>
		/// Guard for rule 3, using literal m71278.
		/// </summary>
		public Flowable TestRule3Value(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(
				env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(Symbols.z166745).apply(((Sexp) Literals.m71278).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Adds z166743 onto a frame that already holds z166775 and z166751 from the pair.
		/// </summary>
		public Flowable BindRule3Value(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, ((Flowable) expr)));
			return cframe;
		}
		
		/// <summary>
		/// Pair match for rule 3; only m66778 applications get through.
		/// </summary>
		public Flowable MatchRule3Pair(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.m66778));
			
			if (expr != null)
				return BindRule3Pair(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds z166775 and z166751 only when the pair has exactly two elements.
		/// </summary>
		public Flowable BindRule3Pair(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z166775, ((Flowable) expr.car)));
				
				expr = expr.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z166751, ((Flowable) expr.car)));
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 2 is the first z166783 rule to be tried, so its guard literal m67160 takes priority
		/// over those of rules 4 and 6.
		/// </summary>
		public Flowable MatchRule2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.z166783));
			
			if (expr != null)
				return MatchRule2Arguments(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument, bound to z166743 and then passed to the guard.
		/// </summary>
		public Flowable MatchRule2Arguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil && (expr.cdr == Compound.nil))
				return CheckRule2Value(BindRule2Value(expr.car, cframe, env, globals), env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for rule 2; multi-valued guard results go through label 2.
		/// </summary>
		public Flowable CheckRule2Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable foo = null;
				Environment environment;
				
				environment = env.adjoin(((Frame) matchresult));
				foo = TestRule2Value(environment, globals);
				if (foo == KStream.theEmptyStream)
					foo = KStream.theEmptyStream;
				
				else if (foo.isSingletonStream())
				{
					if (foo != Globals.FALSE)
						foo = matchresult;
					
					else
						foo = KStream.theEmptyStream;
				}
				
				else
				{
					foo = foo.flatmap((InternalFunction) (new GenericInternalFunction(this, 2, new object[]{matchresult})));
				}
				
				return foo;
			}
		}
		
		/// <summary>
		/// Guard for rule 2, using literal m67160, the same literal rule 1 uses.
		/// </summary>
		public Flowable TestRule2Value(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(
				env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(Symbols.z166745).apply(((Sexp) Literals.m67160).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Binds the sole argument to z166743 in a fresh frame.
		/// </summary>
		public Flowable BindRule2Value(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, ((Flowable) expr)));
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 1; the third literal given to z166731 is m74030. z166775 and z166743 come
		/// from the adjoined frame. z166817 and z166821 are not bound by any matcher in this class,
		/// so they resolve from the closure's environment.
		/// </summary>
		public Flowable ApplyRule1(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.m66816).apply(env.lookupVariable(Symbols.z166817).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.z171483).apply(env.lookupVariable(Symbols.z166775).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m66766).apply(
				env.lookupVariable(Symbols.z166731).apply(
					env.lookupVariable(Symbols.z166731).apply(
						env.lookupVariable(Symbols.z166731).apply(
							env.lookupVariable(Symbols.m66732).apply(
								env.lookupVariable(Symbols.z166821).apply(Compound.nil, null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.m66822).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.z166823).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) Literals.m74030).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
					null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(Symbols.m66768).apply(
							env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil),
							null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Rule 1 is tried first of all the rules and accepts only m66754 applications.
		/// </summary>
		public Flowable MatchRule1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.m66754));
			
			if (expr != null)
				return MatchRule1Arguments(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues each frame from the pair match through label 1 into MatchRule1Value with the
		/// remaining arguments.
		/// </summary>
		public Flowable MatchRule1Arguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				Flowable matchedresult = MatchRule1Pair(expr.car, cframe, env, globals);
				
				return matchedresult.flatmap((InternalFunction) (new GenericInternalFunction(this, 1, new object[]{expr.cdr, env, globals})));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain after the pair; otherwise the match fails.
		/// </summary>
		public Flowable MatchRule1Value(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil && (expr.cdr == Compound.nil))
				return CheckRule1Value(BindRule1Value(expr.car, cframe, env, globals), env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for rule 1; multi-valued guard results go through label 0.
		/// </summary>
		public Flowable CheckRule1Value(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable foo = null;
				Environment environment;
				
				environment = env.adjoin(((Frame) matchresult));
				foo = TestRule1Value(environment, globals);
				if (foo == KStream.theEmptyStream)
					foo = KStream.theEmptyStream;
				
				else if (foo.isSingletonStream())
				{
					if (foo != Globals.FALSE)
						foo = matchresult;
					
					else
						foo = KStream.theEmptyStream;
				}
				
				else
				{
					foo = foo.flatmap((InternalFunction) (new GenericInternalFunction(this, 0, new object[]{matchresult})));
				}
				
				return foo;
			}
		}
		
		/// <summary>
		/// Guard for rule 1, using literal m67160.
		/// </summary>
		public Flowable TestRule1Value(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(
				env.lookupVariable(Symbols.z166743).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(Symbols.z166745).apply(((Sexp) Literals.m67160).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)),
				null, globals);
		}
		
		/// <summary>
		/// Adds z166743 to the frame that already holds the pair bindings.
		/// </summary>
		public Flowable BindRule1Value(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, ((Flowable) expr)));
			return cframe;
		}
		
		/// <summary>
		/// Pair match for rule 1; a first argument with another functor fails.
		/// </summary>
		public Flowable MatchRule1Pair(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			expr = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Symbols.m66778));
			
			if (expr != null)
				return BindRule1Pair(((Compound) expr).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds z166775 and z166751 only when the pair has exactly two elements.
		/// </summary>
		public Flowable BindRule1Pair(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z166775, ((Flowable) expr.car)));
				
				expr = expr.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z166751, ((Flowable) expr.car)));
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created above. The label
		/// picks the step, and state holds the values captured when the continuation was built.
		/// Labels 1, 4 and 7 resume argument matching for rules 1, 3 and 5, with arg as the frame
		/// from the pair match. Labels 0, 2, 3, 5, 6 and 8 are the guard filters for rules 1 to 6.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flowable = null;
			
			switch (label)
			{
				
				// Guard filter for rule 1: a FALSE guard value drops the frame, and any other
				// value yields the frame captured in state[0].
				case 0: 
					
					if (arg != Globals.FALSE)
						flowable = ((Flowable) state[0]);
					
					else
						return KStream.theEmptyStream;
					
					break;
				
				// state holds the remaining argument list, environment and globals, in that order;
				// arg is the frame produced by the pair match.
				case 1: 
					
					flowable = MatchRule1Value(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Guard filter for rule 2; it keeps the captured frame for each non-FALSE guard
				// value.
				case 2: 
					
					if (arg != Globals.FALSE)
						flowable = ((Flowable) state[0]);
					
					else
						return KStream.theEmptyStream;
					
					break;
				
				// Guard filter for rule 3.
				case 3: 
					
					if (arg != Globals.FALSE)
						flowable = ((Flowable) state[0]);
					
					else
						return KStream.theEmptyStream;
					
					break;
				
				// Resumes rule 3 after its pair match, with the same state layout as label 1.
				case 4: 
					
					flowable = MatchRule3Value(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Guard filter for rule 4.
				case 5: 
					
					if (arg != Globals.FALSE)
						flowable = ((Flowable) state[0]);
					
					else
						return KStream.theEmptyStream;
					
					break;
				
				// Guard filter for rule 5.
				case 6: 
					
					if (arg != Globals.FALSE)
						flowable = ((Flowable) state[0]);
					
					else
						return KStream.theEmptyStream;
					
					break;
				
				// Resumes rule 5 after its pair match, with the same state layout as label 1.
				case 7: 
					
					flowable = MatchRule5Value(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Guard filter for rule 6.
				case 8: 
					
					if (arg != Globals.FALSE)
						flowable = ((Flowable) state[0]);
					
					else
						return KStream.theEmptyStream;
					
					break;
			}
			
			// Stays null for any label outside 0 to 8.
			return flowable;
		}
	}
	
}
