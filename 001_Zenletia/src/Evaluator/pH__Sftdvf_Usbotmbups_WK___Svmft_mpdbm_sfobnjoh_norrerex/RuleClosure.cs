/*
 * Implements a closure whose behaviour is chosen by a numeric id, covering five matchers over the
 * argument list. Each matcher yields either KStream.theEmptyStream or one or more binding frames;
 * on success the matching body runs in the closure's own env adjoined with the frame. Ids 0 and 1
 * check a three-element "stat, OfVarUsedIn, x" form. Id 4 scans a list for a variable-declaration
 * element that passes a declaration test against the elements before it. Ids 2 and 3 bind the
 * whole argument list. The labelled call and ifmethod overrides are the re-entry points for the
 * lazy stream callbacks this code creates.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex {
	using QuotedAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;

	/// <summary>
	/// Closure Class. Definition of a the closure. It contains its environment, its state and the code applyer.
	/// </summary>
	public class RuleClosure:ClosureAtom {
		/// <summary>
		/// Selects the branch in apply: 0 and 1 parse the three-element form, 2 and 3 bind all
		/// arguments, 4 runs the list pattern; any other id leaves both margs and retval null, so
		/// apply returns null.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Starts from an empty frame and binds RestSymbol to every argument, so it never yields
		/// the empty stream, even for an empty list.
		/// </summary>
		public Flowable MatchAllSegments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return BindAllSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The segment runs from exp to Compound.nil, i.e. the whole remaining list; the result is
		/// a single frame.
		/// </summary>
		public Flowable BindAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Body for id 2; the result is always Compound.nil, whatever the bindings.
		/// </summary>
		public Flowable EmptyBindings(Environment env, Globals globals) {
			return Compound.nil;
		}

		/// <summary>
		/// Accepts only three elements, e.g. (d OfVarUsedIn s) binds StatSymbol to d and S1Symbol
		/// to s; any other length or middle element gives the empty stream.
		/// </summary>
		public Flowable ParseBodyRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp.car));
				exp = exp.cdr;
				// The middle element may be the bare marker symbol or a typed expression wrapping
				// it; both are accepted.
				if (!exp.car.equalp(SpecialFormSymbols.OfVarUsedInSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(SpecialFormSymbols.OfVarUsedInSymbol))) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs four evaluations in order, each paired with SearchDeclAndRefEnv: init, set-info,
		/// the statement, then reading the found value. The first three are forced to completion so
		/// their effects land before the next step.
		/// </summary>
		public Flowable DefineRule(Environment env, Globals globals) {
			// Evaluates the form built by applying InitSymbol to no arguments.
			env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(SpecialFormSymbols.InitSymbol.apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Evaluates a set-info form whose arguments are the S1 binding and the IsUsedSymbol
			// value.
			env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(SpecialFormSymbols.SetInfoSymbol.apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.IsUsedSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Evaluates the bound statement itself.
			env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Only this last evaluation is returned, and it stays lazy; FoundSymbol is quoted so
			// it is passed as a symbol, not evaluated first.
			return env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply((new QuotedAtom(SpecialFormSymbols.FoundSymbol)).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public RuleClosure(int cid, Environment env, Globals globals)
			: base(env) {
			this.closureid = cid;
		}

		/// <summary>
		/// Dispatches on closureid; exp acts as the call mode, not as data.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null;
			Flowable margs = null;
			switch (this.closureid) {
				case 3:
					margs = MatchSequence(args, env, globals);
					if (margs != KStream.theEmptyStream) {
						// Outside CallX mode only the first matching frame is used; in CallX mode
						// every frame is fed through call labels 1, 0 or 5 via flatmap.
						if (exp != SpecialFormSymbols.CallXOperatorSymbol) {
							retval = EmptyResult(env.adjoin((Frame)margs.getHead()), globals);
						}
						else
						{
							retval = margs.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 2:
					margs = MatchAllSegments(args, env, globals);
					if (margs != KStream.theEmptyStream) {
						if (exp != SpecialFormSymbols.CallXOperatorSymbol) {
							retval = EmptyBindings(env.adjoin((Frame)margs.getHead()), globals);
						}
						else
						{
							retval = margs.flatmap(new GenericInternalFunction(this, 0, globals));
						}
					}
					break;
				case 4:
					margs = MatchPattern(args, env, globals);
					if (margs != KStream.theEmptyStream) {
						if (exp != SpecialFormSymbols.CallXOperatorSymbol) {
							retval = ApplyRule(env.adjoin((Frame)margs.getHead()), globals);
						}
						else
						{
							retval = margs.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				case 1:
					margs = ParseRule(args, env, globals);
					if (margs != KStream.theEmptyStream) {
						retval = BuildRuleResult(env.adjoin((Frame)margs.getHead()), globals);
					}
					break;
				case 0:
					margs = ParseBodyRule(args, env, globals);
					if (margs != KStream.theEmptyStream) {
						retval = DefineRule(env.adjoin((Frame)margs.getHead()), globals);
					}
					break;
			}
			// On a failed match: CallX mode yields the empty stream, a SymbolAtom mode value is
			// returned as is, and anything else raises an error.
			if (margs == KStream.theEmptyStream) {
				if (exp == SpecialFormSymbols.CallXOperatorSymbol) {
					retval = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						retval = exp;
					}
					else {
						// A null exp gives the fixed message; otherwise its printed form is used.
						throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Body of id 4: the scan starts at the list head with both the cursor and the segment
		/// start on exp.
		/// </summary>
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S1Symbol holds the segment from iseg up to the cursor, so it names the elements before
		/// the candidate. fparent keeps the frame without that binding, so a resumed scan can add a
		/// fresh one.
		/// </summary>
		public Flowable MatchList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable headresult = null;
			Frame fparent = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, sa));
			// setEnd runs after each advance, so for (a b c) the candidate b sees S1 = (a) and c
			// sees (a b).
			for (; exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp)) {
				if ((headresult = MatchElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Returns at the first success; the promise carries exp, iseg, fparent, env
					// and globals, which match what call label 4 reads when it resumes from
					// exp.cdr.
					return headresult.interleave(new GenericPromise(this, 4, exp, iseg, fparent, env, globals));
				}
			}
			// Reached only when exp is nil, so this always yields the empty stream.
			return MatchElements(exp, cframe, env, globals);
		}

		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// Binds the candidate, filters it by the declaration test, then binds S4Symbol to
				// the elements after it through call label 3.
				return ApplyMatchResult(BindVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Receives the list after the candidate; for (a b c) with candidate b, S4 becomes (c).
		/// </summary>
		public Flowable MatchWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S4Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// matchresult is either the empty stream or a single Frame; it is cast to a Frame to build
		/// the test environment.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable retval = null;
				retval = BuildResult(env.adjoin((Frame)matchresult), globals);
				// An empty test result rejects the frame. A singleton passes the frame unless it
				// is Globals.FALSE. A multi-valued result is filtered per value by call label 2.
				retval = (retval == KStream.theEmptyStream ? retval : (retval.isSingletonStream() ? (retval != Globals.FALSE ? matchresult : KStream.theEmptyStream) : retval.flatmap(new GenericInternalFunction(this, 2, matchresult))));
				return retval;
			}
		}

		/// <summary>
		/// Applies the IsDeclarationInSymbol value to (stat, marker, bag of S1), i.e. the candidate
		/// against the collected elements before it.
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals) {
			return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Only elements of the NetVardeclContainer type are accepted, bound as StatSymbol.
		/// </summary>
		public Flowable BindVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals)) {
				cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp));
			}
			else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Applies the IfSymbol value to a rebuilt list. QualifyVarRef is run on the found variable
		/// name and S1, then followed by the candidate itself and the elements of S4.
		/// </summary>
		public Flowable ApplyRule(Environment env, Globals globals) {
			return env.lookupVariable(SpecialFormSymbols.IfSymbol).apply(env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(DefineRuleVariables(env, globals).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Wraps the lookup of the found variable name in optional profiler start and finish
		/// blocks. The result is stored as ResultSymbol in env and read back.
		/// </summary>
		public Flowable DefineRuleVariables(Environment env, Globals globals) {
			// Label pairs 4256/4255 and 4258/4257 are resolved by ifmethod. Profiling gates the
			// environment check, which gates the start-block call, and everything is forced before
			// the lookup.
			env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4256, 4255, this, env, globals)).flatmap(new ifinternalfunction(4258, 4257, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol, env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply((new QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// Same gating as above, but for the finish block after the lookup.
			env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap(new ifinternalfunction(4260, 4259, this, env, globals)).flatmap(new ifinternalfunction(4262, 4261, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
		}

		/// <summary>
		/// Returns the branch values for the profiling checks in DefineRuleVariables. The FALSE and
		/// TRUE labels are the fall-back results when a gate is off.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable retval = null;
			switch (label) {
				case 4261:
					retval = Globals.TRUE;
					break;
				case 4262:
					retval = MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil, null, globals);
					break;
				case 4259:
					retval = Globals.FALSE;
					break;
				case 4260:
					retval = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
					break;
				case 4257:
					retval = Globals.TRUE;
					break;
				case 4258:
					retval = MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(EnvironmentLabels.SearchEnvironmentLabel.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 4255:
					retval = Globals.FALSE;
					break;
				case 4256:
					retval = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
					break;
			}
			return retval;
		}
		/// <summary>
		/// Continuation target for the flatmap and promise callbacks; state holds the extra
		/// arguments given when each callback was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = null;
			switch (label) {
				case 0:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult before the body runs; labels 1 and 5 do the
					// same.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = EmptyBindings(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = EmptyResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					// Filter for ApplyMatchResult: any non-FALSE test value keeps the saved frame.
					if (arg != Globals.FALSE) {
						retval = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 3:
					retval = MatchWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					// Resumes the list scan one element past the previous candidate.
					retval = MatchList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ApplyRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return retval;
		}

		/// <summary>
		/// Same three-element check as ParseBodyRule, but the third element is bound to CodeSymbol
		/// for evaluation.
		/// </summary>
		public Flowable ParseRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(SpecialFormSymbols.OfVarUsedInSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(SpecialFormSymbols.OfVarUsedInSymbol))) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SpecialFormSymbols.CodeSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the bound code in a fresh environment that defines seq and for, then applies
		/// the IsDeclarationIn2Symbol value to (stat, marker, that result).
		/// </summary>
		public Flowable BuildRuleResult(Environment env, Globals globals) {
			return env.lookupVariable(SpecialFormSymbols.IsDeclarationIn2Symbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(env.lookupVariable(SpecialFormSymbols.CodeSymbol).cross(Compound.consFunc, CreateClosureEnvironment(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Adjoins an empty frame so the definitions do not touch the caller's frames. Both new
		/// closures capture this extended environment.
		/// </summary>
		public Flowable CreateClosureEnvironment(Environment env, Globals globals) {
			env = env.adjoin(PairFrame.nil);
			env.defineVariable(SpecialFormSymbols.SeqSymbol, new RuleClosure(2, env, globals));
			env.defineVariable(SpecialFormSymbols.ForSymbol, new RuleClosure(3, env, globals));
			return env;
		}

		/// <summary>
		/// Body matcher for id 3; behaves like MatchAllSegments, binding RestSymbol to all
		/// arguments.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return AddSequenceBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSequenceBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Body for id 3; the result is always Compound.nil.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals) {
			return Compound.nil;
		}
	}
}
