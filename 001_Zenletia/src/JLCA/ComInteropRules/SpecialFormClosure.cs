/*
 * Implements a compiled special form that takes one argument and picks a security-related segment
 * from the values bound to CheckClassLink and CheckDllCall. EvaluateSelection compares both values
 * with PlaceholderEmpty, and depending on those tests yields either an empty Segment or the result
 * of RunQuery. RunQuery first makes sure ImportSegmentVar holds a PercentImport of
 * SecurityPermissionsNamespace. It then runs an or-chain of keyword tests that selects
 * LinkDemandAction, AssertAction, PlaceholderEmpty or FALSE, and wraps that choice in
 * PercentComSecurity and then Segment. Continuations are numeric labels: ifmethod handles the
 * pairs given to ifinternalfunction, and call handles the ids given to GenericInternalFunction and
 * GenericPromise, whose state arrays must keep the order the casts there expect.
 */
namespace Zenletia.JLCA.ComInteropRules
{
	/// <summary>
	/// Closure whose body is chosen by closureid; streams throughout use KStream.theEmptyStream to
	/// mean "no match", and frames are returned directly as one-result values.
	/// </summary>
	public class SpecialFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Dispatches branch labels. Each label here appears in exactly one of the five pairs
		/// passed to ifinternalfunction in this class (1502/1501, 1500/1499, 1498/1497, 1496/1495,
		/// 1494/1493). Adding a branch therefore needs a new pair there plus two cases here; an
		/// unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			switch (label)
			{
				// 1502 and 1501 are the pair chained last in EvaluateSelection: one outcome runs
				// the full RunQuery, the other returns Segment applied to the empty list.
				case 1501:  flowable = RunQuery(env, globals);
				break;
				case 1502:  flowable = env.lookupVariable(ComSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
				break;
				// 1499 pairs with 1500 in EvaluateSelection; yielding the constant FALSE here
				// hands FALSE to the following 1502/1501 branch without running the CheckDllCall
				// comparison.
				case 1499:  flowable = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;
				// Second comparison of EvaluateSelection: consFunc builds the two-element list
				// (value of CheckDllCall, PlaceholderEmpty) and EqualPredicate is applied to it.
				case 1500:  flowable = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckDllCall).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.PlaceholderEmpty).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
				break;
				// Alternative of the 1498/1497 pair in RunQuery. It tests CheckClassLink against
				// OffKeyword and passes the result through label 3 (ReduceGuardBranch), which
				// falls back to testing CheckDllCall against OffKeyword when the first result is
				// FALSE. A further 1496/1495 branch follows.
				case 1497:  Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value1 = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckClassLink).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.OffKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
				flowable = __value1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals })).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1496, 1495, this, env, globals));
				break;
				// Outcome paired with 1497, reached from the OnKeyword/AutoKeyword or-chain built
				// in RunQuery.
				case 1498:  flowable = MarshalAtoms.LinkDemandAction;
				break;
				// Branches on the constant TRUE, so the choice between label 1494 and label 1493
				// never depends on the input.
				case 1495:  flowable = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1494, 1493, this, env, globals));
				break;
				// Outcome paired with 1495 after the OffKeyword tests of case 1497.
				case 1496:  flowable = MarshalAtoms.AssertAction;
				break;
				// Paired with 1494 under the constant TRUE test of case 1495.
				case 1493:  flowable = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;
				// Paired with 1493 under the constant TRUE test of case 1495.
				case 1494:  flowable = MarshalAtoms.PlaceholderEmpty;
				break;
			}
			return flowable;
		}

		/// <summary>
		/// Argument matcher for apply. It succeeds only for a one-element list, returning a frame
		/// that binds TlAtom to that element. For example, (x) binds TlAtom to x, while nil or (x
		/// y) return theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// addBinding returns the extended frame, so the result must be reassigned; the
				// frame starts from PairFrame.nil and holds only this binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TlAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} 
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}


		/// <summary>
		/// Top-level body run by apply in the environment extended with TlAtom. It compares
		/// CheckClassLink with PlaceholderEmpty, chains the 1500/1499 branch (compare CheckDllCall,
		/// or FALSE), then chains the 1502/1501 branch (empty Segment, or RunQuery) on that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckClassLink).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.PlaceholderEmpty).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1500, 1499, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1502, 1501, this, env, globals));
		}

		/// <summary>
		/// Builds the full security segment. It is only reached through label 1501.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced for its effect on ImportSegmentVar before the rest is built; its returned
			// value is dropped. Without forceAllSolutions the lazy stream would never run
			// setVariable.
			ApplyClauseBindings(env, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value1 = env.lookupVariable(ComSymbols.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value2 = env.lookupVariable(ComSymbols.PercentComSecurity);
			// Head of an or-chain: CheckClassLink equal to OnKeyword; label 6 continues with
			// AutoKeyword and then CheckDllCall/OnKeyword when this yields FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value3 = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckClassLink).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.OnKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
			// Reading inside out: the or-chain result is branched via 1498/1497, wrapped as a
			// one-element list and applied to PercentComSecurity, and that result is wrapped again
			// as a one-element list and applied to Segment.
			return __value1.apply(__value2.apply(__value3.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { env, globals })).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1498, 1497, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
		}

		/// <summary>
		/// Label 6, second link of the RunQuery or-chain. A non-FALSE constant is returned
		/// unchanged, which ends the chain. FALSE moves on to testing CheckClassLink against
		/// AutoKeyword, continued by label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The branch needs a constant; a symbolic value cannot be decided here, so evaluation
			// stops with an exception instead of guessing a branch.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} 

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckClassLink).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.AutoKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { env, globals }));
			} 
			else
			{
				return arg;
			} 

		}


		/// <summary>
		/// Label 5, third link of the same chain. It behaves like ReduceFalseBranch, but on FALSE
		/// it tests CheckDllCall against OnKeyword and hands that result to label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAltFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same constant-only rule as the other links of the chain.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} 

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckDllCall).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.OnKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals }));
			} 
			else
			{
				return arg;
			} 

		}


		/// <summary>
		/// Label 4, last link of the OnKeyword chain. It checks that the final test gave a constant
		/// and returns it unchanged; FALSE and any other constant both pass through as they are.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFalseConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rejects a symbolic result of the last comparison, as the earlier links do for
			// theirs.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} 

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} 
			else
			{
				return arg;
			} 

		}


		/// <summary>
		/// Label 3, the OffKeyword counterpart of ReduceFalseBranch. A non-FALSE constant from the
		/// CheckClassLink/OffKeyword test is kept, while FALSE falls back to testing CheckDllCall
		/// against OffKeyword via label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceGuardBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic comparison result cannot pick a branch, so it raises the same error as
			// the other links.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} 

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.CheckDllCall).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.OffKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
			} 
			else
			{
				return arg;
			} 

		}


		/// <summary>
		/// Label 2, end of the OffKeyword chain; it only validates that the result is constant and
		/// returns it unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepGuardConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same constant-only rule as KeepFalseConstant.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} 

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} 
			else
			{
				return arg;
			} 

		}


		/// <summary>
		/// Ensures the import segment contains a PercentImport of SecurityPermissionsNamespace. If
		/// ExpandSegment finds one, it returns nil and changes nothing. Otherwise it rewrites
		/// ImportSegmentVar with that import appended. FALSE is returned only when neither pattern
		/// gives a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClauseBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of ImportSegmentVar is examined; ExpandSegment expects a
			// SegmentAtom here and fails on anything else.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching stops at the first solution; the later solutions that InterleaveSegments
			// offers lazily are never forced here.
			if ((result = ExpandSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined environment is local to this call; the caller sees only the nil
				// result.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			} 
			else
				if ((result = EmptyFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Fallback clause: EmptyFrame matches anything with an empty frame, so the
					// lookups below run in env with that empty frame added.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Appends a one-element list, holding PercentImport applied to
					// (SecurityPermissionsNamespace), to the current value of ImportSegmentVar. It
					// wraps the result with Segment and stores it back with setVariable.
					return env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.ImportSegmentVar).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(ComSymbols.PercentImport).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MarshalAtoms.SecurityPermissionsNamespace).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals));
				} 
				else
				{
					// Reached only if both clauses returned theEmptyStream.
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} 

		}


		/// <summary>
		/// Catch-all pattern: returns the given frame untouched, so it always matches without
		/// adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Accepts only a SegmentAtom and searches its element list; any other expression fails
		/// with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ExpandSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			} 
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}


		/// <summary>
		/// Starts the search with the segment start and current position both at the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the list for the first element that EvaluateSequence matches, yielding bindings
		/// for the elements before it and after it. FirstString is bound to a SegmentAtom from iseg
		/// up to the current position. Example: for (a b (%import ns) c), the loop fails on a and
		/// b, then matches at the third element with FirstString covering a b. Label 0 then binds
		/// SecondString to (c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The unextended frame is kept so the promise can restart from it; the recursive call
			// adds its own FirstString binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// The same SegmentAtom object sits in cframe and is mutated by setEnd, so the binding
			// always reflects the current position. It starts empty because exp equals iseg.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom fresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.FirstString, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) fresult));

			// The comma expressions run left to right, so setEnd receives the already advanced exp
			// and the prefix grows by one element per step.
			for (;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, fresult.setEnd(exp))
			{
				if ((result = EvaluateSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returns the first match at once and interleaves a promise (label 1) that
					// resumes the search from exp.cdr with the original start iseg. This lets
					// later matches be produced lazily.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, ocframe, env, globals }));
				} 

			}
	// After the loop exp is nil, so this returns theEmptyStream: no element matched.
	return EvaluateSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the functor pattern on the first element only. On success, label 0 binds
		/// SecondString to the remaining elements; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value1 = CheckFunctorForm(exp.car, cframe, env, globals);
				// The state array order (rest of list, env, globals) must match the casts in call
				// case 0, and the frame from CheckFunctorForm arrives as arg.
				return __value1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} 
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}


		/// <summary>
		/// Label 0 target: binds the rest of the list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Creates a SegmentAtom running from exp to the end of the list (nil), bound as
			// SecondString in a frame extended from the incoming match frame.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Matches an element whose functor is PercentImport; when the helper returns a non-default
		/// value, that value is treated as a compound whose cdr holds the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The parameter is overwritten with the helper's result, so the cast below applies to
			// that result rather than to the original element.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentImport)) != default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp))
			{
				return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} 
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}


		/// <summary>
		/// Requires exactly one argument equal, by equalp, to SecurityPermissionsNamespace. For
		/// example, (ns) with a matching ns returns the frame unchanged, while () or (ns x) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(MarshalAtoms.SecurityPermissionsNamespace))
			{
				return cframe;
			} 
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}


		/// <summary>
		/// Dispatches continuation ids. Ids 0 to 6 match the GenericInternalFunction/GenericPromise
		/// ids created in this class, and each case reads state in the order its creator packed it.
		/// An unknown id returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			switch (label)
			{
				case 0:  flowable = MatchSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				// Promise from InterleaveSegments: state[0] is the matched position, so taking cdr
				// resumes the search one element later with the unextended frame.
				case 1:  flowable = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				// Ids 2 to 6 receive the previous stream value as arg and the captured env and
				// globals as state[0] and state[1].
				case 2:  flowable = KeepGuardConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 3:  flowable = ReduceGuardBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 4:  flowable = KeepFalseConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 5:  flowable = ReduceAltFalseBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 6:  flowable = ReduceFalseBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			}
			return flowable;
		}

		/// <summary>
		/// Selects the body run by apply; only 0 has a body.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The closure keeps env through the base class; env is what apply reads.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Runs the form body on args. If the argument match fails, the second argument decides the
		/// result: CallXOperator gives theEmptyStream, any other symbol is returned as is, and
		/// anything else raises an error naming it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 0:
					// Exactly one argument is required; see BindSingleArgument.
					cframe = BindSingleArgument(args, env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The body runs in the closure's environment extended with the TlAtom
						// binding, not in the caller's.
						result = EvaluateSelection(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
					} 
			break;
			}
			if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if (exp == ComSymbols.CallXOperator)
					{
						// This operator gets an empty result instead of an error when the
						// arguments do not fit.
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					else
						if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
							// A symbol is returned as the result without being evaluated.
							result = exp;
						} 
						else
						{
							// A null exp yields the fixed "Out of the language" message; otherwise
							// the message is exp's own string form.
							throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == default(object) ? "Out of the language" : exp.ToString());
						} 

			return result;
		}
	}
}
