/*
 * Matches and rewrites declaration forms written as s-expressions, using streams of environment
 * frames: a failed match yields KStream.theEmptyStream, and a successful one yields the frame
 * extended with new bindings. EvaluateOperands2 checks for a NewDeclArrow form and hands its
 * arguments to ProcessClauses. ProcessClauses matches a NewModsArrow clause and passes the rest of
 * the list on through a numbered continuation. BindHeadAndRest and InterleaveClauses bind a name
 * and then a variable-length segment before a NewParamsArrow clause. RunAllSolutions and
 * ExecuteQuery work the other way: they read and write variables in the Environment and force
 * every solution of each call for its effect.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
    public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only on a one-element list, binding FunctionSymbol to that element. For
        /// example, (f) binds f, while nil and (f g) both yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The extended frame itself is returned as the single solution.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.FunctionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs two calls in order: a statements-control step whose solutions are all forced and
        /// discarded, then an update of NewMapMods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds the form (AddPreStats) and passes it with StatementsControl's value to
            // MUtils.theexecuting. The result is applied to a one-element list holding
            // PrintWarning's result on LogChangedModifierNonVirtual. Argument lists are built by
            // chaining cross with consFunc and ending in nil.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.StatementsControl)).apply(env.lookupVariable(TranslationSymbols.PrintWarning).apply(env.lookupVariable(TranslationSymbols.LogChangedModifierNonVirtual).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Reads the current NewMapMods before overwriting it. The new value is ConsSegment
            // applied to the list (NewModifierMarker(), old NewMapMods), and setVariable's result
            // is returned.
            return env.setVariable(TranslationSymbols.NewMapMods, env.lookupVariable(TranslationSymbols.ConsSegment).apply(env.lookupVariable(TranslationSymbols.NewModifierMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMapMods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Entry point for matching a NewDeclArrow form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when the functor does not match. Otherwise
            // exp is reassigned to the checked expression, and its cdr holds the operands after
            // the functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewDeclArrow)) != null) {
                return ProcessClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Expects operands shaped as (FALSE modsClause rest...). Anything shorter, or a first
        /// element not equalp to Globals.FALSE, yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The FALSE marker is consumed here before the NewModsArrow clause is examined.
            if (((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A list holding only the FALSE marker fails here, because there is no clause left to
            // match.
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)) {
                // Every frame produced by matching the mods clause is fed to continuation 31
                // together with the remaining operands. flatmap joins their solution streams.
                return ProcessResultFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds NewMapName to the first element, then hands the tail to InterleaveClauses. The
        /// tail serves both as the start of the segment and as the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)) {
                // The car is cast to Flowable, so the element must already be a Flowable at
                // runtime.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewMapName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passing exp twice starts the MapNewBodyFunction segment empty, with start and end at
            // the same cell.
            return InterleaveClauses(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for a split point in the list. Everything before the split is bound as the
        /// MapNewBodyFunction segment, and the suffix must match through ChainClauses. For (a b c),
        /// the segment first stays empty while (a b c) is tried. If that fails, it grows to (a)
        /// while (b c) is tried, then to (a b) while (c) is tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame without the segment binding, so a later alternative can bind its own
            // segment from scratch.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment runs from iseg up to, but not including, exp.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The same SegmentAtom object is bound and later mutated by setEnd, so the binding
			// always reflects the current split.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.MapNewBodyFunction, tmpsegment));
			// Each step advances exp by one cell and moves the segment end with it, growing the
			// segment by one element.
			for (; (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false); exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), tmpsegment.setEnd(exp))
			{
				// The first split that gives any solution stops the scan.
				if ((result = ChainClauses(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The solutions for this split are interleaved with a deferred alternative
					// tagged 30. It carries the current position, the segment start and the frame
					// from before the segment binding, so further splits are only explored when
					// the stream is forced.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, exp, iseg, tmpFrame, env, globals));
				}
			}
			// Here exp is nil, so ChainClauses returns the empty stream. A segment that swallows
			// the whole list leaves nothing for the parameters clause.
			return ChainClauses(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head as a NewParamsArrow clause, then sends every resulting frame to
		/// continuation 29 with the remaining list. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
			{
				return CheckFunctorThenBind(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the whole list as the NewMapResultantType segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// SegmentAtom(exp, nil) covers exp through the end of the list. For an empty list, the
			// segment is empty and the match still succeeds.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewMapResultantType, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same check-then-bind pattern as EvaluateOperands2, but for NewParamsArrow. Its operands
		/// become the NewMapParams segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewParamsArrow)) != null)
			{
				return BindSegmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds all operands of the NewParamsArrow form, including none at all, as the
		/// NewMapParams segment running to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddArgumentSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewMapParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches a NewModsArrow form. Its operands become the NewMapMods segment, and a
		/// non-matching expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessResultFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewModsArrow)) != null)
			{
				return BindResultSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the entire operand list to NewMapMods as a segment running to the end of the list.
		/// This match never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddResultSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewMapMods, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Builds a property declaration from the values in the environment and appends it to
		/// PropertyDeclarations. Each step's solutions are forced before the next step, and later
		/// steps read variables written by earlier ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(TranslationSymbols.NewMapMods, env.lookupVariable(TranslationSymbols.CutOverride).apply(env.lookupVariable(TranslationSymbols.NewModsArrow).apply(env.lookupVariable(TranslationSymbols.NewMapMods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Looks up CompleteMapName in MapToNonVirtualMethods through GetHash and tests the
			// result with IsNullSymbol. That result then passes through two ifinternalfunction
			// continuations in sequence. Only the side effects are kept.
			env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.GetHash).apply(env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.MapToNonVirtualMethods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1240, 1239, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1242, 1241, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.Implements, env.lookupVariable(TranslationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// Applies Arrow to the one-element list holding Params' value, forcing it for effect
			// and dropping the result.
			env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The new entry is PropertyMarker applied to the NewMapMods elements followed by
			// NewMapName, NewMapType and an ArgsMarker(). After those come the Implements elements
			// and the elements of Evaluate's result. InsertPropertyDecl receives the old
			// PropertyDeclarations and this entry, and its result replaces PropertyDeclarations.
			env.setVariable(TranslationSymbols.PropertyDeclarations, env.lookupVariable(TranslationSymbols.InsertPropertyDecl).apply(env.lookupVariable(TranslationSymbols.PropertyDeclarations).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.PropertyMarker).apply(env.lookupVariable(TranslationSymbols.NewMapMods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.NewMapName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMapType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.ArgsMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Implements).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Evaluate(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The value of ExecuteQuery is whatever TempBlockMarker returns when called with no
			// arguments.
			return env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
    }
}
