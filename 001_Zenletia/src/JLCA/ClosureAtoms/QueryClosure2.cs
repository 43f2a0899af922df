/*
 * A pattern-matching closure whose closureid, fixed at construction, picks one of four behaviours
 * when apply is called. Each branch first checks the shape of the argument list and builds a
 * binding frame. It then evaluates its body in the closure environment extended with that frame.
 * The four bodies are identity on a single argument, storing a project's migration log, asking for
 * a support class name for RsWin32Api, and logging a two-field Epair message before running
 * TempBlock. When matching fails, apply falls back to an empty stream, the call expression itself,
 * or an exception. For the CallXOperator path the body is deferred through a
 * GenericInternalFunction that re-enters call with label 0, passing globals in state[0].
 */
namespace Zenletia.JLCA.ClosureAtoms {
    /// <summary>
    /// Body helpers take the already extended Environment. Binding helpers return either a Frame or
    /// KStream.theEmptyStream, and apply tells the two apart by reference comparison.
    /// </summary>
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only for a list of exactly one element, meaning non-nil with a nil cdr. That
        /// element is bound to XSymbol in a fresh frame built on PairFrame.nil, and the frame
        /// itself is returned as the Flowable. For nil or for two or more arguments it returns
        /// theEmptyStream, which apply reads as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                vars = vars.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return vars;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reads XSymbol back from the environment that apply extended with BindSingleArgument's
        /// frame, so closure 3 returns its single argument unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.XSymbol);
        }
        /// <summary>
        /// Calls GetProject with no arguments and wraps the result as a one-element list by
        /// crossing it with consFunc onto nil. That list is passed to
        /// CrsProjectInfoGetMigrationLog, and the outcome is stored in RsMigrationLog. The value of
        /// setVariable is what closure 2 returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(MigrationSymbols.RsMigrationLog, env.lookupVariable(MigrationSymbols.CrsProjectInfoGetMigrationLog).apply(env.lookupVariable(MigrationSymbols.GetProject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }
        /// <summary>
        /// Wraps the current RsWin32Api value in a one-element list and applies
        /// CrsSupportGetSupportClassName to it; that result is what closure 1 returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsToNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.CrsSupportGetSupportClassName).apply(env.lookupVariable(MigrationSymbols.RsWin32Api).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Same single-element shape check as BindSingleArgument, but the element is not bound
        /// directly. It is handed to MatchFunctorArguments with an empty frame so its inner fields
        /// can be destructured.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchFunctorArguments(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression is given the Epair symbol. A non-null result is treated as a
        /// Compound whose cdr holds the functor's arguments, which go on to BindTwoArguments; a
        /// null result yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.Epair)) != null)
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only exactly two arguments match; one or three give theEmptyStream. For (Epair 7 m),
            // Num is bound to 7 and Message to m, and each addBinding returns the extended frame
            // that is reassigned to cframe.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Num, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Message, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the list (RsWin32Api Num LogArgument) by nested crossing with consFunc and
        /// applies LogAddSupport to it. That result is wrapped in a one-element list and passed to
        /// the function obtained from MUtils.theexecuting for the AddLogInstruction form and
        /// StatementsControl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions makes the logging call run to completion here, before TempBlock is
            // evaluated; its own value is discarded.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.AddLogInstruction, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.LogAddSupport).apply(env.lookupVariable(MigrationSymbols.RsWin32Api).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Num).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.LogArgument).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Closure 0 yields whatever TempBlock returns when applied to no arguments, evaluated
            // in the same extended environment that holds Num and Message.
            return env.lookupVariable(MigrationSymbols.TempBlock).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Delayed entry point used by the GenericInternalFunction built in apply for the
        /// CallXOperator case. Label 0 is the only handled label; any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            if (label == 0) {
                // arg's head is the frame produced by BindFirstArgument. The extended environment
                // is stored in the static InternalFunction.addjoinresult before ExecuteQuery uses
                // it, so that field is shared by every instance and overwritten on each call.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // state[0] carries the Globals placed in apply's tmpArgs array.
                res = ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            }
            return res;
        }
        /// <summary>
        /// Read only by the switch in apply to select which of the four closure bodies runs.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base and becomes the env that every branch
        /// extends.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_ = null;
            // Any closureid other than 0 to 3 leaves both res and exp_ null, so apply returns null
            // without reaching the fallback below.
            switch(closureid) {
                case 3:
                    exp_ = BindSingleArgument(args, env, globals);
                    // Only a successful single-argument match evaluates the body; otherwise exp_
                    // is theEmptyStream and the fallback below decides the result.
                    if (!System.Object.ReferenceEquals(exp_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        res = LookupArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)exp_.getHead()), globals);
                    break;
                case 2:
                    // Closures 2 and 1 take no arguments. Only the nil list matches, and they run
                    // against env adjoined with an empty PairFrame.
                    if (System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        exp_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = BuildPairList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)exp_.getHead()), globals);
                    } else
                        exp_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if (System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        exp_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = ApplyConsToNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)exp_.getHead()), globals);
                    } else
                        exp_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    exp_ = BindFirstArgument(args, env, globals);
                    // A successful match either runs ExecuteQuery immediately or, when exp is
                    // CallXOperator, returns the frame stream flatmapped through call with label
                    // 0.
                    if (!System.Object.ReferenceEquals(exp_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        if (!System.Object.ReferenceEquals(exp, MigrationSymbols.CallXOperator))
                            res = ExecuteQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)exp_.getHead()), globals);
                        else {
                            // tmpThis and label 0 tell GenericInternalFunction to call back into
                            // this instance's call method, and tmpArgs holds only globals.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpVar = exp_;
                            QueryClosure2 tmpThis = this;
                            int tmpInt = 0;
                            object[] tmpArgs = new object[1];
                            tmpArgs[0] = globals;
                            res = tmpVar.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)tmpThis, tmpInt, tmpArgs));
                        }
                    break;
            }
            // Fallback after a failed match. Under CallXOperator the result is an empty stream,
            // and a SymbolAtom exp is returned as-is. Anything else raises UnknownErrorException
            // carrying exp's text, or "Out of the language" when exp is null.
            if (System.Object.ReferenceEquals(exp_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                if (System.Object.ReferenceEquals(exp, MigrationSymbols.CallXOperator))
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    res = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return res;
        }
    }
}
