/*
 * Recognises a `PercentCall` form held in the `Result2` variable and turns it into a rewritten
 * call after recording rule data. The code uses small pattern matchers that return a `Frame` of
 * new bindings on success, or `KStream.theEmptyStream` when the shape doesn't fit. `Run` adjoins
 * the first successful frame to the environment and hands control to `DefineRules`. `DefineRules`
 * defines several variables in a fixed order, forcing each stream before the next lookup depends
 * on it. Parts of the argument matching are deferred through numbered `GenericInternalFunction`
 * and `GenericPromise` callbacks on this same object, so results arrive as lazy streams that are
 * combined with `flatmap` and `interleave`.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex {
    
    
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Entry point: rewrites the head of `Result2` when it matches the call pattern; otherwise
        /// it returns that head as it stands, bound under `SymbolX`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first element of the `Result2` stream is examined; any further solutions in
            // that stream are ignored here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.Result2).getHead()/* .head */;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null/* null */;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil/* nil */;
            // Success is detected by reference inequality with `theEmptyStream`, because every
            // matcher in this class signals "no match" with that one shared instance rather than
            // with null.
            if (!object.ReferenceEquals((result = this.MatchHeadForm(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */)) {
                // Only the first frame of the match stream is adjoined, so when several argument
                // splits match, just the first one drives `DefineRules`.
                return this.DefineRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result).getHead()/* .head */)), globals);
            }
            else if (!object.ReferenceEquals((result = this.BindWholeExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil/* nil */, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */)) {
                // Fallback path: `BindWholeExpression` binds `SymbolX` to the unmatched
                // expression, so looking it up below returns the original head unchanged.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result).getHead()/* .head */));
                return env.lookupVariable(SymbolNames.SymbolX);
            }
            else {
                // `FALSE` is the result when neither pattern yields a frame.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/* FALSE */;
            }
        }
        
        /// <summary>
        /// Unconditional matcher: it adds one binding of `SymbolX` to the whole expression and
        /// returns the extended frame, never the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // `addBinding`'s return value is assigned back, so the extended frame, not the one
            // passed in, is what gets returned.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Runs with `Name`, `Rest` and the other match bindings already visible in `env`. It
        /// defines helper variables, registers an entry through `PutHash`, and finally builds the
        /// rewritten call. Each step calls `forceAllSolutions` so the lazy stream is fully
        /// evaluated, and its definitions exist, before a later lookup reads them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Sets `ArgParamFlag` to `TRUE` before anything else. The result stream is forced
            // immediately, so the assignment has taken effect before the steps below run.
            env.setVariable(SymbolNames.ArgParamFlag, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE/* TRUE */).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.Paramet, env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.GetCompleteName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */))), env.lookupVariable(SymbolNames.MethodRef)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.ParamTypeResult, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.AppendNames)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */))), env.lookupVariable(SymbolNames.PType)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals)))).forceAllSolutions();
            // Calls `PutHash` on a three-element list built with `cross`/`consFunc`: the `Epair`
            // of `CompleteName` and `ParamTypeResult`, then `AwtSpecialMethods`, then
            // `AwtEventArg`. It must come after the two definitions above, which is why those were
            // forced first.
            env.lookupVariable(SymbolNames.PutHash).apply(env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.CompleteName).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), env.lookupVariable(SymbolNames.ParamTypeResult).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), env.lookupVariable(SymbolNames.AwtSpecialMethods).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), env.lookupVariable(SymbolNames.AwtEventArg).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.PName, this.ResolveTarget(env, globals)))).forceAllSolutions();
            // Builds the result by calling `PercentCall` on a list made of `Name`, the
            // `PercentParam` call on `PercentId(GlobalSender)` and `PName`, and then `Rest`.
            // `Rest` is joined with `appendFunc` rather than `consFunc`, so it is added as a tail
            // and not as one nested element. `PName` must already be defined, which the preceding
            // forced `defineVariable` ensures.
            return env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.Name).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.GlobalSender).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), env.lookupVariable(SymbolNames.PName).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc/* consFunc */)), env.lookupVariable(SymbolNames.Rest).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc/* appendFunc */)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null/* null */)), globals);
        }
        
        /// <summary>
        /// Extracts the target identifier from the head of `Parameters`, trying two shapes in order
        /// and returning the value bound to `IdP`, or `FALSE` if neither shape fits. For example, a
        /// head `(PercentParam x)` yields x. A segment whose single element is `(PercentParam y)`
        /// yields y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // `Parameters` must be bound in `env` before this runs; only the head of its stream is
            // considered.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.Parameters).getHead()/* .head */;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null/* null */;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil/* nil */;
            // The plain functor form is tried first, so a non-segment `PercentParam` form never
            // reaches the segment matcher.
            if (!object.ReferenceEquals((result = this.MatchOperatorSegment(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */)) {
                // The new frame is adjoined to a local copy of `env` only for the `IdP` lookup
                // that follows; the caller's environment reference is not reassigned.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result).getHead()/* .head */));
                return env.lookupVariable(SymbolNames.IdP);
            }
            else if (!object.ReferenceEquals((result = this.MatchSegmentTarget(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */)) {
                // Segment shape: same lookup of `IdP`, but the binding came from the single
                // element inside a `SegmentAtom`.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result).getHead()/* .head */));
                return env.lookupVariable(SymbolNames.IdP);
            }
            else {
                // Neither shape matched, so `FALSE` is returned and `DefineRules` will bind
                // `PName` to `FALSE`.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/* FALSE */;
            }
        }
        
        /// <summary>
        /// Accepts only a `SegmentAtom`; any other expression type yields the empty stream without
        /// further checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The type test comes before the cast to `SegmentAtom`, so a non-segment value never
            // reaches `segmentValue`.
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return this.MatchSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Requires the segment's list to hold exactly one element: a non-nil list whose `cdr` is
        /// nil. Empty or longer segments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // With a list of (a), `exp` is not nil and `exp.cdr` is nil, so a is passed on. With
            // (a b), `exp.cdr` is (b) and the match fails.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                return this.MatchFunctorSegment(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Checks that the lone segment element is a form headed by `PercentParam`, then passes its
        /// argument list on for binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // `wfeFunctorCheckExpression` yields null when the head does not match; otherwise the
            // code casts the value to `Compound` and treats its `cdr` as the arguments.
            if (!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.PercentParam)))), null/* null */)) {
                return this.BindSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Binds `IdP` when the `PercentParam` form has exactly one argument; zero or several
        /// arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For arguments (x), `IdP` is bound to x. For () or (x y), this test is false and
            // execution reaches the empty-stream return below.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IdP, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
        }
        
        /// <summary>
        /// Direct form of the segment chain: it matches `PercentParam` on the expression itself,
        /// not inside a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same `PercentParam` functor test as `MatchFunctorSegment`; null means the expression
            // is not such a form.
            if (!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.PercentParam)))), null/* null */)) {
                return this.BindOperatorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Binds `IdP` to the single argument of the matched form, as `BindSingleSegment` does, so
        /// both `ResolveTarget` branches read the same variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The one-argument rule is identical to the segment path, so (x) succeeds and () or (x
            // y) fail.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IdP, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
        }
        
        /// <summary>
        /// Top-level pattern: the expression must be a `PercentCall` form, whose argument list is
        /// then matched by `MatchArgumentList`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result means the expression is not headed by `PercentCall`, and `Run` then
            // takes its fallback path.
            if (!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.PercentCall)))), null/* null */)) {
                return this.MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Matches the argument list of a `PercentCall` form: at least two elements, with the first
        /// bound to `Name` and the second passed to `MatchSegmentSequence`. The remaining tail is
        /// handled by a deferred step applied to each frame that matching produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list cannot supply `Name`, so it fails at once.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                // Binds the first argument to `Name`; this binding is carried in `cframe` into
                // every later frame built from it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
            // A list holding only the name (no second element) fails here rather than matching
            // with an empty remainder.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                // The second element is matched against the operand patterns; this can produce
                // several frames, each extending the `cframe` that already holds `Name`.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = this.MatchSegmentSequence(exp.car, cframe, env, globals);
                pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex.RuleClosure delayedCallInterfaceObject = this;
                // Selects which delayed routine on this object `GenericInternalFunction`
                // dispatches to. The tail of the list, `env` and `globals` are stored with it and
                // supplied when it runs for each frame.
                int function = 59;
                object[] args = new object[] {
                        exp.cdr,
                        env,
                        globals};
                // The callback object references this `RuleClosure` through its
                // `DelayedCallInterface`, so the routine is run later by the stream, not called
                // here.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction flatmapFunc = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(delayedCallInterfaceObject)), function, args);
                // `flatmap` applies the deferred step to every frame from the operand match and
                // concatenates the resulting streams; an empty operand stream gives an empty
                // result.
                return value.flatmap(flatmapFunc);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Delegates with the same list passed as both arguments, so `BindSegmentRest` wraps the
        /// whole list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Always succeeds: it binds `Rest` to a new `SegmentAtom` built from `exp` and an empty
        /// compound. The `iseg` parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wrapping in a `SegmentAtom` lets `DefineRules` later join `Rest` with `appendFunc`;
            // for a tail (a b), `Rest` holds a segment over (a b).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)))))));
            return cframe;
        }
        
        /// <summary>
        /// Matches one operand expression through `MatchInterleavedBody`, then chains a deferred
        /// step (number 58) over every frame that matching yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _value = null/* null */;
            // Each frame from the operand matcher already extends `cframe`, so bindings made
            // earlier, such as `Name`, are kept.
            _value = this.MatchInterleavedBody(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = _value;
            pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex.RuleClosure delayedCallInterfaceObject = this;
            // Dispatch number for the deferred routine; the operand expression itself, `env` and
            // `globals` are passed along with it.
            int function = 58;
            object[] args = new object[] {
                    exp,
                    env,
                    globals};
            // Built as a `GenericInternalFunction` so `flatmap` can call it once per frame with
            // that frame as input.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction flatmapFunc = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(delayedCallInterfaceObject)), function, args);
            // Results from all frames are combined in order by `flatmap`; no frames produce the
            // empty stream.
            return value.flatmap(flatmapFunc);
        }
        
        /// <summary>
        /// Unconditional matcher that binds `Parameters` to the given expression. `ResolveTarget`
        /// reads that variable's head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Parameters, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Tries the compound operand pattern first, then combines its results with a lazily
        /// evaluated alternative pattern (number 57) using `interleave`. Solutions from both
        /// branches are alternated instead of one branch being exhausted first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the incoming frame so the alternative branch starts from the same bindings,
            // not from a frame extended by the first branch.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame memcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _value = null/* null */;
            // First alternative: a `PercentParam` form whose single argument is bound to `P`.
            _value = this.MatchCompoundOperand(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = _value;
            pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex.RuleClosure actualValue = this;
            // Dispatch number of the alternative match routine. The promise stores the expression,
            // the saved frame, `env` and `globals` for when it is forced.
            int function = 57;
            object[] args = new object[] {
                    exp,
                    memcframe,
                    env,
                    globals};
            // A `GenericPromise` (a `Forzable`) delays the alternative branch until `interleave`
            // needs it, so it is not evaluated if the stream is never read that far.
            Zenletia.Kablok.Runtime.evaluator.streams.Forzable func = new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(actualValue)), function, args);
            // `interleave` merges the eager stream with the forced promise's stream, alternating
            // their elements.
            return value.interleave(func);
        }
        
        /// <summary>
        /// Pure delegation to the segment operand matcher, with the frame and environment passed
        /// through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchSegmentExpression2(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Segment form of the operand pattern: only a `SegmentAtom` is accepted, and any other
        /// type yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Type check before the cast, so `segmentValue` is reached only for segment atoms.
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return this.MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// The segment must contain exactly one element; for (a) it goes on with a, and for () or
        /// (a b) it fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both checks are needed: a nil list would have no `car`, and a non-nil `cdr` means
            // more than one element.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                return this.MatchFunctorArgument(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// The single segment element must be a `PercentParam` form; its argument list is then
        /// checked for binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same functor test as the other `PercentParam` matchers; null signals that the
            // element is not such a form.
            if (!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.PercentParam)))), null/* null */)) {
                return this.BindSingleArgumentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Binds `P2`, not `P`, so the segment branch and the direct branch of the operand match
        /// leave their result in different variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one argument is required: (x) binds `P2` to x, while () or (x y) fall
            // through to the empty stream.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.P2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
        }
        
        /// <summary>
        /// Direct operand pattern: the expression itself must be a `PercentParam` form whose
        /// arguments go on to `BindArgumentFrame`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result from the functor test means no match, giving the empty stream so
            // `interleave` continues with the other branch only.
            if (!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.PercentParam)))), null/* null */)) {
                return this.BindArgumentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Binds `P` to the single argument of the matched `PercentParam` form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For arguments (x), `P` is x; empty or longer argument lists give the empty stream.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/* nil */)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.P, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
        }
        
        /// <summary>
        /// Destructures a list of exactly three elements into `OriginalType`, `Param` and `Ref`, in
        /// that order. It starts from an empty `PairFrame` and takes no incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeThreeBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil/* nil */;
            // The length check guards the three `car`/`cdr` steps below: (A B C) binds
            // `OriginalType`=A, `Param`=B and `Ref`=C, while two or four elements give the empty
            // stream.
            if (exp.Length() == 3) {
                // Each step binds the current `car` and then advances `exp`, so the binding order
                // follows the list order.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OriginalType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Param, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The returned frame holds only these three bindings.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/* theEmptyStream */;
            }
        }
        
        /// <summary>
        /// Defines `Result` from `m20516` and forces it, then forces `z120525`, whose stream value
        /// is discarded. Only after both does it read `Result` back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.Result, this.m20516(env, globals)))).forceAllSolutions();
            // Forced after `Result` is defined, so this call runs with `Result` already present in
            // `env`.
            this.z120525(env, globals).forceAllSolutions();
            // Returns the current value of `Result` as seen after both forced steps.
            return env.lookupVariable(SymbolNames.Result);
        }
    }
}
